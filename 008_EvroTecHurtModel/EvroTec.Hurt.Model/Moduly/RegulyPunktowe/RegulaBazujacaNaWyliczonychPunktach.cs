/*
 * Abstract point rule whose subclasses take a DocumentDto and an already computed decimal amount
 * and return a decimal.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Document;

namespace EvroTec.Hurt.Model.Moduly.RegulyPunktowe
{
    public abstract class RegulaBazujacaNaWyliczonychPunktach : RegulaPunktowaBaza
    {
        public abstract decimal WykonajAkcjeNaPunktach(DocumentDto dokument, decimal amoutOfPoints);
    }
}
