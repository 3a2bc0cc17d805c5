/*
 * Renames the client field names stored in the setting PolaDziedziczonePrzezSubkonto from the old
 * model names to their new names. Uruchom passes the current setting through the name table. When
 * at least one name maps, it writes the new array as JSV to the dbo.Ustawienie row. It then
 * assigns the same array back to the config and hands it to the client provider. Names absent from
 * the table are dropped, so if none map, the config and provider get an empty array while the
 * database row is left as it was.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.UnityDependencyResolver;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s59_021 : ISkryptAktualizujacy
    {
        public void Uruchom(IQueryWrapper dbContext)
        {
            var config = Resolver.Resolve<IConfigBLL>();
            var clientProvider = Resolver.Resolve<IClientProvider>();

            // Translation and the database write both happen here, so the config and the provider
            // below see the already renamed list.
            string[] polaKlientaParametryDynamiczne = ReplaceOldClientProperyInSetting(config.PolaDziedziczonePrzezSubkonto, dbContext);

            config.PolaDziedziczonePrzezSubkonto = polaKlientaParametryDynamiczne;
            
            clientProvider.UpdateSubaccountFields(polaKlientaParametryDynamiczne, null);
        }

        /// <summary>
        /// Builds the list in input order, looking each old name up with the table's default
        /// case-sensitive comparer. Duplicates in the input give duplicates in the output. Example:
        /// ["Nazwa", "Nip", "Xyz"] gives ["Name", "TaxNumber"], and because at least one name
        /// matched, it is saved to the database.
        /// </summary>
        private string[] ReplaceOldClientProperyInSetting(string[] oldClientProperties, IQueryWrapper dbContext)
        {
            var newClientProperties = new List<string>();
            bool anyChange = false;
            
            foreach (var oldProp in oldClientProperties)
            {
                if (_modelKlientPropertyVsClientDtoProperty.TryGetValue(oldProp, out var newProp))
                {
                    anyChange = true;
                    newClientProperties.Add(newProp);
                }
            }

            var dataToSave = newClientProperties.ToArray();
            
            // With no match the database write is skipped, but the (empty) array is still returned
            // to the caller.
            if (!anyChange)
            {
                return dataToSave;
            }
            
            UpdateDbSetting(dbContext, dataToSave);

            return newClientProperties.ToArray();
        }

        private static void UpdateDbSetting(IQueryWrapper dbContext, string[] values)
        {
            // Guards against writing an empty value. From ReplaceOldClientProperyInSetting this is
            // only reached with at least one name.
            if (values.IsNullOrEmpty())
            {
                return;
            }

            var seria = new JsvSerializer<string[]>().SerializeToString(values);
            
            using (var transaction = dbContext.BeginTransaction())
            {
                try
                {
                    // Single quotes in the serialized text are doubled so they stay inside the SQL
                    // string literal; a value a'b is written as 'a''b'.
                    var query = $"UPDATE dbo.Ustawienie SET Wartosc = '{seria.Replace("'", "''")}' WHERE Id = 'PolaDziedziczonePrzezSubkonto'";
                    dbContext.QueryHandler.ExecuteNonQuery(query, transaction.DbTransaction);

                    transaction.Commit();
                }
                catch
                {
                    // A failed update is rolled back before the exception propagates, so the
                    // setting is left unchanged.
                    transaction.Rollback();
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Maps each old client property name (key) to its new name (value); only names listed here
        /// survive the migration.
        /// </summary>
        private readonly Dictionary<string, string> _modelKlientPropertyVsClientDtoProperty = new Dictionary<string, string>
        {
            { "Id", "Id" },
            { "Nazwa", "Name" },
            { "Symbol", "Symbol" },
            { "Nip", "TaxNumber" },
            { "Telefon", "Phone" },
            { "Email", "Email" },
            { "DodatkowyEmail", "AdditionalEmail" },
            { "Aktywny", "Active" },
            { "DataDodatnia", "ClientAddedDate" },
            { "PoleTekst1", "TextField1" },
            { "PoleTekst2", "TextField2" },
            { "PoleTekst3", "TextField3" },
            { "PoleTekst4", "TextField4" },
            { "PoleTekst5", "TextField5" },
            { "OpiekunId", "SupervisorId" },
            { "DrugiOpiekunId", "SecondSupervisorId" },
            { "PrzedstawicielId", "RepresentativeId" },
            { "KlientEu", "EuClient" },
            { "Eksport", "ExportClient" },
            { "PoziomCenowyId", "PriceLvl" },
            { "Rabat", "Discount" },
            { "LimitKredytu", "CreditLimit" },
            { "IloscWykorzystanegoKredytu", "AmountOfCreditUsed" },
            { "IloscPozostalegoKredytu", "AmoutOfCreditRemaining" },
            { "PoleLiczbaCalkowita1", "IntegerField1" },
            { "PoleLiczbaCalkowita2", "IntegerField2" },
            { "PoleLiczbaCalkowita3", "IntegerField3" },
            { "PoleLiczbaPrzecinkowa1", "FloatingField1" },
            { "PoleLiczbaPrzecinkowa2", "FloatingField2" },
            { "PoleLiczbaPrzecinkowa3", "FloatingField3" },
            { "MagazynDomyslny", "DefaultWarehouse" },
            { "WalutaId", "CurrencyId" },
            { "BlokadaZamowien", "OrderBlocking" },
            { "MinimalnaWartoscZamowienia", "MinimumOrderValue" },
            { "StaleUkrywanieCen", "ConstantPriceHiding" },
            { "WidziPunkty", "SeesThePoints" },
            { "IndywidualnaStawaVat", "IndividualVatRate" },
            { "IloscDniPlatnosciOdroczonej", "DeferredPaymentNumberOfDays" },
            { "CenaDetalicznaPoziomID", "RetailPriceLevelId" },
            { "ZgodaNaNewsletter", "NewsletterConsent" },
            { "DostepneMagazyny", "AvailableWarehouse" },
            { "Koncesja", "Concessions" },
            { "PowodBlokady", "ReasonForBlocking" },
            { "Kategorie", "CategoryIds" },
        };
    }
}
