/*
 * Drives the admin SDK end to end through one EvrotecApiAdmin object, configured from up to three
 * positional arguments, which exposes Unit, Warehouse, Country and Sync parts. Each write is
 * followed by a read whose rows Print writes to the console. Calls run in a fixed order: add,
 * update, read, delete, read again, log out.
 */
using EvroTec.Hurt.Api.Admin;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Api.SdkModel.Configuration;
using EvroTec.Hurt.Api.SdkModel.Unit;
using EvroTec.Hurt.Api.SdkModel.Warehouse;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Api.Example
{
    /// <summary>
    /// Stores, reads, updates and deletes units, warehouses and countries through the SDK.
    /// Usage: EvroTec.Hurt.Api.Example.exe [hostName] [clientId] [token]
    /// (defaults match stubs/EvroTecApi/evrotecapi.settings.json with the stand-in on port 5080)
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Missing arguments fall back to defaults; a non-numeric clientId makes long.Parse
            // throw FormatException before any call is made.
            var api = new EvrotecApiAdmin(new EvrotecApiConfig
            {
                HostName = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/",
                ClientId = args.Length > 1 ? long.Parse(args[1]) : 1,
                Token = args.Length > 2 ? args[2] : "example-client-token"
            });

            // Unit 2 is stored with Calkowitoliczbowa false, which the next listing prints as
            // integer=False.
            api.Unit.Add(new List<UnitApi> { new UnitApi(1, "szt."), new UnitApi(2, "kg") { Calkowitoliczbowa = false } });
            Print("Units stored", api.Unit.Get().Select(x => $"{x.Id} {x.Nazwa} integer={x.Calkowitoliczbowa}"));
            api.Unit.Update(new List<UnitApi> { new UnitApi(2, "kilogram") { Calkowitoliczbowa = false } });
            Print("Units after update", api.Unit.Get().Select(x => $"{x.Id} {x.Nazwa}"));

            api.Warehouse.Dodaj(new List<WarehouseApi>
            {
                new WarehouseApi { Id = 1, Symbol = "MG+MG2", Nazwa = "Magazyn glowny" },
                new WarehouseApi { Id = 2, Symbol = "SKLEP", Nazwa = "Sklep", ImportowacZErp = false }
            });
            Print("Warehouses stored", api.Warehouse.Pobierz().Select(x => $"{x.Id} {x.Symbol} {x.Nazwa}"));
            Print("Warehouse symbols imported from ERP", api.Warehouse.PobierzSymboleMagazynow());

            api.Country.Dodaj(new List<CountryDto> { new CountryDto("PL", "Polska") { Id = 1 }, new CountryDto("DE", "Niemcy") { Id = 2 } });
            Print("Countries stored", api.Country.Pobierz().Select(x => $"{x.Id} {x.Symbol} {x.Name}"));

            // Each delete names an Id stored above (unit 1, warehouse 2, country 2); Warehouse
            // takes int Ids, while Unit and Country take long.
            api.Unit.Remove(new HashSet<long> { 1 });
            api.Warehouse.Usun(new HashSet<int> { 2 });
            api.Country.Usun(new HashSet<long> { 2 });
            Print("Units after delete", api.Unit.Get().Select(x => $"{x.Id} {x.Nazwa}"));
            Print("Warehouses after delete", api.Warehouse.Pobierz().Select(x => $"{x.Id} {x.Nazwa}"));
            Print("Countries after delete", api.Country.Pobierz().Select(x => $"{x.Id} {x.Name}"));

            // Reached only when every earlier call returned, since nothing here catches
            // exceptions.
            api.Sync.LogOut();
        }

        private static void Print(string title, IEnumerable<string> lines)
        {
            Console.WriteLine(title + ":");
            // The Select projections passed in are lazy and run inside this loop, one line each.
            foreach (var line in lines)
            {
                Console.WriteLine("  " + line);
            }
        }
    }
}
