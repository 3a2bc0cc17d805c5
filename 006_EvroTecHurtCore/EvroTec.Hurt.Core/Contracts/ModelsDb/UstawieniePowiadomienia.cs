/*
 * Stores a settings record whose string Id the DataAnnotations [Key] attribute marks as the key.
 * It pairs a *Wysylac flag with a *Bcc string for each of Klient, Opiekun, Przedstawiciel and
 * DrugiOpiekun, and adds a consent flag and a free-form ParametryDynamiczne string.
 */
using System.ComponentModel.DataAnnotations;

namespace EvroTec.Hurt.Core.Contracts.ModelsDb
{
    public class UstawieniePowiadomienia
    {
        [Key]
        public string Id { get; set; }
        public bool ZgodaNaZmianyPrzezKlienta { get; set; }
        public bool KlientWysylac { get; set; }
        public string KlientBcc { get; set; }
        public bool OpiekunWysylac { get; set; }
        public string OpiekunBcc { get; set; }
        public bool PrzedstawicielWysylac { get; set; }
        public string PrzedstawicielBcc { get; set; }
        public bool DrugiOpiekunWysylac { get; set; }
        public string DrugiOpiekunBcc { get; set; }
        public string ParametryDynamiczne { get; set; }
    }
}
