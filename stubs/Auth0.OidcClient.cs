// Stand-in for the Auth0 OIDC client for WPF, which no registry here serves: it opens the domain's
// sign-in or sign-out page in a browser (by default a WPF window) and hands back what that returned.
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using IdentityModel.OidcClient.Browser;

namespace Auth0.OidcClient
{
    public class Auth0ClientOptions
    {
        public string Domain { get; set; }

        public string ClientId { get; set; }

        public string Scope { get; set; }

        public IBrowser Browser { get; set; }
    }

    public interface IAuth0Client
    {
        Task<BrowserResult> LoginAsync();

        Task<BrowserResult> LogoutAsync();
    }

    public class Auth0Client : IAuth0Client
    {
        private readonly Auth0ClientOptions options;

        public Auth0Client(Auth0ClientOptions options)
        {
            this.options = options;
        }

        /// <summary>
        /// Here sign-in returns the browser's raw result, with the code still in the callback URL;
        /// the Auth0 library's LoginAsync also sends state and PKCE values, exchanges the code for
        /// tokens and returns a LoginResult.
        /// </summary>
        public Task<BrowserResult> LoginAsync()
        {
            return InvokeBrowser("authorize?response_type=code&client_id={0}&scope={1}&redirect_uri={2}");
        }

        public Task<BrowserResult> LogoutAsync()
        {
            // Here sign-out hands back the whole browser result; the Auth0 library's LogoutAsync
            // yields only a BrowserResultType.
            return InvokeBrowser("v2/logout?client_id={0}&returnTo={2}");
        }

        private Task<BrowserResult> InvokeBrowser(string pathAndQuery)
        {
            var site = "https://" + options.Domain + "/";
            var callback = site + "callback";
            var url = site + string.Format(pathAndQuery,
                Uri.EscapeDataString(options.ClientId), Uri.EscapeDataString(options.Scope), Uri.EscapeDataString(callback));
            return options.Browser.InvokeAsync(new BrowserOptions(url, callback));
        }
    }

    public class WebBrowserBrowser : IBrowser
    {
        private readonly Func<Window> windowFactory;
        private readonly bool shouldCloseWindow;

        public WebBrowserBrowser(Func<Window> windowFactory, bool shouldCloseWindow = true)
        {
            this.windowFactory = windowFactory;
            this.shouldCloseWindow = shouldCloseWindow;
        }

        public WebBrowserBrowser(string title = "Authenticating...", int width = 1024, int height = 768)
            : this(() => new Window() { Title = title, Width = width, Height = height })
        {
        }

        public Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
        {
            var result = new TaskCompletionSource<BrowserResult>();
            var window = windowFactory();
            var browser = new WebBrowser();
            browser.Navigating += (sender, e) =>
            {
                if (e.Uri.AbsoluteUri.StartsWith(options.EndUrl))
                {
                    e.Cancel = true;
                    result.TrySetResult(new BrowserResult() { ResultType = BrowserResultType.Success, Response = e.Uri.AbsoluteUri });
                    if (shouldCloseWindow)
                    {
                        window.Close();
                    }
                }
            };
            window.Closed += (sender, e) => result.TrySetResult(new BrowserResult() { ResultType = BrowserResultType.UserCancel });
            window.Content = browser;
            window.Show();
            browser.Navigate(options.StartUrl);
            return result.Task;
        }
    }
}
