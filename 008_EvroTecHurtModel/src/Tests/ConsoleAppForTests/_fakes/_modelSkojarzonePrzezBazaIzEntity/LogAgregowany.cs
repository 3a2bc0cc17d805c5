/*
 * Describes one aggregated log row, holding message, level, count, URLs and last occurrence;
 * [Alias] maps the class to vLogiAgregowane instead of its own name.
 */
using ServiceStack.DataAnnotations;
using System;

namespace EvroTec.Hurt.Model
{
    [Alias("vLogiAgregowane")]
    public class LogAgregowany
    {
        public string Opis { get; set; }
        public string Wiadomosc { get; set; }
        public string Poziom { get; set; }
        public int Ilosc { get; set; }
        public string[] AdresyUrl { get; set; }
        public DateTime OstatnieWystapienie { get; set; }
    }
}
