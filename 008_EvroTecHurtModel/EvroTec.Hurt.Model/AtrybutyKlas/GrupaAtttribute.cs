using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas
{
    /// <summary>
    /// Grupa (i podgrupa) edytora, w której pokazywane jest pole, oraz jego kolejność w grupie
    /// </summary>
    public class GrupaAtttribute : Attribute
    {
        public string Grupa { get; set; }

        public int KolejnoscWGrupie { get; set; }

        public string PodGrupa { get; set; }

        public GrupaAtttribute(string Grupa, int KolejnoscWGrupie, string PodGrupa = null)
        {
            this.Grupa = Grupa;
            this.KolejnoscWGrupie = KolejnoscWGrupie;
            this.PodGrupa = PodGrupa;
        }
    }
}
