/*
 * Converts stored columns of the generic documents control into order, invoice or offer list
 * controls. Uruchom calls UpdateDocumentListControls, which loads each column whose stored type
 * contains the documents control name and dispatches on its "Typ" parameter. The matching
 * Set*Parameters method builds a new dictionary under new key names, sets the new control type and
 * replaces the parameters before the loop saves the column. Every old key read by those methods
 * must exist, because the dictionary indexer throws KeyNotFoundException for a missing one and the
 * run stops at that column.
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
    public class s57_001 : ISkryptAktualizujacy
    {
        readonly IDaneDostep _dataAccess = Model48.Dependency.Resolver.Resolve<IDaneDostep>();
        readonly IClientManager _clientManager = Model48.Dependency.Resolver.Resolve<IClientManager>();
        /// <summary>
        /// Used as a substring pattern in SQL; the three target names are assembly-qualified for
        /// Type.GetType.
        /// </summary>
        readonly string DocumentsControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Dokumenty.Dokumenty";
        readonly string OrderListControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.OrderListControl,EvroTec.Hurt.Web.Site2";
        readonly string InvoiceListControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.InvoiceListControl,EvroTec.Hurt.Web.Site2";
        readonly string OfferListControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.OfferListControl,EvroTec.Hurt.Web.Site2";
        /// <summary>
        /// dbContext is ignored; the work is done through the resolved data access service.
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

                // A missing "Typ" entry throws KeyNotFoundException.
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
                    // Unrecognised types skip the save, leaving the column unchanged.
                    default:
                        continue;
                }

                _dataAccess.AktualizujPojedynczy(control, _clientManager.SztucznyAdministrator()); ;
            }
        }

        private TrescKolumna[] GetDocumentListControls()
        {
            // LIKE with wildcards on both sides matches the name anywhere in the stored type text;
            // int ids are widened to long for comparison with TrescKolumna.Id.
            var ids = _dataAccess.PobierzWgSql<int>("SELECT Id FROM dbo.TrescKolumna WHERE TypWlasciwy LIKE '%" + DocumentsControlType + "%'").Select(x => (long)x).ToArray();

            // All columns are loaded and filtered in memory; an empty id list yields an empty
            // array.
            return _dataAccess.Pobierz<TrescKolumna>(_clientManager.SztucznyAdministrator()).ToArray().Where(x => ids.Contains(x.Id)).ToArray();
        }

        private void SetOrderParameters(TrescKolumna control, Dictionary<string, object> parameters)
        {
            // Ten values are copied from old keys into their new names, and ShowDocumentPoints is
            // fixed to the string "False"; order columns also carry the two completion settings.
            var newParameters = new Dictionary<string, object> {
                { "DateRange", parameters["PrzedzialyDaty"]},
                { "PaymentEnabled", parameters["WlaczonaOpcjaPlacenia"]},
                { "MaxPaymentQuantity", parameters["IlePlatnosciDozowolonych"]},
                { "ShowStatus", parameters["PokazStatus"]},
                { "ShowRelatedDocuments", parameters["PokazDokumentyPowiazane"]},
                { "ShowDocumentPoints", "False" },
                { "ShowCompletedColumn", parameters["PokazKolumneZrealizowane"] },
                { "ShowOnlyUncompleted", parameters["PokazTylkoNiezrealizowane"] },
                { "WyswietlajOpakowanieKiedyKontrolkaPusta", parameters["WyswietlajOpakowanieKiedyKontrolkaPusta"]},
                { "SposobGrupowania", parameters["SposobGrupowania"]},
                { "AcordionZwiniety", parameters["AcordionZwiniety"]}
            };

            // Type.GetType returns null if the type cannot be loaded, and that null is stored.
            control.TypWlasciwy = Type.GetType(OrderListControlType);
            // Replacing the dictionary drops every old key not listed above.
            control.ParametryDynamiczne = newParameters;
        }

        private void SetInvoiceParameters(TrescKolumna control, Dictionary<string, object> parameters)
        {
            // Same as the order mapping without the two completion settings: eight copied values
            // plus ShowDocumentPoints set to "False".
            var newParameters = new Dictionary<string, object> {
                { "DateRange", parameters["PrzedzialyDaty"]},
                { "PaymentEnabled", parameters["WlaczonaOpcjaPlacenia"]},
                { "MaxPaymentQuantity", parameters["IlePlatnosciDozowolonych"]},
                { "ShowStatus", parameters["PokazStatus"]},
                { "ShowRelatedDocuments", parameters["PokazDokumentyPowiazane"]},
                { "ShowDocumentPoints", "False" },
                { "WyswietlajOpakowanieKiedyKontrolkaPusta", parameters["WyswietlajOpakowanieKiedyKontrolkaPusta"]},
                { "SposobGrupowania", parameters["SposobGrupowania"]},
                { "AcordionZwiniety", parameters["AcordionZwiniety"]}
            };

            control.TypWlasciwy = Type.GetType(InvoiceListControlType);
            control.ParametryDynamiczne = newParameters;
        }

        private void SetOfferParameters(TrescKolumna control, Dictionary<string, object> parameters)
        {
            // Offers copy only the date range and three layout values; ShowStatus and
            // ShowReorderButton get fixed string values.
            var newParameters = new Dictionary<string, object> {
                { "DateRange", parameters["PrzedzialyDaty"]},
                { "ShowStatus", "False" },
                { "ShowReorderButton", "True" },
                { "WyswietlajOpakowanieKiedyKontrolkaPusta", parameters["WyswietlajOpakowanieKiedyKontrolkaPusta"]},
                { "SposobGrupowania", parameters["SposobGrupowania"]},
                { "AcordionZwiniety", parameters["AcordionZwiniety"]}
            };

            control.TypWlasciwy = Type.GetType(OfferListControlType);
            control.ParametryDynamiczne = newParameters;
        }
    }
}
