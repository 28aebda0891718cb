/*
 * Fills in Facebook OAuth settings and builds an implicit-flow authenticator with no access token
 * URL. Any construction failure is logged to telemetry instead of thrown.
 */
using System;
using System.Collections.Generic;
using Xamarin.Auth;

namespace Mobile.Services.Auth
{
    public class FacebookAuthService : DefaultAuthService
    {
        private const string FACEBOOK_LOGIN_URL = "https://m.facebook.com/dialog/oauth";

        public FacebookAuthService()
        {
        }

        public override void SetupAuthenticator()
        {
            ProviderAppId = Helpers.Settings.FacebookAppId;
            // The requested permissions are comma-separated in one string. IsUsingNativeUI keeps
            // its false default.
            ProviderScope = "public_profile,email,user_photos";
            LoginUrl = FACEBOOK_LOGIN_URL;
            RedirectUrl = "https://www.facebook.com/connect/login_success.html";
            AccessTokenUrl = string.Empty;
        }

        public override void CreateAuthenticator()
        {
            try
            {
                // The null argument passes no username lookup, and with no token URL the token
                // comes straight back in the redirect.
                Authenticator = new OAuth2Authenticator(
                    ProviderAppId,
                    ProviderScope,
                    new Uri(LoginUrl),
                    new Uri(RedirectUrl),
                    null,
                    IsUsingNativeUI);
            }
            catch (Exception ex)
            {
                // On failure Authenticator keeps its earlier value, possibly null, and the
                // exception is logged keyed by this method's name.
                var telemetry = App.Container.GetInstance<Bradetec.Libraries.Telemetry.Interfaces.ITelemetryService>();
                telemetry.TrackError(ex, new Dictionary<string, string> { { "FacebookAuthService::CreateAuthenticator", "Error" } });
            }
        }
    }
}
