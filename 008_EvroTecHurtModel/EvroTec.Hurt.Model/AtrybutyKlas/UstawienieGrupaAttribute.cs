/*
 * Attribute marking a setting with the GrupaUstawien group it belongs to.
 */
using System;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.AtrybutyKlas
{
    /// <summary>
    /// Grupa, do której należy ustawienie
    /// </summary>
    public class UstawienieGrupaAttribute : Attribute
    {
        public GrupaUstawien Grupa { get; set; }

        /// <summary>
        /// The group is required when the attribute is applied.
        /// </summary>
        public UstawienieGrupaAttribute(GrupaUstawien grupa)
        {
            Grupa = grupa;
        }
    }
}
