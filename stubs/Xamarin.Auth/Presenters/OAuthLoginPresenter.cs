// Stand-in for Xamarin.Auth.Presenters.OAuthLoginPresenter: instead of showing the provider's
// sign-in page, it completes the sign-in for the local account.
namespace Xamarin.Auth.Presenters
{
    public class OAuthLoginPresenter
    {
        public void Login(Authenticator authenticator)
        {
            if (authenticator is OAuth2Authenticator oauth2)
                _ = oauth2.SignInLocally();
        }
    }
}
