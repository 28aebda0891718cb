/*
 * Declares a cloud source's OAuth2 sign-in for Xamarin.Auth: an authenticator that can be created
 * and disposed, handlers attached to it or removed, and delegates reporting success with the
 * tokens, an error, or a cancel.
 */
using Xamarin.Auth;

namespace Mobile.Services.Auth
{
    /// <summary>
    /// expiresIn comes as a string, not a number or time span.
    /// </summary>
    public delegate void AuthenticationSuccessEventHandler(string accessToken, string expiresIn, string refreshToken);
    public delegate void AuthenticationErrorEventHandler();
    public delegate void AuthenticationCanceledEventHandler();
    public delegate void AuthLoginComplete();

    /// <summary>
    /// A cloud source's sign-in: the authenticator to show and the events that report its result.
    /// </summary>
    public interface IAuthService
    {
        OAuth2Authenticator Authenticator { get; set; }

        event AuthenticationSuccessEventHandler AuthenticationSuccessful;
        event AuthenticationErrorEventHandler AuthenticationError;
        event AuthenticationCanceledEventHandler AuthenticationCanceled;

        void CreateAuthenticator();
        void DisposeAuthenticator();
        void AddAuthEventHandlers();
        void RemoveAuthEventHandlers();
    }
}
