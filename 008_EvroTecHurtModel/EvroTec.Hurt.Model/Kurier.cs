/*
 * Defines a courier firm entity for OrmLite. Its id auto-increments, and its name and tracking
 * link template are shown and edited in the admin panel under the "Dane podstawowe" group.
 * Instances can be built empty or from all three values. ToString gives a readable label, and
 * RecznieDodany always flags the courier as manually added.
 */
using ServiceStack.DataAnnotations;
using ServiceStack.DesignPatterns.Model;
using EvroTec.Hurt.Model.Interfaces.ORM;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;

namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Opisuje firmę kurierską
    /// </summary>
    [FriendlyName("Kurierzy")]
    public class Kurier : IHasLongId, IPolaIDentyfikujaceRecznieDodanyObiekt
    {
        /// <summary>
        /// Kurier Id
        /// </summary>
        [PrimaryKey]
        [AutoIncrement]
        [GrupaAtttribute("Dane podstawowe",0)]
        [WidoczneListaAdmin(lista: true, edytor: true, filtr: false, sort: false, szukaj: true)]
        public long Id { get; set; }
        /// <summary>
        /// Nazwa Kuriera
        /// </summary>
        [GrupaAtttribute("Dane podstawowe",0)]
        [WidoczneListaAdmin(lista: true, edytor: true, filtr: true, sort: false, szukaj: true)]
        public string Nazwa { get; set; }

        /// <summary>
        /// Link do trackingu
        /// </summary>
        [GrupaAtttribute("Dane podstawowe", 0)]
        [WidoczneListaAdmin(lista: true, edytor: true, filtr: true, sort: false, szukaj: true)]
        [FriendlyName("Link do listu przewozowego", FriendlyOpis = "Format linku do trackingu, {0} zastępuje numer listu.")]
        public string Link { get; set; }

        /// <summary>
        /// Leaves every property at its default: Id is 0, and Nazwa and Link are null.
        /// </summary>
        public Kurier() { }

        /// <summary>
        /// Sets all three fields directly. The id given here is kept on the object even though the
        /// column is marked AutoIncrement.
        /// </summary>
        public Kurier(long id, string nazwa, string link)
        {
            Id = id;
            Nazwa = nazwa;
            Link = link;
        }
        

        /// <summary>
        /// For example, a courier named "Kurier A" with id 3 gives "Kurier A [3]".
        /// </summary>
        public override string ToString()
        {
            return $"{Nazwa} [{Id}]";
        }
        /// <summary>
        /// Always true, the same as the other manually added entities.
        /// </summary>
        public bool RecznieDodany()
        {
            return true;
        }
    }
}
