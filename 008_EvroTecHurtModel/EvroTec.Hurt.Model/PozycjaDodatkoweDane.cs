/*
 * Holds an integer ID with one extra text field, Opis2, and has no behaviour beyond its property
 * setters.
 */
using ServiceStack.DesignPatterns.Model;

namespace EvroTec.Hurt.Model
{
    public class PozycjaDodatkoweDane
    {
        public int ID { get; set; }
        public string Opis2 { get; set; }

        public PozycjaDodatkoweDane()
        {
        }
    }
}
