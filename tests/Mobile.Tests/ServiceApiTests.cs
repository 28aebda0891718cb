/*
 * Tests ServiceApi's JSON POST against an HttpListener that the test runs on a free loopback port.
 * A fixed string manager points the API's URL and subscription key at that listener, so the test
 * itself accepts, inspects and answers each request. It checks the route, body and headers of one
 * call, then a 401 reply, then a blank URL.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Bradetec.Libraries.ServiceApi;
using Bradetec.Libraries.ServiceApi.Enumerations;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Xunit;

namespace Mobile.Tests
{
    /// <summary>
    /// ServiceApi keeps its string manager in a static field, and the app's state is static, so
    /// every test that sets one or uses the app runs in this collection, beside one backend
    /// stand-in.
    /// </summary>
    [CollectionDefinition("ServiceApi", DisableParallelization = true)]
    public class ServiceApiCollection : ICollectionFixture<ApiServerFixture> { }

    [Collection("ServiceApi")]
    public class ServiceApiTests
    {
        /// <summary>
        /// Appends the environment name to the listener's base URL and key, so Production yields
        /// base + "Production/" and "key-Production", the values the request assertions expect.
        /// </summary>
        class FixedStrings : IStringManager
        {
            readonly string _url;
            public FixedStrings(string url) { _url = url; }
            public string GetApiUrl(ServiceEnvironment env) => _url + env + "/";
            public string GetApiKey(ServiceEnvironment env) => "key-" + env;
        }

        /// <summary>
        /// Binding to port 0 lets the OS pick an unused port, and stopping the listener frees it
        /// for the HttpListener below.
        /// </summary>
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public async Task PostJsonSendsBodyKeyAndTokenToTheServicesRouteAndFailingStatusThrows()
        {
            var port = FreePort();
            var baseUrl = ServiceApi.FormatApiUrl("127.0.0.1", port.ToString());
            using var listener = new HttpListener();
            listener.Prefixes.Add(baseUrl);
            listener.Start();
            var api = new ServiceApi();
            api.SetCustomStringManager(new FixedStrings(baseUrl));
            var details = api.GetApiDetails(ApiService.ContentCategories, ServiceEnvironment.Production, "Cosus");
            Assert.Equal("Cosus", details.Parameters[ApiParameter.Tenant.ToString()]);

            // The POST is started but not awaited, so the test can accept the request first;
            // awaiting it here would wait on a response nobody sends.
            var post = api.PostJson(details, new { Tenant = "Cosus" }, "tok");
            var context = await listener.GetContextAsync();
            var body = new StreamReader(context.Request.InputStream).ReadToEnd();
            Assert.Equal("/api/Production/Cards/Categories", context.Request.Url.AbsolutePath);
            Assert.Equal("{\"Tenant\":\"Cosus\"}", body);
            Assert.Equal("key-Production", context.Request.Headers["Ocp-Apim-Subscription-Key"]);
            Assert.Equal("Bearer tok", context.Request.Headers["Authorization"]);
            // Disposing the writer closes the output stream, which completes the response and lets
            // the pending post return "[1]".
            using (var writer = new StreamWriter(context.Response.OutputStream)) writer.Write("[1]");
            Assert.Equal("[1]", await post);

            // No token is passed, so no Authorization header may be sent.
            var failing = api.PostJson(details, new { });
            context = await listener.GetContextAsync();
            Assert.Null(context.Request.Headers["Authorization"]);
            // A non-success status must surface as HttpRequestException from the pending post.
            context.Response.StatusCode = 401;
            context.Response.Close();
            await Assert.ThrowsAsync<HttpRequestException>(() => failing);

            // xUnit's ThrowsAsync requires exactly Exception, so a whitespace URL must fail with
            // that base type rather than a subclass.
            await Assert.ThrowsAsync<Exception>(() => api.PostJson(new ApiDetails { Url = " " }, new { }));
        }
    }
}
