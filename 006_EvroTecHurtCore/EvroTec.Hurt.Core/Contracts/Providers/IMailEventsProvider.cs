/*
 * Declares notification senders for client, order, document, product, newsletter, payment and form
 * events, most taking the event data and the client concerned. Three order senders accept an
 * optional array of attachment paths. RegisterNotificationsInEvents is the one member whose
 * argument is not event data.
 */
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Contracts.DTOs.Form;
using EvroTec.Hurt.Model.Contracts.DTOs.OnlinePayments;
using EvroTec.Hurt.Model.Interfaces;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IMailEventsProvider
    {
        void WyslijPowiadomienieNowyKlient(IKlient nowyklient, bool adminClick = false);
        /// <summary>
        /// Batch form of the single-client sender above, taking a list of concrete Klient entities
        /// rather than one IKlient.
        /// </summary>
        void WyslijPowiadomienieNowyKlientZbiorczo(List<Klient> klienci);
        void WyslijPowiadomienieNowaRejestracja(Rejestracja rejestracja, IKlient klient);
        void WyslijPowiadomieniePobranieFaktury(DocumentDto[] documents, IKlient client);
        void WyslijMailaResetHaslaKlienta(IKlient klient);
        void WyslijPowiadomienieOZmienieKluczaApi(IKlient klient);
        /// <summary>
        /// sciezkadozalacznika defaults to null. The same optional array appears on the import
        /// error and accepted-order senders.
        /// </summary>
        void WyslijPowiadomienieNoweZamowienie(Zamowienie zamowienie, IKlient klient, string[] sciezkadozalacznika = null);
        void WyslijPowiadomienieBladImportu(Zamowienie zamowienie, IKlient klient, string[] sciezkadozalacznika = null);
        /// <summary>
        /// Takes a basket as IKoszykiBLL rather than a Zamowienie, unlike the accepted-order
        /// sender, plus a second IKlient, odrzucil.
        /// </summary>
        void WyslijPowiadomienieSubkonta_ZamowienieOdrzucone(IKoszykiBLL koszyk, IKlient klient, IKlient odrzucil);
        void WyslijPowiadomienieSubkonta_ZamowienieZaakceptowane(Zamowienie zamowienie, IKlient klient, IKlient akceptowal, string[] sciezkadozalacznika = null);
        void WyslijPowiadomienieSubkonta_ZamowienieDoAkceptacji(IKoszykiBLL koszyk, IKlient klient);
        void WyslijProsbeOInformacjeODostepnosci(IProduktKlienta produkt, IKlient klient);
        /// <summary>
        /// documentIdsVsExportFormats maps each document id to an array of export formats, passed
        /// beside the document array.
        /// </summary>
        void WyslijPowiadomienieNoweDokumenty(DocumentDto[] dok, IKlient klient, Dictionary<long, DocumentExportFormat[]> documentIdsVsExportFormats);
        void WyslijPowiadomieniePojawienieSieProduktow(IList<IProduktKlienta> listaProduktow, IKlient klient);
        void WyslijPowiadomienieOZapisieDoNewslettera(NewsletterZapisani zapisany);
        void WyslijPowiadomienieOZmianieTerminuRealizacjiZamowienia(DocumentDto dokument);
        /// <summary>
        /// The status is passed as its own DocumentStatusDto in the default language, next to the
        /// document.
        /// </summary>
        void WyslijPowiadomienieZmianieStatusuDokumentu(DocumentDto dokument, DocumentStatusDto currentStatusInDefaultLanguage);
        /// <summary>
        /// Both IP strings are passed, noweIP before stareIP, so swapping the arguments would still
        /// compile.
        /// </summary>
        void WyslijPowiadomienieZmianaAdresuIP(IKlient klient, string noweIP, string stareIP);
        void WyslijPowiadomienieOListachPrzewozowych(DocumentDto dokument, IList<WaybillDto> listy);
        void WyslijPowiadomieniePrzeterminowanePlatnosc(IEnumerable<DocumentDto> dokumenty, IKlient currentClient);
        void WyslijPowiadomienieProduktyPrzyjeteNaMagazyn(IProduktKlienta[] produkty, IKlient currentClient);
        void WyslijPowiadomienieKlientDodanyDoSystemuPunktow(IKlient klient);
        void WyslijPowiadomienieNewsletter(NewsletterKampania kampania, IKlient currentClient);
        void WyslijPowiadomienieOPlatnosciOnline(List<DocumentOnlinePaymentDto> model, IKlient currentClient);

        /// <summary>
        /// Takes only an IStatystyki and returns nothing.
        /// </summary>
        void RegisterNotificationsInEvents(IStatystyki statystyki);
        void WyslijPowiadomienieNoweProduktyWSystemie(IProduktKlienta[] listaProduktow, IKlient currentClient);
        void FormNewEvent(FilledFormTemplateDto model, FilledFormTemplateDto translatedModel, IKlient client);
        void FormNewCommentEvent(FilledFormTemplateCommentDto model, IKlient currentClient);
        void FormAssignedEmployeeChangeEvent(FilledFormTemplateDto model, IKlient currentClient);
        /// <summary>
        /// The previous FormTemplateStatusDto is passed as a separate last argument, after the
        /// client.
        /// </summary>
        void FormStatusChangeEvent(FilledFormTemplateDto model, IKlient currentClient, FormTemplateStatusDto oldStatus);

        /// <summary>
        /// The quantity arrives as a string together with an isDeleted flag.
        /// </summary>
        void FormProductQuantityChangeEvent(FilledFormTemplateDocumentItemsFromDocumentsFieldDto filledFormTemplateField, string actualQuantity, bool isDeleted, IKlient client);
    }
}
