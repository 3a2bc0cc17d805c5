using System;
using System.Collections.Generic;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Managers
{
    /// <summary>
    /// Konta klientów platformy.
    /// </summary>
    public class ClientManager : IClientManager
    {
        /// <summary>
        /// Konto, w imieniu którego działa sama platforma (zadania, skrypty): aktywne, o Id 0, niezapisane w tabeli Klient.
        /// </summary>
        public IKlient SztucznyAdministrator()
        {
            return new Klient { Id = 0, Aktywny = true, Role = new HashSet<RoleType>() };
        }

        #region Niewołane przez zadania tego wydania

        Klient IClientManager.Pobierz(long id, IKlient zadajacy) => throw new NotSupportedException();
        Klient IClientManager.KlientNiezalogowany(int? jezykId) => throw new NotSupportedException();

        #endregion
    }
}
