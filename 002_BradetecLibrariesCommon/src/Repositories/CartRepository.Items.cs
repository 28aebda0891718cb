/*
 * Every method finishes at once and returns a completed task. Add and Delete route an item to the
 * Prints, DigitalItems or SimpleItems list of one shared ProfileCart by its concrete type. Get
 * hands out that same object, so later adds and deletes show through it until Clear swaps in a new
 * one.
 */
using System;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Interfaces.Cart;
using Bradetec.Libraries.Common.Models.Cart;

namespace Bradetec.Libraries.Common.Repositories
{
    /// <summary>
    /// A cart kept in memory only, for the life of the repository.
    /// </summary>
    public partial class CartRepository
    {
        private ProfileCart _profileCart = new ProfileCart();

        public Task Add(ICartItem cartItem)
        {
            // An item of none of the three types throws, and nothing is stored.
            if (cartItem is PrintOrderItem poi)
                _profileCart.Prints.Add(poi);
            else if (cartItem is DigitalOrderItem doi)
                _profileCart.DigitalItems.Add(doi);
            else if (cartItem is SimpleOrderItem soi)
                _profileCart.SimpleItems.Add(soi);
            else
                throw new Exception("Unknown Cart Item Type");
            return Task.CompletedTask;
        }

        public Task Delete(ICartItem cartItem)
        {
            // The list's own Remove decides which stored item matches; a missing item throws
            // nothing here.
            if (cartItem is PrintOrderItem poi)
                _profileCart.Prints.Remove(poi);
            else if (cartItem is DigitalOrderItem doi)
                _profileCart.DigitalItems.Remove(doi);
            else if (cartItem is SimpleOrderItem soi)
                _profileCart.SimpleItems.Remove(soi);
            else
                throw new Exception("Unknown Cart Item Type");
            return Task.CompletedTask;
        }

        public Task<ProfileCart> Get()
        {
            return Task.FromResult(_profileCart);
        }

        public Task Clear()
        {
            // Replacing the object, rather than emptying its lists, leaves a cart already returned
            // by Get with its old contents.
            _profileCart = new ProfileCart();
            return Task.CompletedTask;
        }
    }
}
