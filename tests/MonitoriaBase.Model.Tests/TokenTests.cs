/*
 * Tests the text encryption, the reading of dates from tokens, and HttpRepositoryBase against a
 * local HttpListener. The listener records the path, the TK, SR and X-Cliente headers and the body
 * of each request. The test then checks that every request sends the serial and a token whose date
 * is one millisecond later than the one before. TokenHelper.TOKEN and SERIAL are static and
 * changed here, so this class shares the "TokenHelper" collection with SnapshotTests.
 */
using Microsoft.Extensions.DependencyInjection;
using MonitoriaBase.Model.Helpers;
using MonitoriaBase.Model.Response;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace MonitoriaBase.Model.Tests
{
    public class CryptographyTests
    {
        [Fact]
        public void TokenRoundTripsAndOnlyADateIsAccepted()
        {
            Assert.Equal("texto de teste", "texto de teste".Encrypt().Decrypt());

            var date = new DateTime(2026, 12, 11, 10, 20, 30, 456);
            // The 456 ms survive the round trip, so DATE_FORMAT keeps milliseconds.
            Assert.Equal(date, date.ToString(CryptographyHelper.DATE_FORMAT).Encrypt().GetTokenDate());

            // Text that decrypts to something other than a date is refused with
            // UnauthorizedAccessException, not a parse error.
            Assert.Throws<UnauthorizedAccessException>(() => "não é data".Encrypt().GetTokenDate());
        }
    }

    [Collection("TokenHelper")]
    public class HttpRepositoryTests
    {
        /// <summary>
        /// This subclass exists to reach the protected PostAsync. Its builder adds a JSON body and
        /// a custom header to the request.
        /// </summary>
        class Repository : HttpRepositoryBase
        {
            public Repository(IHttpClientFactory clientFactory) : base(clientFactory) { }

            public Task Post(string uri, object body) => PostAsync(uri, r => r.AddBody(body).AddHeader("X-Cliente", "1"));
        }

        [Fact]
        public async Task RequestsCarryTheMovingTokenAndSerial()
        {
            // Opening a listener on port 0 gets a free port from the OS. The listener is stopped
            // at once so that HttpListener can take the port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var url = $"http://127.0.0.1:{port}/";
            var http = new HttpListener();
            http.Prefixes.Add(url);
            http.Start();

            var received = new List<(string Path, string TK, string SR, string Cliente, string Body)>();
            var server = Task.Run(async () =>
            {
                // The server answers exactly three requests, one per call below. Awaiting server
                // would hang if fewer requests arrived.
                for (int i = 0; i < 3; i++)
                {
                    var ctx = await http.GetContextAsync();
                    var body = await new StreamReader(ctx.Request.InputStream).ReadToEndAsync();
                    received.Add((ctx.Request.Url.AbsolutePath, ctx.Request.Headers["TK"], ctx.Request.Headers["SR"], ctx.Request.Headers["X-Cliente"], body));
                    // "/auth" gets a JSON body for GetAsync to read. Every other path gets three
                    // raw bytes for GetFileAsync.
                    var reply = ctx.Request.Url.AbsolutePath == "/auth"
                        ? Encoding.UTF8.GetBytes("{\"Token\":\"abc\",\"IdEmpresa\":7,\"Perfis\":[1,2]}")
                        : new byte[] { 1, 2, 3 };
                    await ctx.Response.OutputStream.WriteAsync(reply);
                    ctx.Response.Close();
                }
            });

            var start = new DateTime(2026, 12, 11, 8, 0, 0, 0);
            // The token is the encrypted start date, so the test can compute the date each request
            // should carry.
            TokenHelper.TOKEN = start.ToString(CryptographyHelper.DATE_FORMAT).Encrypt();
            TokenHelper.SERIAL = "AB:C:D:";
            // A real IHttpClientFactory from the service container is used, so the requests go out
            // over the network.
            var factory = new ServiceCollection().AddHttpClient().BuildServiceProvider().GetRequiredService<IHttpClientFactory>();
            using var repository = new Repository(factory);

            // AddHeader returns the same repository for chaining, and an empty name does not make
            // it throw.
            Assert.Same(repository, repository.AddHeader("", "x"));
            var auth = await repository.GetAsync<AuthResponse>(url + "auth");
            var file = await repository.GetFileAsync(url + "file");
            await repository.Post(url + "post", new AuthResponse { Nome = "Loja" });
            await server;
            http.Stop();

            Assert.Equal("abc", auth.Token);
            Assert.Equal(7, auth.IdEmpresa);
            Assert.Equal(new[] { 1, 2 }, auth.Perfis);
            Assert.Equal(new byte[] { 1, 2, 3 }, file);
            // The expected body holds only Nome and the default IdEmpresa of 0.
            Assert.Equal("{\"Nome\":\"Loja\",\"IdEmpresa\":0}", received[2].Body);
            Assert.Equal("1", received[2].Cliente);
            for (int i = 0; i < 3; i++)
            {
                // Request i carries start + (i + 1) ms, so the token moves forward by 1 ms before
                // each send. After three requests TokenHelper.TOKEN holds start + 3 ms.
                Assert.Equal(start.AddMilliseconds(i + 1), received[i].TK.GetTokenDate());
                Assert.Equal("AB:C:D:", received[i].SR);
            }
            Assert.Equal(start.AddMilliseconds(3), TokenHelper.TOKEN.GetTokenDate());
        }
    }
}
