/*
 * Checks that the WPF factory returns a new client on every call, and that signing in goes through
 * that factory's browser with the domain, client ID and scope in the start URL.
 */
using System.Threading;
using System.Threading.Tasks;
using IdentityModel.OidcClient.Browser;
using Xunit;

namespace Sage.CloudID.OAuthClient.WPF.Tests
{
    public class Auth0WPFClientFactoryTests
    {
        /// <summary>
        /// Keeps the last options it received and completes at once with one fixed result, so the
        /// test can compare that result by reference.
        /// </summary>
        private class RecordingBrowser : IBrowser
        {
            public BrowserOptions Options;
            public BrowserResult Result = new BrowserResult();

            public Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
            {
                Options = options;
                return Task.FromResult(Result);
            }
        }

        [Fact]
        public async Task EachClientSignsInThroughTheFactorysBrowser()
        {
            var browser = new RecordingBrowser();
            var factory = new Auth0WPFClientFactory("id.example.test", "client 1", "openid profile", browser);

            var client = factory.CreateClientInstance();
            Assert.NotSame(client, factory.CreateClientInstance());

            var result = await client.LoginAsync();

            Assert.Same(browser.Result, result);
            Assert.StartsWith("https://id.example.test/authorize?", browser.Options.StartUrl);
            // The spaces in the client ID and the scope must arrive percent-encoded as %20.
            Assert.Contains("client_id=client%201", browser.Options.StartUrl);
            Assert.Contains("scope=openid%20profile", browser.Options.StartUrl);
        }
    }
}
