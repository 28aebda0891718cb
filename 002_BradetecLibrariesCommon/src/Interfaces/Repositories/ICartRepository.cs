/*
 * Asynchronous cart storage: add or delete one ICartItem, fetch the ProfileCart, or clear
 * everything.
 */
using Bradetec.Libraries.Common.Interfaces.Cart;
using Bradetec.Libraries.Common.Models.Cart;
using System.Threading.Tasks;

namespace Bradetec.Libraries.Common.Interfaces.Repositories
{
    public interface ICartRepository
    {
        Task Add(ICartItem cartItem);
        Task Delete(ICartItem cartItem);
        Task<ProfileCart> Get();
        Task Clear();
    }
}
