/*
 * Whole-document point rule that rounds a point total using the configured rounding kind and
 * number of decimal places.
 */
using EvroTec.Hurt.Core.RozszerzeniaKlas;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Enums;
using System.ComponentModel.DataAnnotations;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;

namespace EvroTec.Hurt.Core.BLL.RegulyPunktowe
{
    [FriendlyName(FriendlyNazwa = "Reguła zaokrąglająca punkty", FriendlyOpis = "Reguła zaokrąglająca punkty względem konfiguracji.")]
    public class RoundingPointsRule : RulesBasedOnAmountOfPoints
	{
        [GrupaAtttribute("Konfiguracja", 2, null)]
        [FriendlyName(FriendlyNazwa = "Rodzaj zaokrąglęnia", FriendlyOpis = "Dla zaokrąglenia w górę: 1.2 = 2, dla zaokrąglenia w dół: 1.8 = 1")]
        [WidoczneListaAdmin(UkryjNaListach: true)]
        public RodzajZaokraglania RoundType { get; set; }

        [GrupaAtttribute("Konfiguracja", 2, null)]
        [FriendlyName(FriendlyNazwa = "Precyzja", FriendlyOpis = "Do ilu miejsc zaokraglić wartosc punktów.")]
        [WidoczneListaAdmin(UkryjNaListach: true)]
        public int? Precision { get; set; }


        public override decimal ExecuteActionsOnDocumentPoints(HistoriaDokumentu dokument, decimal amoutOfPoints)
        {
            // An empty Precision means rounding to whole points. Per the RoundType description, at
            // precision 0 rounding up turns 1.2 into 2 and rounding down turns 1.8 into 1.
            return amoutOfPoints.EvrotecRound(Precision ?? 0,  RoundType);
        }
    }
}
