using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas
{
    /// <summary>
    /// Link do dokumentacji opisującej pole
    /// </summary>
    public class LinkDokumentacjiAttribute : Attribute
    {
        public string Link { get; set; }

        public LinkDokumentacjiAttribute(string link)
        {
            Link = link;
        }
    }
}
