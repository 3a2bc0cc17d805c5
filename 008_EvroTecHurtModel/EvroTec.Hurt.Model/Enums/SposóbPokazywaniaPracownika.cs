/*
 * Employee display style: Pełny (1) or Skrócony (2).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    public enum SposóbPokazywaniaPracownika
    {
        Pełny = 1,
        Skrócony = 2,
    }
}
