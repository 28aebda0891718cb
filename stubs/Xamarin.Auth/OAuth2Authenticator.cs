// Stand-in for Xamarin.Auth.OAuth2Authenticator: keeps the provider's settings; no OAuth server is
// contacted. SignInLocally completes the sign-in for a local account with fresh tokens, as the
// provider's token response would (a refresh token only where a code is exchanged at a token URL).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Auth
{
    public delegate Task<string> GetUsernameAsyncFunc(IDictionary<string, string> accountProperties);

    public class OAuth2Authenticator : Authenticator
    {
        readonly GetUsernameAsyncFunc _getUsernameAsync;

        public OAuth2Authenticator(string clientId, string scope, Uri authorizeUrl, Uri redirectUrl, GetUsernameAsyncFunc getUsernameAsync = null, bool isUsingNativeUI = false)
            : this(clientId, null, scope, authorizeUrl, redirectUrl, null, getUsernameAsync, isUsingNativeUI)
        {
        }

        public OAuth2Authenticator(string clientId, string clientSecret, string scope, Uri authorizeUrl, Uri redirectUrl, Uri accessTokenUrl, GetUsernameAsyncFunc getUsernameAsync = null, bool isUsingNativeUI = false)
        {
            ClientId = clientId;
            Scope = scope;
            AuthorizeUrl = authorizeUrl ?? throw new ArgumentNullException(nameof(authorizeUrl));
            RedirectUrl = redirectUrl ?? throw new ArgumentNullException(nameof(redirectUrl));
            AccessTokenUrl = accessTokenUrl;
            IsUsingNativeUI = isUsingNativeUI;
            _getUsernameAsync = getUsernameAsync;
        }

        public string ClientId { get; }

        public string Scope { get; }

        public Uri AuthorizeUrl { get; }

        public Uri RedirectUrl { get; }

        public Uri AccessTokenUrl { get; }

        public bool IsUsingNativeUI { get; }

        internal async Task SignInLocally()
        {
            try
            {
                // Tokens are fresh random GUIDs on every call and expires_in is fixed at 3600. The
                // library passes on whatever the provider's token response holds.
                var properties = new Dictionary<string, string>
                {
                    ["access_token"] = Guid.NewGuid().ToString("N"),
                    ["token_type"] = "Bearer",
                    ["expires_in"] = "3600",
                    ["scope"] = Scope ?? string.Empty
                };
                if (AccessTokenUrl != null)
                    properties["refresh_token"] = Guid.NewGuid().ToString("N");
                // Without a callback, the user name is the machine's current user.
                var username = _getUsernameAsync != null ? await _getUsernameAsync(properties) : Environment.UserName;
                OnSucceeded(new Account(username, properties));
            }
            catch (Exception ex)
            {
                OnError(ex.Message);
            }
        }
    }
}
