/*
 * Archives filled forms through the form provider, using ArchiveDays and a synthetic administrator
 * client, and reports what was archived. The provider does the archiving and returns the archived
 * items. The module groups those items by form template and writes one informational message per
 * template with the archived item IDs. Both dependencies are resolved from the global resolver
 * when the object is created.
 */
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Providers.Form;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;
using System;
using System.Linq;

namespace EvroTec.Hurt.Core.ModulyPlatformy
{
    [ModulStandardowy]
    [FriendlyName("Archiwizacja formularzy wypełnionych", FriendlyOpis =
"Archiwizuje formularze wypełnione wg statusu zamknięcia i daty aktualizacji.")]

    public class ArchiwizujFormularzeWypelnione : ModulPlatformy
    {
        IFilledFormTemplateProvider _filledFormTemplateProvider = Model48.Dependency.Resolver.Resolve<IFilledFormTemplateProvider>();
        IClientManager _clientManager = Model48.Dependency.Resolver.Resolve<IClientManager>();
        public ArchiwizujFormularzeWypelnione()
        {

        }
        [WidoczneListaAdmin(wlaczWyszukiwanie: true, wlaczSortowanie: true, wPoleEdycyjne: true, czyFiltrowanieZakresowe: false, czyFiltrowanieSelect: true)]
        [FriendlyName("Po ilu dniach od daty aktualizacji formularza można zarchiwizować formularz wypełniony", 
            "Domyślnie czas od zmiany statusu na zamknięte"
            )]
        public int ArchiveDays { get; set; }

        public override KomunikatyLog WykonajIZwrocKomunikaty()
        {
            // ArchiveDays is passed through unchanged, so if it was never set the provider gets
            // the int default of 0.
            var filled = _filledFormTemplateProvider.ArchiveFilledFormTemplates(ArchiveDays, _clientManager.SztucznyAdministrator());
            
            var logs = new KomunikatyLog();
            // When nothing was archived there are no groups, and an empty log is returned.
            var grouped = filled.GroupBy(x=>x.FormTemplateId); 
            foreach (var g in grouped)
            {
                // Example: archived items 5 and 9 of template 3 give one message that counts 2
                // items for template 3 and lists "5, 9".
                logs.Add(new Komunikat($"Zarchiwizowano {g.Count()} wypełnionych szablonów formularza o ID {g.First().FormTemplateId}: {string.Join(", ", g.Select(x=>x.Id).ToArray())})", KomunikatRodzaj.Informacja));
            }

            return logs;
        }

    }

}
