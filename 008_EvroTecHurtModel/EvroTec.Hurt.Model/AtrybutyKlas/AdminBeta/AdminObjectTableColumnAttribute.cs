using System;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta
{
    /// <summary>
    /// Propertis pokazywany jako kolumna tabeli obiektów w AdminBeta
    /// </summary>
    public class AdminObjectTableColumnAttribute : Attribute
    {
        /// <summary> Czy po kolumnie można sortować </summary>
        public bool CanOrder { get; set; }

        /// <summary> Nazwa propertisa filtra, którym filtrowana jest kolumna </summary>
        public string FilterPropertyName { get; set; }

        /// <summary> Nazwa propertisa edytowanego bezpośrednio w komórce tabeli </summary>
        public string InlineEditPropertyName { get; set; }

        public AdminBetaObjectTableCellDisplayEditor CellDisplayEditorType { get; set; }

        public bool IsVisibleByDefault { get; set; } = true;

        /// <summary> Kolumny nie można ukryć </summary>
        public bool IsRequired { get; set; }

        public AdminBetaObjectTableSortDirection DefaultSortDirection { get; set; }
    }
}
