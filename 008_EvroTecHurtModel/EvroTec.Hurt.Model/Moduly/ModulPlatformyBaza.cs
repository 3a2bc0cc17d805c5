/*
 * Abstract base for platform modules. It holds identity, the active flag, ordering, a Cron string
 * and the start and end times of the last run, and leaves the actual work to
 * WykonajIZwrocKomunikaty.
 */
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;
using System;

namespace EvroTec.Hurt.Model.Moduly
{
    public abstract class ModulPlatformyBaza : IWalidacjaKonfiguracji
    {
        public int Id { get; set; }

        public int? IdSystemowy { get; set; }

        public Type TypModulu { get; set; }

        public bool Aktywny { get; set; }

        public int KolejnoscModulu { get; set; }

        public string Komentarz { get; set; }

        public DateTime DataOstatniegoUruchomieniaStart { get; set; }

        public DateTime DataOstatniegoUruchomieniaKoniec { get; set; }

        public string Cron { get; set; }

        public DateTime? DataOstatniejModyfikacji { get; set; }

        public string PowodWylaczeniaAutomatycznego { get; set; }

        /// <summary>
        /// Subclasses do their work here and return the collected messages as a KomunikatyLog.
        /// </summary>
        public abstract KomunikatyLog WykonajIZwrocKomunikaty();

        /// <summary>
        /// It has no checks unless a subclass overrides it.
        /// </summary>
        public virtual void PoprawnaKonfiguracja()
        {

        }
    }
}
