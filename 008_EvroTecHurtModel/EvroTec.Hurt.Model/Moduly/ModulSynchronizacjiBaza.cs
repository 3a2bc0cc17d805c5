/*
 * Abstract base for synchronization modules that only carries shared state: identity, the active
 * flag, ordering, a name, start and end times of the last run, and an ILog logger assigned from
 * outside.
 */
using log4net;
using EvroTec.Hurt.Api.SdkModel.Sync.Config;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Sync;
using System;

namespace EvroTec.Hurt.Model.Moduly
{
    public abstract class ModulSynchronizacjiBaza : IWalidacjaKonfiguracji
    {
        public int Id { get; set; }

        public Type TypModulu { get; set; }

        public bool Aktywny { get; set; }

        public int KolejnoscModulu { get; set; }

        public string Komentarz { get; set; }

        /// <summary>
        /// It has no checks by default; subclasses override it to validate their own settings.
        /// </summary>
        public virtual void PoprawnaKonfiguracja()
        {
        }

        public string PowodWylaczeniaAutomatycznego { get; set; }

        public DateTime DataOstatniegoUruchomieniaStart { get; set; }

        public DateTime DataOstatniegoUruchomieniaKoniec { get; set; }

        public string NazwaModulu { get; set; }

        /// <summary>
        /// Nothing here creates the logger, so it stays null until a caller assigns it.
        /// </summary>
        public ILog Log { get; set; }

        /// <summary>
        /// ApiWywolanie and Ustawienia are marked Obsolete, so any code that reads or sets them
        /// gets an obsolete warning at build time.
        /// </summary>
        [Obsolete]
        public IAPIWywolania ApiWywolanie { get; set; }

        [Obsolete]
        public ConfigSyncBase Ustawienia { get; set; }
    }
}
