/*
 * Response holding theme validation results as nested string-keyed dictionaries of boolean flags.
 */
using System.Collections.Generic;


namespace Mobile.Models.Functions
{
    public class ValidateThemesResponse
    {
        public Dictionary<string, Dictionary<string, bool>> Themes { get; set; }

    }
}
