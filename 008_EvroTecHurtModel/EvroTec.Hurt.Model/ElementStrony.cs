/*
 * Defines a page-content element that ServiceStack OrmLite stores under the table alias "Tresc",
 * and marks it as a manually added object. The attributes on each property decide how the admin
 * panel lists, edits, filters, sorts, searches, groups and localizes it. There are two ways to
 * create one: the default constructor seeds a layout width and an opening mode, and the second
 * constructor copies every field from a Tresc instance.
 */
using ServiceStack.DataAnnotations;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.ORM;
using EvroTec.Hurt.Model.Interfaces.Visibility;

namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// The Alias attribute makes OrmLite use the table name Tresc rather than the class name.
    /// </summary>
    [FriendlyName("Elementy strony")]
    [Alias("Tresc")]
    public class ElementStrony: IPolaIDentyfikujaceRecznieDodanyObiekt, IObiektWidocznyDlaOkreslonychKlientow, IPoleJezyk
    {
        [WidoczneListaAdmin(lista: true, edytor: true, filtr: true, sort: true, szukaj: true)]
        [GrupaAtttribute("Widoczności", 5)]
        public bool Aktywny { get; set; }

        [AutoIncrement]
        [PrimaryKey]
        [WidoczneListaAdmin(lista: true, edytor: true, filtr: false, sort: false, szukaj: true)]
        [WymuszonyTypEdytora(TypEdytora.PoleHidden)]
        public virtual long Id { get; set; }

        [WidoczneListaAdmin(lista: false, edytor: false, filtr: false, sort: false, szukaj: true)]
        [Niewymagane]
        [WymuszonyTypEdytora(TypEdytora.PoleHidden)]
        public virtual string Symbol { get; set; }

        [Lokalizowane]
        [WidoczneListaAdmin(lista: true, edytor: true, filtr: true, sort: true, szukaj: true)]
        [FriendlyName("Nazwa elementu")]
        [GrupaAtttribute("Ogólne", 1)]
        public string Nazwa { get; set; }
        
        /// <summary>
        /// The layout is marked Ignore, so OrmLite neither reads nor writes it and it has to be
        /// filled by other code.
        /// </summary>
        [FriendlyName("Układ")]
        [GrupaAtttribute("Ogólne", 1)]
        [WidoczneListaAdmin(lista: false, edytor: false, filtr: true, sort: true, szukaj: true)]
        [WymuszonyTypEdytora(TypEdytora.TresciUklad)]
        [Ignore]
        [Lokalizowane]
        public TrescWiersz[] UkladStrony { get; set; }
        
        [FriendlyName("Dostęp")]
        [WidoczneListaAdmin(lista: true, edytor: true, filtr: true, sort: true, szukaj: true)]
        [GrupaAtttribute("Widoczności", 5)]
        public AccesLevel Dostep { get; set; }
        
        /// <summary>
        /// Only WidocznoscId below is a stored column; the visibility object itself is marked
        /// Ignore and is not persisted.
        /// </summary>
        [FriendlyName("Widoczność")]
        [WymuszonyTypEdytora(TypEdytora.WidocznoscDlaKlientow)]
        [Ignore]
        [WidoczneListaAdmin(lista: false, edytor: false, filtr: true, sort: true, szukaj: true)]
        [Niewymagane]
        [GrupaAtttribute("Widoczności", 5)]
        public VisibilityDto? Widocznosc { get; set; }

        public long? WidocznoscId { get; set; }

        /// <summary>
        /// Also marked Ignore, so the language id is not read from or written to the table.
        /// </summary>
        [Ignore]
        public int JezykId { get; set; }

        public virtual SzerokoscBootstrapWidok? Szerokosc { get; set; }

        public SposobOtwieraniaModal SposobOtwierania { get; set; }
        
        /// <summary>
        /// Ensures Szerokosc is never null on a fresh instance and picks the non-modal opening mode
        /// for both logged-in and anonymous users.
        /// </summary>
        public ElementStrony()
        {
            Szerokosc = new SzerokoscBootstrapWidok();
            SposobOtwierania = SposobOtwieraniaModal.ZalogowaniNieModalNiezalogowaniNieModal;
        }
        
        /// <summary>
        /// Does not chain to the default constructor, so Szerokosc is whatever tresc holds and may
        /// be null. The UkladStrony array is shared by reference, not duplicated, so changing its
        /// rows affects both objects.
        /// </summary>
        public ElementStrony(Tresc tresc)
        {
            Id = tresc.Id;
            Symbol = tresc.Symbol;
            Aktywny = tresc.Aktywny;
            Nazwa = tresc.Nazwa;
            Dostep = tresc.Dostep;
            UkladStrony = tresc.UkladStrony;
            Widocznosc = tresc.Widocznosc;
            WidocznoscId = tresc.WidocznoscId;
            JezykId = tresc.JezykId;
            Szerokosc = tresc.Szerokosc;
            SposobOtwierania = tresc.SposobOtwierania;
        }

        /// <summary>
        /// For example, name "Baner" and id 12 give "[Baner] [12]".
        /// </summary>
        public override string ToString()
        {
            return $"[{Nazwa}] [{Id}]";
        }

        /// <summary>
        /// Always returns true, which marks every instance as manually added.
        /// </summary>
        public bool RecznieDodany()
        {
            return true;
        }
    }
}
