/*
 * Describes a unit of measure with per-client visibility and rounds quantities converted into it.
 * A new unit starts active, integer-only and rounded to two decimal places.
 */
using ServiceStack.DesignPatterns.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Visibility;
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs
{
    public class UnitDto :
        IObiektWidocznyDlaOkreslonychKlientow, 
        IObjectVisibleForClientsVisibilityId
    {
        public long Id { get; set; }
        public string Nazwa { get; set; }
        public bool Aktywna { get; set; }
        public bool Calkowitoliczowa { get; set; }
        public int Zaokraglenie { get; set; }
        public long? WidocznoscId { get; set; }
        public VisibilityDto Widocznosc { get; set; }

        public UnitDto()
        {
            Aktywna = true;
            Zaokraglenie = 2;
            Calkowitoliczowa = true;
        }

        public decimal Zaokraglij(decimal ilosc, decimal przelicznik)
        {
            // Multiplies first, then rounds with Math.Round's default to-even mode: 2.5 * 1.05 =
            // 2.625 rounds to 2.62 at two places. Zaokraglenie outside 0 to 28 throws.
            return Math.Round(ilosc * przelicznik, Zaokraglenie);
        }
    }
}
