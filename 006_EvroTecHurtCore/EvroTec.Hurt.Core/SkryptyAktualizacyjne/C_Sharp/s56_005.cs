/*
 * Migrates stored page columns of the generic documents control to the dedicated order, invoice or
 * offer list controls. Uruchom runs UpdateDocumentListControls, which loads every column whose
 * stored type contains the documents control name, reads its "Typ" parameter and hands the column
 * to the matching Set*Parameters method. Each of those methods builds a fresh parameter dictionary
 * under new key names and copies over only the old values that exist. It then switches the
 * column's type, and the loop saves the column as the account returned by SztucznyAdministrator().
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Model;
using System.Collections.Generic;
using System.Linq;
using System;


namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s56_005 : ISkryptAktualizujacy
    {
        readonly IDaneDostep _dataAccess = Model48.Dependency.Resolver.Resolve<IDaneDostep>();
        readonly IClientManager _clientManager = Model48.Dependency.Resolver.Resolve<IClientManager>();
        /// <summary>
        /// Used as a substring in the SQL LIKE filter, so it has no assembly suffix; the three
        /// target names below are assembly-qualified so Type.GetType can load them from the web
        /// assembly.
        /// </summary>
        readonly string DocumentsControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Dokumenty.Dokumenty";
        readonly string OrderListControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.OrderListControl,EvroTec.Hurt.Web.Site2";
        readonly string InvoiceListControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.InvoiceListControl,EvroTec.Hurt.Web.Site2";
        readonly string OfferListControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.OfferListControl,EvroTec.Hurt.Web.Site2";
        /// <summary>
        /// Pairs of new key to old key used by SetInvoiceParameters: each value is the key looked
        /// up in the stored parameters, and each key is the name it is saved under.
        /// </summary>
        private Dictionary<string, string> paramsToChange = new Dictionary<string, string>
        {
            { "DateRange", "PrzedzialyDaty"},
            { "PaymentEnabled", "WlaczonaOpcjaPlacenia"},
            { "MaxPaymentQuantity", "IlePlatnosciDozowolonych"},
            { "ShowStatus", "PokazStatus"},
            { "ShowRelatedDocuments", "PokazDokumentyPowiazane"},
            { "ShowDocumentPoints", "False"},
            { "WyswietlajOpakowanieKiedyKontrolkaPusta", "WyswietlajOpakowanieKiedyKontrolkaPusta"},
            { "SposobGrupowania", "SposobGrupowania"},
            { "AcordionZwiniety", "AcordionZwiniety"}
        };
        /// <summary>
        /// The dbContext argument is not used; all reads and writes go through the resolved data
        /// access service.
        /// </summary>
        public void Uruchom(IQueryWrapper dbContext)
        {
            UpdateDocumentListControls();
        }

        private void UpdateDocumentListControls()
        {
            foreach (var control in GetDocumentListControls())
            {
                var parameters = control.ParametryDynamiczne;

                // Every matched column must carry a "Typ" entry; a missing key throws
                // KeyNotFoundException and stops the whole run.
                switch (parameters["Typ"].ToString())
                {
                    case "Zamowienie":
                        SetOrderParameters(control, parameters);
                        break;
                    case "Faktura":
                        SetInvoiceParameters(control, parameters);
                        break;
                    case "Oferta":
                        SetOfferParameters(control, parameters);
                        break;
                    // Columns of any other type skip the save below, so they keep their old type
                    // and parameters.
                    default:
                        continue;
                }

                _dataAccess.AktualizujPojedynczy(control, _clientManager.SztucznyAdministrator()); ;
            }
        }

        private TrescKolumna[] GetDocumentListControls()
        {
            // The raw SQL yields int ids, which are widened to long so Contains can compare them
            // with TrescKolumna.Id; the LIKE pattern matches the name anywhere in the stored type
            // text.
            var ids = _dataAccess.PobierzWgSql<int>("SELECT Id FROM dbo.TrescKolumna WHERE TypWlasciwy LIKE '%" + DocumentsControlType + "%'").Select(x => (long)x).ToArray();

            // Loads all columns and filters them in memory against the id list, returning an empty
            // array when nothing matched.
            return _dataAccess.Pobierz<TrescKolumna>(_clientManager.SztucznyAdministrator()).ToArray().Where(x => ids.Contains(x.Id)).ToArray();
        }

        /// <summary>
        /// Copies a value under its new key only when the old key exists, so absent settings are
        /// left out rather than set to null; Add throws if newKey is already present.
        /// </summary>
        private void CheckAndAddToDictionary(string newKey, string oldKey, Dictionary<string, object> oldParmas, ref Dictionary<string, object> newParameters)
        {
            if (oldParmas.TryGetValue(oldKey, out object parameter))
                newParameters.Add(newKey, parameter);
        }

        private void SetOrderParameters(TrescKolumna control, Dictionary<string, object> parameters)
        {
            // ShowDocumentPoints is always stored as the string "False", whatever the old
            // parameters held.
            var newParameters = new Dictionary<string, object> { { "ShowDocumentPoints", "False" } };
            CheckAndAddToDictionary("DateRange", "PrzedzialyDaty", parameters, ref newParameters);
            CheckAndAddToDictionary("PaymentEnabled", "WlaczonaOpcjaPlacenia", parameters, ref newParameters);
            CheckAndAddToDictionary("MaxPaymentQuantity", "IlePlatnosciDozowolonych", parameters, ref newParameters);
            CheckAndAddToDictionary("ShowStatus", "PokazStatus", parameters, ref newParameters);
            CheckAndAddToDictionary("ShowRelatedDocuments", "PokazDokumentyPowiazane", parameters, ref newParameters);
            CheckAndAddToDictionary("ShowCompletedColumn", "PokazKolumneZrealizowane", parameters, ref newParameters);
            CheckAndAddToDictionary("ShowOnlyUncompleted", "PokazTylkoNiezrealizowane", parameters, ref newParameters);
            CheckAndAddToDictionary("WyswietlajOpakowanieKiedyKontrolkaPusta", "WyswietlajOpakowanieKiedyKontrolkaPusta", parameters, ref newParameters);
            CheckAndAddToDictionary("SposobGrupowania", "SposobGrupowania", parameters, ref newParameters);
            CheckAndAddToDictionary("AcordionZwiniety", "AcordionZwiniety", parameters, ref newParameters);

            // Type.GetType returns null if the type cannot be loaded at this point, and that null
            // is what gets stored.
            control.TypWlasciwy = Type.GetType(OrderListControlType);
            // Replaces the whole dictionary, so any old key not copied above is dropped from the
            // column.
            control.ParametryDynamiczne = newParameters;
        }

        private void SetInvoiceParameters(TrescKolumna control, Dictionary<string, object> parameters)
        {
            var newParameters = new Dictionary<string, object>();
            foreach (var item in paramsToChange)
            {
                // Example: a stored PrzedzialyDaty value is saved as DateRange; pairs whose old
                // key is missing produce no entry.
                if (parameters.TryGetValue(item.Value, out object parameter))
                    newParameters.Add(item.Key, parameter);
            }

            control.TypWlasciwy = Type.GetType(InvoiceListControlType);
            control.ParametryDynamiczne = newParameters;
        }

        private void SetOfferParameters(TrescKolumna control, Dictionary<string, object> parameters)
        {
            // Offers get fixed values for ShowStatus and ShowReorderButton instead of copied ones,
            // plus four copied values.
            var newParameters = new Dictionary<string, object> { { "ShowStatus", "False" }, { "ShowReorderButton", "True" } };
            CheckAndAddToDictionary("DateRange", "PrzedzialyDaty", parameters, ref newParameters);
            CheckAndAddToDictionary("WyswietlajOpakowanieKiedyKontrolkaPusta", "WyswietlajOpakowanieKiedyKontrolkaPusta", parameters, ref newParameters);
            CheckAndAddToDictionary("SposobGrupowania", "SposobGrupowania", parameters, ref newParameters);
            CheckAndAddToDictionary("AcordionZwiniety", "AcordionZwiniety", parameters, ref newParameters);

            control.TypWlasciwy = Type.GetType(OfferListControlType);
            control.ParametryDynamiczne = newParameters;
        }
    }
}
