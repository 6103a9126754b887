/*
 * A sign-out browser whose window by default opens minimized and stays off the taskbar.
 */
using Auth0.OidcClient;
using IdentityModel.OidcClient.Browser;
using System.Windows;

namespace Sage.CloudID.OAuthClient.WPF
{
    public class SignOutWebBrowser : WebBrowserBrowser
    {
        public SignOutWebBrowser(WindowState windowState = WindowState.Minimized, bool showInTaskbar = false) : base(() =>
        { 
            // Each factory call builds a new window from the constructor's state and taskbar
            // choices.
            return new Window() { Name = "WebAuthentication", WindowState = windowState, ShowInTaskbar = showInTaskbar};
        }, 
            true)
        {
        }
    }
}
