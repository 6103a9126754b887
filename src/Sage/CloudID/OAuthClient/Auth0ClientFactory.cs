/*
 * Abstract base for Auth0 client factories: the constructor stores the domain, client ID, scope
 * and browser as given, unchecked, for a subclass's CreateClientInstance to build clients from.
 */
using Auth0.OidcClient;
using IdentityModel.OidcClient.Browser;

namespace Sage.CloudID.OAuthClient
{
    public abstract class Auth0ClientFactory
    {
        protected Auth0ClientFactory(string domain, string clientID, string scope, IBrowser browser)
        {
            Domain = domain;
            ClientID = clientID;
            Scope = scope;
            Browser = browser;
        }

        public string Domain { get; }

        public string ClientID { get; }

        public string Scope { get; }

        public IBrowser Browser { get; }

        public abstract IAuth0Client CreateClientInstance();
    }
}
