using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas.Admin
{
    /// <summary>
    /// Filtr ustawiany przez system, a nie przez użytkownika
    /// </summary>
    public class StaticFilterAttribute : Attribute
    {
    }
}
