using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas.Admin
{
    /// <summary>
    /// Rozszerzenia plików (z kropką, np. ".pdf"), które można przesłać dla danego typu uploadu
    /// </summary>
    public class AllowedFilesAttribute : Attribute
    {
        public AllowedFilesAttribute(params string[] extensions)
        {
            Extensions = extensions;
        }

        public string[] Extensions { get; }
    }
}
