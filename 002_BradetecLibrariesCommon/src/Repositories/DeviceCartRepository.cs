/*
 * Keeps one shopping cart in memory and mirrors it to a cache as JSON under a single key. The cart
 * is loaded lazily on first access. If the cache has no cart, an empty one is created and saved at
 * once. Add and Delete sort items into the cart's prints, digital or simple list by their runtime
 * type, then write the whole cart back. Clear drops both copies, so the next access starts a new
 * empty cart.
 */
using System;
using System.Collections.Generic;
using Bradetec.Libraries.Common.Extensions;
using Bradetec.Libraries.Common.Interfaces.Cart;
using Bradetec.Libraries.Common.Interfaces.Repositories;
using Bradetec.Libraries.Common.Models.Cart;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Linq;
using Bradetec.Libraries.Caching;

namespace Bradetec.Libraries.Common.Repositories
{
    public class DeviceCartRepository : ICartRepository
    {
        /// <summary>
        /// Drops properties that have no setter, so read-only or computed values are never written
        /// into the cached JSON.
        /// </summary>
        class WritablePropertiesOnlyResolver : DefaultContractResolver
        {
            protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
            {
                IList<JsonProperty> props = base.CreateProperties(type, memberSerialization);
                return props.Where(p => p.Writable).ToList();
            }
        }

        /// <summary>
        /// Used only when serializing. DeserializeCart uses Json.NET's default settings.
        /// </summary>
        private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        { ContractResolver = new WritablePropertiesOnlyResolver() };

        /// <summary>
        /// Every instance reads and writes this same key, so the cache holds at most one cart.
        /// </summary>
        private const string CART_CACHE_KEYWORD = "cart";
        private readonly ICacheRepository _cacheRepository;
        ProfileCart _profileCart = null;
        /// <summary>
        /// The first read loads the cart from the cache and keeps it. Later reads reuse the
        /// in-memory object until Clear resets the field.
        /// </summary>
        private ProfileCart CurrentCart
        {
            get
            {
                if(_profileCart == null)
                {
                    _profileCart = GetCacheCart();
                }
                return _profileCart;
            }

        }

        public DeviceCartRepository(ICacheRepository cacheRepository)
        {
            _cacheRepository = cacheRepository;
        }
        /// <summary>
        /// Any type other than the three known item types throws before the cache is touched.
        /// </summary>
        public async Task Add(ICartItem cartItem)
        {
            if (cartItem is PrintOrderItem)
            {
                PrintOrderItem poi = cartItem as PrintOrderItem;                
                CurrentCart.Prints.Add(poi);

            }
            else if (cartItem is DigitalOrderItem)
            {
                DigitalOrderItem doi = cartItem as DigitalOrderItem;
                CurrentCart.DigitalItems.Add(doi);

            }
            else if (cartItem is SimpleOrderItem)
            {

                SimpleOrderItem soi = cartItem as SimpleOrderItem;
                CurrentCart.SimpleItems.Add(soi);
            }
            else {
                throw new Exception("Unknown Cart Item Type");
            }

            // Re-serializes and stores the entire cart after each change, not just the added item.
            AddCartToCache(CurrentCart);


        }

        public async Task Delete(ICartItem cartItem)
        {
            if (cartItem is PrintOrderItem)
            {
                PrintOrderItem poi = cartItem as PrintOrderItem;                
                // List.Remove matches by Equals. If no item matches, nothing changes, but the cart
                // is still rewritten to the cache.
                CurrentCart.Prints.Remove(poi);

            }
            else if (cartItem is DigitalOrderItem)
            {
                DigitalOrderItem doi = cartItem as DigitalOrderItem;
                CurrentCart.DigitalItems.Remove(doi);

            }
            else if (cartItem is SimpleOrderItem)
            {

                SimpleOrderItem soi = cartItem as SimpleOrderItem;
                CurrentCart.SimpleItems.Remove(soi);
            }
            else
            {
                throw new Exception("Unknown Cart Item Type");
            }

            AddCartToCache(CurrentCart);

        }

        public async Task Clear()
        {
            // Resetting the field makes the next CurrentCart access rebuild from the cache, which
            // is now empty, so a fresh cart is created.
            _profileCart = null;
            _cacheRepository.Remove(CART_CACHE_KEYWORD);
        }

        public async Task<ProfileCart> Get()
        {
            return CurrentCart;
        }

        private string SerializeCart(ProfileCart cart)
        {
            return JsonConvert.SerializeObject(cart, SerializerSettings);
        }

        private ProfileCart DeserializeCart(string cart)
        {
            // A null or empty cache string becomes null, which GetCacheCart treats as "no cart
            // yet".
            if (string.IsNullOrEmpty(cart))
                return null;
            return JsonConvert.DeserializeObject<ProfileCart>(cart);
        }

        private void AddCartToCache(ProfileCart cart)
        {
            _cacheRepository.Add(CART_CACHE_KEYWORD, SerializeCart(cart));
        }

        private ProfileCart GetCartFromCache()
        {
            // The "as string" cast turns any non-string cache value into null, which also leads to
            // a new empty cart.
            return DeserializeCart(_cacheRepository.Get(CART_CACHE_KEYWORD) as string);
        }

        private ProfileCart GetCacheCart()
        {
            ProfileCart cart = GetCartFromCache();
            if (cart == null)
            {
                cart = new ProfileCart();
                AddCartToCache(cart);
            }
            return cart;
        }
    }
}
