/*
 * A base OAuth service on Xamarin.Auth that turns an authenticator's completion or error into its
 * own success, cancel and error events. The constructor calls the virtual SetupAuthenticator, so a
 * subclass's provider settings are filled in before the subclass's own constructor body runs.
 * CreateAuthenticator builds the authenticator, and AddAuthEventHandlers must be called after it
 * because it subscribes to Authenticator. Handlers are removed after each completion or error.
 */
using Xamarin.Auth;

namespace Mobile.Services.Auth
{
    public class DefaultAuthService : IAuthService
    {
        public string ProviderAppId { get; set; } = string.Empty;
        public string ProviderScope { get; set; } = string.Empty;
        public string LoginUrl { get; set; } = string.Empty;
        public string RedirectUrl { get; set; } = string.Empty;
        public string AccessTokenUrl { get; set; } = string.Empty;
        public bool IsUsingNativeUI { get; set; } = false;
        public OAuth2Authenticator Authenticator { get; set; } = null;
        /// <summary>
        /// Tracks whether Auth_Completed and Auth_Error are subscribed, so they are never attached
        /// twice or detached when absent.
        /// </summary>
        public bool EventHandlersAdded { get; set; } = false;
        public event AuthenticationSuccessEventHandler AuthenticationSuccessful;
        public event AuthenticationErrorEventHandler AuthenticationError;
        public event AuthenticationCanceledEventHandler AuthenticationCanceled;

        public DefaultAuthService()
        {
            SetupAuthenticator();
        }

        /// <summary>
        /// Detaches the handlers at finalization if they are still attached.
        /// </summary>
        ~DefaultAuthService()
        {
            RemoveAuthEventHandlers();
        }

        /// <summary>
        /// Empty here. Subclasses set the provider id, scope and URLs, and it runs from the
        /// constructor.
        /// </summary>
        public virtual void SetupAuthenticator()
        {
        }

        public virtual void CreateAuthenticator()
        {
        }

        public virtual void DisposeAuthenticator()
        {
            Authenticator = null;
        }

        /// <summary>
        /// Needs Authenticator to be set by CreateAuthenticator first, because it dereferences it.
        /// </summary>
        public void AddAuthEventHandlers()
        {
            if (!EventHandlersAdded)
            {
                Authenticator.Completed += Auth_Completed;
                Authenticator.Error += Auth_Error;
                EventHandlersAdded = true;
            }
        }

        protected virtual void Auth_Completed(object sender, AuthenticatorCompletedEventArgs e)
        {
            try
            {

                // An unauthenticated completion, such as a user closing the login, is reported as
                // a cancel, not an error.
                if (e.IsAuthenticated)
                {
                    string accessToken = string.Empty;
                    string expiresIn = string.Empty;
                    string refreshToken = string.Empty;

                    // Each token defaults to an empty string when missing. For example, a response
                    // with only access_token and expires_in yields an empty refreshToken.
                    if (e.Account.Properties.ContainsKey("access_token"))
                    {
                        accessToken = e.Account.Properties["access_token"];
                    }

                    if (e.Account.Properties.ContainsKey("expires_in"))
                    {
                        expiresIn = e.Account.Properties["expires_in"];
                    }

                    if (e.Account.Properties.ContainsKey("refresh_token"))
                    {
                        refreshToken = e.Account.Properties["refresh_token"];
                    }

                    TriggerAuthSuccess(accessToken, expiresIn, refreshToken);
                }
                else
                {
                    TriggerAuthCanceled();
                }
            }
            finally
            {
                // Runs even if a success or cancel subscriber throws, so the next sign-in can
                // subscribe again.
                RemoveAuthEventHandlers();
            }
        }

        protected virtual void Auth_Error(object sender, AuthenticatorErrorEventArgs e)
        {
            // Subscribers are notified before unsubscribing. The event carries no error details.
            TriggerAuthError();
            RemoveAuthEventHandlers();
        }

        public virtual void RemoveAuthEventHandlers()
        {
            if (EventHandlersAdded)
            {
                Authenticator.Completed -= Auth_Completed;
                Authenticator.Error -= Auth_Error;
                EventHandlersAdded = false;
            }
        }

        public void TriggerAuthSuccess(string accessToken, string expiresIn, string refreshToken)
        {
            // The null-conditional invoke makes each trigger a no-op when nothing is subscribed.
            AuthenticationSuccessful?.Invoke(accessToken, expiresIn, refreshToken);
        }

        public void TriggerAuthCanceled()
        {
            AuthenticationCanceled?.Invoke();
        }

        public void TriggerAuthError()
        {
            AuthenticationError?.Invoke();
        }
    }
}
