/*
 * Abstract condition base with the same fields as WarunekRegulyKoszykaBaza except OpisWarunku and
 * NazwaWarunku, linked to its rule by RegulaId.
 */
using System;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Model.Moduly
{
    public abstract class WarunekRegulyPunktowejBaza : IWalidacjaKonfiguracji
    {
        public int Id { get; set; }
        public int RegulaId { get; set; }
        public Type TypWarunku { get; set; }
        public bool Aktywny { get; set; }
        public int KolejnoscWarunku { get; set; }
        public string PowodWylaczeniaAutomatycznego { get; set; }
        public DateTime? DataOstatniejModyfikacji { get; set; }
        public bool WarunekMaDzialacOdwrotnie { get; set; }
        public string Komentarz { get; set; }

        /// <summary>
        /// Does nothing unless a subclass overrides it.
        /// </summary>
        public virtual void PoprawnaKonfiguracja()
        {
        }
    }
}
