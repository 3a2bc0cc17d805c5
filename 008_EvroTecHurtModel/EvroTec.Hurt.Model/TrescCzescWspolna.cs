/*
 * Defines the shared settings of a content element: an auto-increment primary key, a marker that
 * the object was added by hand, and layout, appearance and visibility options. Attributes describe
 * how the admin editor groups, labels and edits each option. All grouped options sit under
 * "Ustawienia globalne" with the same in-group order value and are split by subgroup: Ogólne,
 * Wygląd and Widoczności. Client visibility is held as an unpersisted DTO next to its stored id.
 */
using ServiceStack.DataAnnotations;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.ORM;
using EvroTec.Hurt.Model.Interfaces.Visibility;
using ServiceStack.DesignPatterns.Model;
using EvroTec.Hurt.Model.Enums;
using Admin = EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Contracts.DataTransferObjects;

namespace EvroTec.Hurt.Model
{
    public class TrescCzescWspolna : IPolaIDentyfikujaceRecznieDodanyObiekt, IUzyjCentralnegoMagazynyOpisow, IObiektWidocznyDlaOkreslonychKlientow, IHasLongId, IObjectVisibleForClientsVisibilityId
    {
        #region IHasLongId
        /// <summary>
        /// Id dziedziczone w klasach pochodnych
        /// </summary>
        [AutoIncrement]
        [PrimaryKey]
        public long Id { get; set; }
        #endregion IHasLongId

        #region IPolaIDentyfikujaceRecznieDodanyObiekt 
        /// <summary>
        /// Returns true for every instance. It is a constant, not a stored field.
        /// </summary>
        public bool RecznieDodany() => true;
        #endregion IPolaIDentyfikujaceRecznieDodanyObiekt 

        #region General
        /// <summary>
        /// This property carries no admin or grouping attributes, unlike the settings below it.
        /// </summary>
        public int Kolejnosc { get; set; }

        /// <summary>
        /// Being bool, the flag defaults to false, so a new instance is inactive until it is set.
        /// </summary>
        [GrupaAtttribute(Grupa: "Ustawienia globalne", KolejnoscWGrupie: 9999999, PodGrupa: "Ogólne")]
        [FriendlyName("Aktywne")]
        [Admin.WidoczneListaAdmin(Edycja: true, Tworzenie: true, Lista: true, DoFiltrowania: true, WidoczneWDetails: true)]
        [Niewymagane]
        public bool Aktywny { get; set; }

        /// <summary>
        /// This also defaults to false, so a new element is not rendered on mobile unless it is
        /// enabled.
        /// </summary>
        [GrupaAtttribute(Grupa: "Ustawienia globalne", KolejnoscWGrupie: 9999999, PodGrupa: "Ogólne")]
        [FriendlyName("Renderuj na urządzeniu mobilnym", "To ustawienie określa widoczność elementu na urządzeniu mobilnym. Zamiast ukrywać element klasą CSS, użyj tego ustawienia.")]
        [Admin.WidoczneListaAdmin(Edycja: true, Tworzenie: true, Lista: true, DoFiltrowania: true, WidoczneWDetails: true)]
        [Niewymagane]
        public bool RenderujNaUrzadzeniuMobilnym { get; set; }

        [GrupaAtttribute(Grupa: "Ustawienia globalne", KolejnoscWGrupie: 9999999, PodGrupa: "Wygląd")]
        [FriendlyName("Szerokość określona kolumnami Bootstrapa")]
        [LinkDokumentacji("https://getbootstrap.com/docs/4.4/layout/grid/")]
        [Admin.WidoczneListaAdmin(Edycja: true, Tworzenie: true, Lista: true, DoFiltrowania: true, WidoczneWDetails: true)]
        [Niewymagane]
        public SzerokoscBootstrapWidok Szerokosc { get; set; }

        /// <summary>
        /// The background colour is text edited through the colour editor type. It is one of four
        /// properties marked UzyjCentralnegoMagazynuOpisow, which matches the interface the class
        /// implements.
        /// </summary>
        [Niewymagane]
        [GrupaAtttribute(Grupa: "Ustawienia globalne", KolejnoscWGrupie: 9999999, PodGrupa: "Wygląd")]
        [FriendlyName("Kolor tła")]
        [Admin.WidoczneListaAdmin(Edycja: true, Tworzenie: true, Lista: true, DoFiltrowania: true, WidoczneWDetails: true)]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleKolor)]
        [UzyjCentralnegoMagazynuOpisow]
        public string KolorTla { get; set; }

        /// <summary>
        /// Holds a nullable int edited as an image. Unlike its neighbours, it has no Niewymagane
        /// attribute.
        /// </summary>
        [GrupaAtttribute(Grupa: "Ustawienia globalne", KolejnoscWGrupie: 9999999, PodGrupa: "Wygląd")]
        [FriendlyName("Zdjęcie tła")]
        [Admin.WidoczneListaAdmin(Edycja: true, Tworzenie: true, Lista: true, DoFiltrowania: true, WidoczneWDetails: true)]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleZdjecie)]
        public int? ObrazekTla { get; set; }

        /// <summary>
        /// The options come from a class named only by an assembly-qualified type string. Renaming
        /// or moving that class is therefore not caught by the compiler.
        /// </summary>
        [GrupaAtttribute(Grupa: "Ustawienia globalne", KolejnoscWGrupie: 9999999, PodGrupa: "Wygląd")]
        [FriendlyName("Predefiniowane klasy CSS - Bootstrap")]
        [Admin.WidoczneListaAdmin(Edycja: true, Tworzenie: true, Lista: true, DoFiltrowania: true, WidoczneWDetails: true)]
        [Admin.PobieranieSlownika(Typ: "EvroTec.Hurt.Core.Helper.SlownikKlassCss,EvroTec.Hurt.Core")]
        [Niewymagane]
        public string[] DodatkoweKlasyCss { get; set; }

        [GrupaAtttribute(Grupa: "Ustawienia globalne", KolejnoscWGrupie: 9999999, PodGrupa: "Wygląd")]
        [FriendlyName("Dodatkowe klasy CSS wpisane ręcznie", "Aby móc korzystać z tych klas, należy je uprzednio zadeklarować w pliku custom.scss")]
        [Admin.WidoczneListaAdmin(Edycja: true, Tworzenie: true, Lista: true, DoFiltrowania: true, WidoczneWDetails: true)]
        [UzyjCentralnegoMagazynuOpisow]
        [Niewymagane]
        public string DodatkoweKlasyCssReczne { get; set; }

        /// <summary>
        /// Margins and paddings share the CssMarginesyPaddingi type and the same editor type.
        /// </summary>
        [GrupaAtttribute(Grupa: "Ustawienia globalne", KolejnoscWGrupie: 9999999, PodGrupa: "Wygląd")]
        [FriendlyName("Margines", "Jeśli uzupełnione zostaną tylko pola 'Góra' i 'Prawo', oba marinesy zostaną uzupełnione odpowiednio w pionie i poziomie")]
        [Admin.WidoczneListaAdmin(Edycja: true, Tworzenie: true, Lista: true, DoFiltrowania: true, WidoczneWDetails: true)]
        [UzyjCentralnegoMagazynuOpisow]
        [Niewymagane]
        [Admin.WymuszonyTypEdytora(TypEdytora.MarginesyPaddingi)]
        public CssMarginesyPaddingi Marginesy { get; set; }

        [GrupaAtttribute(Grupa: "Ustawienia globalne", KolejnoscWGrupie: 9999999, PodGrupa: "Wygląd")]
        [FriendlyName("Padding", "Jeśli uzupełnione zostaną tylko pola 'Góra' i 'Prawo', oba paddingi zostaną uzupełnione odpowiednio w pionie i poziomie")]
        [Admin.WidoczneListaAdmin(Edycja: true, Tworzenie: true, Lista: true, DoFiltrowania: true, WidoczneWDetails: true)]
        [UzyjCentralnegoMagazynuOpisow]
        [Niewymagane]
        [Admin.WymuszonyTypEdytora(TypEdytora.MarginesyPaddingi)]
        public CssMarginesyPaddingi Paddingi { get; set; }

        /// <summary>
        /// The access level has no Niewymagane attribute, unlike most options in this group.
        /// </summary>
        [GrupaAtttribute(Grupa: "Ustawienia globalne", KolejnoscWGrupie: 9999999, PodGrupa: "Widoczności")]
        [FriendlyName("Dostęp dla")]
        [Admin.WidoczneListaAdmin(Edycja: true, Tworzenie: true, Lista: true, DoFiltrowania: true, WidoczneWDetails: true)]
        public AccesLevel Dostep { get; set; }

        /// <summary>
        /// [Ignore] keeps this DTO out of OrmLite's table mapping, so it is not stored with the
        /// row. The admin flags show it in the list and details but not in edit or create forms.
        /// </summary>
        [GrupaAtttribute(Grupa: "Ustawienia globalne", KolejnoscWGrupie: 9999999, PodGrupa: "Widoczności")]
        [FriendlyName("Widoczność dla określonej grupy klientów")]
        [Admin.WidoczneListaAdmin(Edycja: false, Tworzenie: false, Lista: true, DoFiltrowania: false, WidoczneWDetails: true)]
        [Admin.WymuszonyTypEdytora(TypEdytora.WidocznoscDlaKlientow)]
        [Niewymagane]
        [Ignore]
        public VisibilityDto Widocznosc { get; set; }

        /// <summary>
        /// The stored, nullable visibility reference that accompanies the unpersisted Widocznosc
        /// DTO. It has no admin attributes of its own.
        /// </summary>
        public long? WidocznoscId { get; set; }

        /// <summary>
        /// The parent id is a hidden-field editor and is shown only in details.
        /// </summary>
        [FriendlyName("ID Parenta")]
        [Admin.WidoczneListaAdmin(Edycja: false, Tworzenie: false, Lista: false, DoFiltrowania: false, WidoczneWDetails: true)]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleHidden)]
        public long? ParentId { get; set; }

        #endregion

    }
}
