using System;

namespace EvroTec.Hurt.Model.Interfaces
{
    /// <summary>
    /// Atrybut sygnalizujący użycie opisów z centralnego schowka
    /// </summary>
    public class UzyjCentralnegoMagazynuOpisow : Attribute
    {
    }
}
