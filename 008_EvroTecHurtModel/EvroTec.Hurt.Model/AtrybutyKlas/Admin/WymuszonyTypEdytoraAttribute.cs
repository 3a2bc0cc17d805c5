using System;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.AtrybutyKlas.Admin
{
    /// <summary>
    /// Edytor, którym pole ma być edytowane w adminie, zamiast edytora wynikającego z typu pola
    /// </summary>
    public class WymuszonyTypEdytoraAttribute : Attribute
    {
        public TypEdytora TypEdytora { get; set; }

        public WymuszonyTypEdytoraAttribute(TypEdytora typEdytora)
        {
            TypEdytora = typEdytora;
        }
    }
}
