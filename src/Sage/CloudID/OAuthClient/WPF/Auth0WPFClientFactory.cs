/*
 * Builds Auth0 OIDC clients for WPF by copying the base factory's domain, client ID, scope and
 * browser into a new Auth0Client each time a client is requested.
 */
using Auth0.OidcClient;

namespace Sage.CloudID.OAuthClient.WPF
{
    public class Auth0WPFClientFactory : Auth0ClientFactory
    {
        /// <summary>
        /// With no browser given, sign-in runs in a 1024×768 embedded window titled
        /// "Authenticating...".
        /// </summary>
        public Auth0WPFClientFactory(string domain, string clientID, string scope) : base(domain, clientID, scope, new WebBrowserBrowser("Authenticating...", 1024, 768))
        {
        }

        public Auth0WPFClientFactory(string domain, string clientID, string scope, IdentityModel.OidcClient.Browser.IBrowser browser) : base(domain, clientID, scope, browser)
        {
        }
    
        public override IAuth0Client CreateClientInstance()
        {
            return new Auth0Client(new Auth0ClientOptions()
            {
                Domain = Domain,
                ClientId = ClientID,
                Scope = Scope, 
                Browser = Browser
            });
        }
    }
}
