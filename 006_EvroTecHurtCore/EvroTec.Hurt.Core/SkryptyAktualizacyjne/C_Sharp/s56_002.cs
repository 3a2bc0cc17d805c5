/*
 * Rewrites the serialized address stored on each order so that its nested region and country
 * objects use English property names. Uruchom loads every non-empty Adres value and passes each
 * one to GetUpdatedOrderAddressData. That method parses the JSV text into a string dictionary and
 * converts the "Region" and "Kraj" entries through GetObjectFromAddress into RegionDto and
 * CountryDto. It then re-serializes the whole address as AdresKlientaTmp. Rows flagged as modified
 * are written back with batched UPDATE commands inside one transaction, which is committed once at
 * the end.
 */
using ServiceStack.OrmLite;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model48.Dependency;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ServiceStack.Text.Jsv;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s56_002 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Resolved when the script is constructed; its DbORM connection is used for the
        /// transaction, the raw query and every batch.
        /// </summary>
        private readonly IDaneDostep _dataAccess = Resolver.Resolve<IDaneDostep>();
        /// <summary>
        /// Target shape for the rewritten address, whose property names become the keys in the new
        /// JSV. Kraj and Region are typed as the DTOs so they serialize with English names. Aktywny
        /// stays true when the source has no such key.
        /// </summary>
        private class AdresKlientaTmp
        {
            public long Id { get; set; }
            public string Nazwa { get; set; }
            public string Ulica { get; set; }
            public string Miasto { get; set; }
            public string KodPocztowy { get; set; }
            public string Telefon { get; set; }
            public long? KrajId { get; set; }
            public long? RegionId { get; set; }
            public string Email { get; set; }
            public decimal? Lat { get; set; }
            public decimal? Lon { get; set; }
            public DateTime? DataDodania { get; set; }
            public string Nip { get; set; }
            public string NrDomu { get; set; }
            public string NrLokalu { get; set; }
            public bool OneTimeAddress { get; set; }
            public long KlientId { get; set; }
            public long? KlientNadrzednyId { get; set; }
            public string FullStreet { get; set; }
            public CountryDto Kraj { get; set; }
            public RegionDto Region { get; set; }
            public TypAdresuTMP TypAdresu { get; set; }
            public long IdAdresuKlienta { get; set; }
            public bool Aktywny { get; set; } = true;
        }
        private enum TypAdresuTMP
        {
            Jednorazowy = 2,
            Wysylki = 5
        }
        /// <summary>
        /// Projection of one order row: Id plus the raw Adres column, aliased in the query as
        /// AddressJsvString.
        /// </summary>
        private class OrderHelp
        {
            public long Id { get; set; }
            public string AddressJsvString { get; set; }
        }
        public void Uruchom(IQueryWrapper dbContext)
        {
            using (var transaction = _dataAccess.DbORM.OpenTransaction())
            {
                // Only orders with a non-empty address are read, all into memory at once.
                var orders = _dataAccess.DbORM.SqlList<OrderHelp>("SELECT Id, AddressJsvString = Adres FROM Zamowienie where Adres <> \'\' AND Adres IS NOT NULL");

                // With nothing to convert, the method returns before any update runs.
                if (!orders.Any())
                    return;

                // The address goes inside a single-quoted SQL literal; apostrophes are doubled
                // before parsing at the next step, so the value is already in that form.
                string sqlTemplate = "UPDATE Zamowienie SET Adres = '{0}' WHERE Id = {1}";
                List<OrderHelp> updateAddressList = new List<OrderHelp>();

                foreach (var order in orders)
                {
                    string updatedAddress = GetUpdatedOrderAddressData(order.AddressJsvString.Replace("'", "''"), out bool modified);
                    if (modified)
                    {
                        updateAddressList.Add(new OrderHelp { Id = order.Id, AddressJsvString = updatedAddress });
                    }
                }

                if (!updateAddressList.Any())
                    return;

                // Each pass takes the next 500 entries. For 1,200 updates, passes 0, 1 and 2 take
                // 500, 500 and 200, and pass 3 gets an empty slice, which ends the loop.
                int howMuchToCouple = 500;
                int counter = 0;
                List<OrderHelp> updateAddressPart = new List<OrderHelp>();

                do
                {
                    updateAddressPart = updateAddressList.Skip(counter * howMuchToCouple).Take(howMuchToCouple).ToList();

                    if (updateAddressPart.Any())
                    {
                        // All statements of a batch are joined with spaces and sent as one
                        // command.
                        var sqlQueries = string.Join(" ", updateAddressPart.Select(x => string.Format(sqlTemplate, x.AddressJsvString, x.Id)));
                        _dataAccess.DbORM.ExecuteNonQuery(sqlQueries);
                    }

                    counter++;
                } while (updateAddressPart.Any());

                // Commit happens only after every batch has run; an exception before this point
                // leaves the transaction uncommitted when it is disposed.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Returns the re-serialized address with modified set when at least one of Region or Kraj
        /// was converted; otherwise it returns the input unchanged with modified false.
        /// </summary>
        private string GetUpdatedOrderAddressData(string serializedAddress, out bool modified)
        {
            modified = false;

            var erializer = new JsvSerializer<Dictionary<string, string>>();
            var adresKlientaDictionaryData = erializer.DeserializeFromString(serializedAddress);

            var region = GetObjectFromAddress<RegionDto>("Region", adresKlientaDictionaryData, erializer);
            var kraj = GetObjectFromAddress<CountryDto>("Kraj", adresKlientaDictionaryData, erializer);

            // Neither nested object needs work: it is absent, too short, not object text, or
            // already in the new format.
            if (region == null && kraj == null)
                return serializedAddress;

            // The other top-level fields reach AdresKlientaTmp by a JSV round trip of the
            // dictionary; the old Region and Kraj text is then replaced by the converted objects.
            var adresKlientaTmp = DeserializeJsvObj<AdresKlientaTmp>(adresKlientaDictionaryData, erializer);

            if (region != null)
                adresKlientaTmp.Region = region;

            if (kraj != null)
                adresKlientaTmp.Kraj = kraj;

            var serializerAdrKlient = new JsvSerializer<AdresKlientaTmp>();
            var adresKlientaModified = serializerAdrKlient.SerializeToString(adresKlientaTmp);

            modified = true;

            return adresKlientaModified;
        }

        /// <summary>
        /// Returns null when the key is absent, when its value has three characters or fewer, or
        /// when the value has no colon and so is not key:value object text.
        /// </summary>
        private T GetObjectFromAddress<T>(string objKeyValue, Dictionary<string, string> addressDataAsDictionary, JsvSerializer<Dictionary<string, string>> jsvSerializer) where T : class, new()
        {
            if (addressDataAsDictionary.TryGetValue(objKeyValue, out string obj) && !string.IsNullOrEmpty(obj) && obj?.Length > 3)
            {
                if (!obj.Contains(':'))
                    return null;

                var dictionaryData = jsvSerializer.DeserializeFromString(obj);

                string[] newObjKeys;

                if (typeof(T) == typeof(RegionDto))
                    newObjKeys = new[] { "Name", "Visible", "CountryId", "Synchronized" };
                else
                    newObjKeys = new[] { "Name", "Visible", "Synchronized" };

                // Any English key means the entry is already converted. For example, {Name:X}
                // yields null, so running the script again leaves that address untouched.
                if (dictionaryData.Keys.Any(x => newObjKeys.Contains(x)))
                    return null;

                if (typeof(T) == typeof(RegionDto))
                    return GetRegion(dictionaryData, jsvSerializer) as T;
                else
                    return GetCountry(dictionaryData, jsvSerializer) as T;
            }

            return null;
        }

        /// <summary>
        /// Copies only the recognised Polish keys under their RegionDto names, keeping Id as it is;
        /// any other key is dropped.
        /// </summary>
        private RegionDto GetRegion(Dictionary<string, string> regionAsDictionary, JsvSerializer<Dictionary<string, string>> jsvSerializer)
        {
            Dictionary<string, string> regionLocalDictionary = new Dictionary<string, string>();

            foreach (var regionItem in regionAsDictionary)
            {
                switch (regionItem.Key)
                {
                    case "Id":
                        regionLocalDictionary.Add("Id", regionItem.Value);
                        break;
                    case "Nazwa":
                        regionLocalDictionary.Add("Name", regionItem.Value);
                        break;
                    case "Widoczny":
                        regionLocalDictionary.Add("Visible", regionItem.Value);
                        break;
                    case "KrajId":
                        regionLocalDictionary.Add("CountryId", regionItem.Value);
                        break;
                    case "Synchronizowane":
                        regionLocalDictionary.Add("Synchronized", regionItem.Value);
                        break;
                }
            }

            return DeserializeJsvObj<RegionDto>(regionLocalDictionary, jsvSerializer);
        }

        /// <summary>
        /// Works like GetRegion for countries: Id and Symbol keep their names, and there is no
        /// CountryId mapping.
        /// </summary>
        private CountryDto GetCountry(Dictionary<string, string> countryAsDictionary, JsvSerializer<Dictionary<string, string>> jsvSerializer)
        {
            Dictionary<string, string> countryLocalDictionary = new Dictionary<string, string>();

            foreach (var countryItem in countryAsDictionary)
            {
                switch (countryItem.Key)
                {
                    case "Id":
                        countryLocalDictionary.Add("Id", countryItem.Value);
                        break;
                    case "Nazwa":
                        countryLocalDictionary.Add("Name", countryItem.Value);
                        break;
                    case "Widoczny":
                        countryLocalDictionary.Add("Visible", countryItem.Value);
                        break;
                    case "Synchronizowane":
                        countryLocalDictionary.Add("Synchronized", countryItem.Value);
                        break;
                    case "Symbol":
                        countryLocalDictionary.Add("Symbol", countryItem.Value);
                        break;
                }
            }

            return DeserializeJsvObj<CountryDto>(countryLocalDictionary, jsvSerializer);
        }

        /// <summary>
        /// Turns a string dictionary into T by serializing it to JSV and reading that text back as
        /// T, so each value string is parsed into its property's type.
        /// </summary>
        private T DeserializeJsvObj<T>(Dictionary<string, string> objDictionary, JsvSerializer<Dictionary<string, string>> jsvSerializer)
        {
            var jsvString = jsvSerializer.SerializeToString(objDictionary);

            var deserializer = new JsvSerializer<T>();
            return deserializer.DeserializeFromString(jsvString);
        }
    }
}
