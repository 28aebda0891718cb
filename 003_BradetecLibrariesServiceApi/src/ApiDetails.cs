/*
 * Holds a request URL plus named string parameters sent with it.
 */
using System.Collections.Generic;

namespace Bradetec.Libraries.ServiceApi
{
    public class ApiDetails
    {
        public string Url { get; set; }
        public Dictionary<string, string> Parameters { get; set; }
    }
}
