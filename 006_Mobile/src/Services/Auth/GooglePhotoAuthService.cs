/*
 * Fills in Google Photos OAuth settings, with read-only library scope and a redirect URL taken
 * from settings. It then builds an authorization-code authenticator that exchanges the returned
 * code at the token endpoint. Construction failures are logged to telemetry rather than thrown.
 */
using System;
using System.Collections.Generic;
using Xamarin.Auth;

namespace Mobile.Services.Auth
{
    public class GooglePhotoAuthService : DefaultAuthService
    {
        private const string GOOGLE_PHOTOS_LOGIN_URL = "https://accounts.google.com/o/oauth2/auth";
        private const string GOOGLE_PHOTOS_ACCESS_TOKEN_URL = "https://www.googleapis.com/oauth2/v4/token";

        public GooglePhotoAuthService()
        {
        }

        public override void SetupAuthenticator()
        {
            ProviderAppId = Helpers.Settings.GooglePhotosAppId;
            ProviderScope = "https://www.googleapis.com/auth/photoslibrary.readonly";
            LoginUrl = GOOGLE_PHOTOS_LOGIN_URL;
            RedirectUrl = Helpers.Settings.GooglePhotosRedirectUrl;
            AccessTokenUrl = GOOGLE_PHOTOS_ACCESS_TOKEN_URL;
            // Unlike the Facebook service, this one turns on native UI, which is passed through to
            // the authenticator.
            IsUsingNativeUI = true;
        }

        public override void CreateAuthenticator()
        {
            try
            {
                // A client id plus a null client secret and a token URL selects the code-exchange
                // constructor, so the code is redeemed at AccessTokenUrl without a secret.
                Authenticator = new OAuth2Authenticator(
                    ProviderAppId,
                    null,
                    ProviderScope,
                    new Uri(LoginUrl),
                    new Uri(RedirectUrl),
                    new Uri(AccessTokenUrl),
                    null,
                    IsUsingNativeUI);
            }
            catch (Exception ex)
            {
                // On failure Authenticator keeps its earlier value, possibly null, and the
                // exception is logged keyed by this method's name.
                var telemetry = App.Container.GetInstance<Bradetec.Libraries.Telemetry.Interfaces.ITelemetryService>();
                telemetry.TrackError(ex, new Dictionary<string, string> { { "GooglePhotoAuthService::CreateAuthenticator", "Error" } });
            }
        }
    }
}
