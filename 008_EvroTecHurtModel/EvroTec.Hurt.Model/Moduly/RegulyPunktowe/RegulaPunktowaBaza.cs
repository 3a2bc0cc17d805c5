/*
 * Shared state for every point rule subclass: an Id, the rule's Type, ordering, flags, a nullable
 * modification time and a comment, plus the IWalidacjaKonfiguracji check.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Model.Moduly.RegulyPunktowe
{
    public abstract class RegulaPunktowaBaza : IWalidacjaKonfiguracji
    {
        public int Id { get; set; }
        public Type TypReguly { get; set; }
        public bool Aktywny { get; set; }
        public int KolejnoscReguly { get; set; }
        public string PowodWylaczeniaAutomatycznego { get; set; }
        public DateTime? DataOstatniejModyfikacji { get; set; }
        public bool PrzetwarzacNastepneRegulyDlaDokumentu { get; set; }
        public string Komentarz { get; set; }

        /// <summary>
        /// Empty by default, so a subclass without an override passes this call with no effect;
        /// subclasses may override it with their own checks.
        /// </summary>
        public virtual void PoprawnaKonfiguracja()
        {
        }
    }
}
