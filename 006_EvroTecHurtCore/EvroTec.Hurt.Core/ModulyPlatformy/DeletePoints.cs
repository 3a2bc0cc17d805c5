/*
 * Deletes point entries older than a cutoff date. The cutoff is either the explicit start-date
 * setting or today's date moved back by the configured number of months. The delete runs inside a
 * named lock. Its outcome, success or failure, is returned as log messages rather than thrown.
 */
using System;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.Contracts.Providers.Point;
using EvroTec.Hurt.Helpers;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Core.ModulyPlatformy
{
    [FriendlyName("Usunń punkty", FriendlyOpis =
        "Usuwa punkty względem ustawienia. W przypadku wpisania obu wartości ustawienie 'data od której mają być punkty usuwane' jest ważniejsze.")]
    public class DeletePoints : ModulPlatformy
    {
        private readonly IPointEntryProvider _pointEntryProvider;

        public DeletePoints(IPointEntryProvider pointEntryProvider)
        {
            _pointEntryProvider = pointEntryProvider;
        }


        [FriendlyName("Data od której mają być punkty usuwane")]
        [WidoczneListaAdmin(true, true, true, false, true)]
        [Niewymagane]
        public DateTime? PointsRemovalStartDate { get; set; }

        [FriendlyName("ilość miesięcy po których kasować punkty od daty dzisiejszej",
             "wpisanie 12 kasuje punkty starsze niż 12 miesiecy")]
        [WidoczneListaAdmin(true, true, true, false, true)]
        [Niewymagane]
        public int? MonthsUntilPointsRemoval { get; set; }

        public override KomunikatyLog WykonajIZwrocKomunikaty()
        {
            KomunikatyLog komunikaty = new KomunikatyLog();

            // With neither setting there is no cutoff, so nothing is deleted and only a danger
            // message comes back. When both are set, the explicit date wins and the months value
            // is ignored. For example, 12 months and no date gives today's date at midnight minus
            // 12 months.
            if (!PointsRemovalStartDate.HasValue && !MonthsUntilPointsRemoval.HasValue)
            {
                komunikaty.Danger("Brak ustawienia daty od której usuwać punkty.");
                return komunikaty;
            }

            //domyslnie idziemy po dataie :)
            DateTime removePointsBeforeDate = PointsRemovalStartDate ?? DateTime.Now.Date.AddMonths(MonthsUntilPointsRemoval.Value * -1);

            // The lock is keyed by the class name, and its body is the only place the provider is
            // called.
            NamedLocker<string> locker = new NamedLocker<string>(1500);

            locker.RunWithLock(nameof(DeletePoints), () =>
            {
                try
                {
                    // Entries older than the computed cutoff are removed by the provider in a
                    // single call.
                    _pointEntryProvider.Delete(removePointsBeforeDate);
                    komunikaty.Success($"Udało się usunąć wpisy punktowe starsze niż: {removePointsBeforeDate}");
                }
                catch (Exception)
                {
                    // Every exception from the delete is caught here and turned into a danger
                    // message, so the caller never sees it thrown.
                    komunikaty.Danger(
                        $"Bład podczas usuwania wpisów punktowych starszych niż: {removePointsBeforeDate}");
                }
            });

            return komunikaty;
        }
    }
}
