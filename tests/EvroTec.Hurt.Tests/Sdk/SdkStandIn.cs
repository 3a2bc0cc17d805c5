/*
 * Starts an EvroTecApiServer on a free loopback port with fixed JSON settings and hands out SDK
 * objects configured for it. Config, NewApi and NewExecutor all point at the resulting HostName,
 * and Dispose stops the server.
 */
using EvroTec.Hurt.Api.Admin;
using EvroTec.Hurt.Api.EvrotecApiExecutor;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using EvroTec.Hurt.Api.SdkModel.Configuration;
using EvroTec.Stubs.EvroTecApi;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Sockets;

namespace EvroTec.Hurt.Tests.Sdk
{
    /// <summary>
    /// The API stand-in (stubs/EvroTecApi) started in-process on a free 127.0.0.1 port, with what the SDK only reads preloaded.
    /// </summary>
    public sealed class SdkStandIn : IDisposable
    {
        public const string Token = "test-client-token";

        /// <summary>
        /// Json.NET accepts these single-quoted names and strings. The key '1' under Clients pairs
        /// client 1 with Token, matching the ClientId that Config sets, and Routes holds fixed data
        /// keyed by request path.
        /// </summary>
        private const string Settings = @"{
            'Clients': { '1': 'test-client-token' },
            'MaxFileSize': 4096,
            'SyncSettings': { 'ProviderERP': 'None' },
            'Parsy': { '1': { 'KlientParser': [ { 'ParsyType': 'KlientParser', 'Field': 'Nazwa', 'ErpFieldNames': [ 'Nazwa1' ] } ] } },
            'DocumentKinds': { 'Zamowienie': 'api3/document/order' },
            'Routes': {
                'api3/sync/tasks': [ { 'Type': 0, 'FriendlyName': 'Produkty', 'CanBeRunnedNow': true } ],
                'api3/sync/modules': [ { 'Id': 4, 'Active': true, 'ModuleOrder': 1 } ],
                'api3/sync/files': [ { 'Name': 'dane.zip', 'FileUrl': 'files/dane.zip' } ],
                'api3/syncOrder': [ { 'Id': 10, 'ClientId': 1, 'B2BNumber': 'ZAM/1/2024' } ],
                'api3/productCategoryGroup/sync': [ { 'Id': 1, 'Name': 'Grupa', 'IsVisible': true } ]
            }
        }";

        public SdkStandIn() : this(3600)
        {
        }

        internal SdkStandIn(int tokenLifetimeSeconds)
        {
            // Loops until a start succeeds. The exception filter catches HttpListenerException
            // only on attempts 1 to 4, so a fifth failure leaves the constructor with that
            // exception.
            for (var attempt = 1; Server == null; attempt++)
            {
                // Settings are parsed afresh for each attempt. DateParseHandling.None keeps
                // date-like strings as plain strings instead of converting them.
                var settings = JsonConvert.DeserializeObject<StandInSettings>(Settings, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
                settings.TokenLifetimeSeconds = tokenLifetimeSeconds;
                var server = new EvroTecApiServer(settings);
                var port = FreePort();
                try
                {
                    server.Start(port);
                    Server = server;
                    HostName = $"http://127.0.0.1:{port}/";
                }
                catch (HttpListenerException) when (attempt < 5)
                {
                    // The server that failed to bind is disposed before the next attempt builds a
                    // new one.
                    server.Dispose();
                }
            }
        }

        public EvroTecApiServer Server { get; }

        public string HostName { get; }

        public EvrotecApiConfig Config(string token = Token) => new EvrotecApiConfig { HostName = HostName, ClientId = 1, Token = token };

        public IEvrotecApiAdmin NewApi(string token = Token) => new EvrotecApiAdmin(Config(token));

        public IEvrotecApiExecutor NewExecutor() => new EvrotecApiRestExecutor(Config());

        public void Dispose() => Server.Dispose();

        /// <summary>
        /// Binding port 0 lets the OS choose an unused port. The listener stops at once so the
        /// server can bind it, though another process may take it first, which is why the
        /// constructor retries.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
