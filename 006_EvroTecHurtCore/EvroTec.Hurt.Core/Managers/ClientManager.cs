using System;
using System.Collections.Generic;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Managers
{
    /// <summary>
    /// Konta klientów platformy.
    /// </summary>
    public class ClientManager : IClientManager
    {
        private readonly IDaneDostep daneDostep;

        public ClientManager(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary>
        /// Konto, w imieniu którego działa sama platforma (zadania, skrypty): aktywne, o Id 0, niezapisane w tabeli Klient.
        /// </summary>
        public IKlient SztucznyAdministrator()
        {
            return new Klient { Id = 0, Aktywny = true, Role = new HashSet<RoleType>() };
        }

        /// <summary> Klient o podanym Id (wiersz tabeli Klient); null, gdy go nie ma. </summary>
        public Klient Pobierz(long id, IKlient zadajacy = null)
        {
            return daneDostep.PobierzPojedynczy<Klient>(id, zadajacy);
        }

        #region Niewołane przez zadania tego wydania

        Klient IClientManager.KlientNiezalogowany(int? jezykId) => throw new NotSupportedException();

        #endregion
    }
}
