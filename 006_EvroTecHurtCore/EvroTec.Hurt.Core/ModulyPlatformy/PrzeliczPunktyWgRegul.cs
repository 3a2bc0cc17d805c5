/*
 * Recalculates points for documents of selected types according to point rules. The settings are
 * the document types, a start date, and how many hours after a document is added it becomes
 * eligible. The constructor defaults these to 336 hours and to two years before the moment the
 * object is built. Execution calls the points component inside a named lock and returns the
 * messages that component produces.
 */
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;
using System;

namespace EvroTec.Hurt.Core.ModulyPlatformy
{
    [FriendlyName("Przelicza punkty dokumentom o wybranych typach wg reguł punktowych",
        FriendlyOpis = "Typy dokumentów należy wybrać w ustawieniu systemowym od_czego_liczyc_punkty")]
    public class PrzeliczPunktyWgRegul : ModulPlatformy
    {
        [FriendlyName("Od czego liczyć punkty")]
        [WidoczneListaAdmin(wlaczWyszukiwanie: true, wlaczSortowanie: true, wPoleEdycyjne: true, czyFiltrowanieZakresowe: false, czyFiltrowanieSelect: true)]
        [SlownikZEnuma(typeof(OdCzegoLiczycPunkty))]
        public OdCzegoLiczycPunkty[] OdCzegoLiczycPunkty { get; set; }

        [FriendlyName("Od jakiej daty liczyć punkty")]
        [WidoczneListaAdmin(wlaczWyszukiwanie: true, wlaczSortowanie: true, wPoleEdycyjne: true, czyFiltrowanieZakresowe: false, czyFiltrowanieSelect: true)]
        public DateTime OdJakiejDatyLiczycPunkty { get; set; }

        public PrzeliczPunktyWgRegul()
        {
            Inicjalizuj();
        }

        private void Inicjalizuj()
        {
            // 14 days × 24 hours = 336 hours, which matches the default stated on the property.
            PoJakimCzasieLiczycPunktyDlaDokumentu = 14*24;
            // This uses the local clock at construction, so each new instance gets a different
            // default until a value is assigned.
            OdJakiejDatyLiczycPunkty = DateTime.Now.AddYears(-2);

        }

        [WidoczneListaAdmin(wlaczWyszukiwanie: true, wlaczSortowanie: true, wPoleEdycyjne: true, czyFiltrowanieZakresowe: false, czyFiltrowanieSelect: true)]
        [FriendlyName("Po ilu godzinach od dodania dokumentu liczyć dla niego punkty",
            "Domyślnie po 14 dniach (336 godzinach)"
            )]
        public int PoJakimCzasieLiczycPunktyDlaDokumentu { get; set; }

        public override KomunikatyLog WykonajIZwrocKomunikaty()
        {
            // Remains null unless the locked action runs and PrzeliczPunkty assigns the out
            // parameter. In that case the method returns null.
            KomunikatyLog komunikaty = null;
            new EvroTec.Hurt.Helpers.NamedLocker<string>().RunWithLock(nameof(PrzeliczPunktyWgRegul), () =>
            {
                // OdCzegoLiczycPunkty has no default value, so it is passed as null if it was
                // never set.
                Calosc.PunktyDostep.PrzeliczPunkty(PoJakimCzasieLiczycPunktyDlaDokumentu, OdCzegoLiczycPunkty, OdJakiejDatyLiczycPunkty, out komunikaty);
            });
            return komunikaty;
        }

    }


}
