using Bradetec.Libraries.Common.Interfaces.Cart;
using Bradetec.Libraries.Common.Interfaces.Repositories;
using Bradetec.Libraries.Common.Models.Cart;
using Bradetec.Libraries.Common.Extensions;
namespace Bradetec.Libraries.Common.Repositories
{
    public partial class CartRepository : ICartRepository
    {
    }
}
