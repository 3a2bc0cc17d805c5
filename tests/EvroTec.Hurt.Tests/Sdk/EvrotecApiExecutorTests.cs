/*
 * Drives the SDK's admin facade and raw REST executor against an in-process EvroTecApiServer and
 * checks what reaches the wire: batching, error reporting, token reuse, parameter placement and
 * polymorphic config reading. Every assertion on the server side reads the recorded requests,
 * login count or mutable settings through _standIn.Server.
 */
using EvroTec.Hurt.Api.SdkModel;
using EvroTec.Hurt.Api.SdkModel.Document;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Api.SdkModel.Sync.Config;
using EvroTec.Hurt.Api.SdkModel.Unit;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using Xunit;

namespace EvroTec.Hurt.Tests.Sdk
{
    /// <summary>
    /// The executor's rules against a stand-in whose access tokens live 2 seconds.
    /// </summary>
    public class EvrotecApiExecutorTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance per test, so each test gets its own server, port and
        /// login count. The 2-second token lifetime lets the renewal test outlast a token with one
        /// short sleep.
        /// </summary>
        private readonly SdkStandIn _standIn = new SdkStandIn(tokenLifetimeSeconds: 2);

        public void Dispose() => _standIn.Dispose();

        [Fact]
        public void Lists_are_sent_in_requests_of_at_most_maxBatchSize_items()
        {
            var api = _standIn.NewApi();
            // Three POSTs for 250 items put the batch size between 84 and 124, since 83 would need
            // four requests and 125 only two.
            api.Unit.Add(Enumerable.Range(1, 250).Select(x => new UnitApi(x, "j" + x)).ToList());
            api.Unit.Remove(new HashSet<long>(Enumerable.Range(1, 200).Select(x => (long)x)));

            // Take(4) looks only at the first four requests ending in api3/unit, so further DELETE
            // requests would not fail this check.
            Assert.Equal(new[] { "POST api3/unit", "POST api3/unit", "POST api3/unit", "DELETE api3/unit" }, _standIn.Server.Requests.Where(x => x.EndsWith("api3/unit")).Take(4));
            Assert.Equal(Enumerable.Range(201, 50).Select(x => (long)x), api.Unit.Get().Select(x => x.Id));
        }

        [Fact]
        public void A_non_success_status_throws_with_the_servers_error_text()
        {
            // The token does not match the one configured for client 1, so the server answers 401.
            // The exception text must carry both the status code and the server's message.
            var error = Assert.Throws<HttpRequestException>(() => _standIn.NewApi("wrong-token").Unit.Get());
            Assert.Contains("401", error.Message);
            Assert.Contains("Authentication failed for client 1", error.Message);

            // The route keeps its {monthsAgo} placeholder unfilled, and the server rejects that
            // path with 400.
            error = Assert.Throws<HttpRequestException>(() => _standIn.NewExecutor().Get<WaybillApi>("api3/waybill/fromDate/{monthsAgo}"));
            Assert.Contains("400", error.Message);
        }

        [Fact]
        public void The_access_token_is_reused_until_it_expires_then_renewed()
        {
            var api = _standIn.NewApi();
            api.Unit.Get();
            api.Waybill.Get();
            Assert.Equal(1, _standIn.Server.Logins);

            // 2.1 seconds outlasts the 2-second token lifetime, so the next call has to log in
            // again.
            Thread.Sleep(2100);
            api.Unit.Get();
            Assert.Equal(2, _standIn.Server.Logins);
        }

        [Fact]
        public void Query_and_url_segment_parameters_reach_the_server()
        {
            var api = _standIn.NewApi();
            var created = new DateTime(2024, 5, 1);
            api.Document.WyslijZamowieniaDoDodania(new List<OrderApi>
            {
                new OrderApi { Id = 1, StatusId = 1, DataUtworzenia = created },
                new OrderApi { Id = 2, StatusId = 3, DataUtworzenia = created },
                new OrderApi { Id = 3, StatusId = 4, DataUtworzenia = created },
                new OrderApi { Id = 4, StatusId = 1, DataUtworzenia = created.AddYears(-1) }
            });
            // Only order 1 is returned. The values 3 and 4 act as status ids to leave out, which
            // drops orders 2 and 3. The creation bound one day before created drops order 4, and
            // all orders were sent after the time a minute ago.
            var ids = api.Document.PobierzIdDokumentow(RodzajDokumentuApi.Zamowienie, new List<long> { 3, 4 }, DateTime.Now.AddMinutes(-1), created.AddDays(-1));
            Assert.Equal(new List<long> { 1 }, ids);
            Assert.Empty(api.Document.PobierzIdDokumentow(RodzajDokumentuApi.Zamowienie, new List<long>(), DateTime.Now.AddMinutes(1), created.AddDays(-1)));

            api.Waybill.Add(new List<WaybillApi> { new WaybillApi(1, 2, "LP1", true) });
            Assert.Equal("LP1", Assert.Single(api.Waybill.GetMonthsAgo(1)).NumerListu);
            Assert.Contains("GET api3/waybill/fromDate/1", _standIn.Server.Requests);
        }

        [Fact]
        public void The_sync_config_is_read_back_as_the_subclass_of_its_ERP()
        {
            var api = _standIn.NewApi();
            _standIn.Server.Settings.SyncSettings = JObject.Parse("{ 'ProviderERP': 'Optima', 'OptimaNazwaFirmy': 'Demo', 'ERPcs': 'db' }");
            var optima = Assert.IsType<ConfigOptima>(api.Sync.GetConfig());
            Assert.Equal(("Demo", "db"), (optima.OptimaNazwaFirmy, optima.ERPcs));

            _standIn.Server.Settings.SyncSettings = JObject.Parse("{ 'ProviderERP': 'Tubz' }");
            Assert.IsType<ConfigSyncBase>(api.Sync.GetConfig());

            _standIn.Server.Settings.SyncSettings = JObject.Parse("{ 'ProviderERP': 'Momentum' }");
            // Assert.Throws requires exactly Exception, so a derived exception type for Momentum
            // would fail here.
            Assert.Throws<Exception>(() => api.Sync.GetConfig());
        }
    }
}
