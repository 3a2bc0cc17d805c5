/*
 * Abstract point rule whose CalculatePoints takes a whole DocumentDto and a decimal
 * punktyPoprzednieReguly and returns a decimal.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Model.Moduly.RegulyPunktowe
{
    public abstract class RegulaPunktowaCalegoDokumentu : RegulaPunktowaBaza
    {
        public abstract decimal CalculatePoints(DocumentDto dokument, decimal punktyPoprzednieReguly);
    }
}
