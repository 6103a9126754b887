/*
 * An embedded sign-in browser whose title and 1024×768 size can be overridden but otherwise keep
 * these defaults.
 */
using Auth0.OidcClient;
using IdentityModel.OidcClient.Browser;
using System.Windows;

namespace Sage.CloudID.OAuthClient.WPF
{
    public class SignInWebBrowser : WebBrowserBrowser
    {
        public SignInWebBrowser(string title = "Sign in with Northwind ID", int width = 1024, int height = 768) : base(title, width, height)
        {
        }
    }
}
