using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models.Order;

namespace Bradetec.Libraries.Common.Repositories
{
    public partial class OrderRepository
    {
        /// <summary>
        /// Orders are known by roll id; a number is looked up as its text. Null when none matches.
        /// </summary>
        public Task<Order> GetOrderById(int id)
        {
            return GetOrderById(id.ToString());
        }

        public async Task<Order> GetOrderById(string id)
        {
            return (await GetOrders()).Find(x => x.RollId == id);
        }
    }
}
