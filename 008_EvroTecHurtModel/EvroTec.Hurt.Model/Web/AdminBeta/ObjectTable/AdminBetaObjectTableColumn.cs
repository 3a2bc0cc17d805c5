using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable
{
    public class AdminBetaObjectTableColumn
    {
        /// <summary> Property's name that will be displayed in a column with the same index </summary>
        public string PropertyName { get; set; }

        /// <summary> This name will be displayed in the HTML's table header </summary>
        public string FriendlyName { get; set; }

        /// <summary> Description of the property. </summary>
        public string FriendlyDescription { get; set; }

        public bool Orderable { get; set; }

        public string InlineEditPropertyName { get; set; }

        /// <summary>
        /// Null when the column does not define a special editor.
        /// </summary>
        public AdminBetaObjectTableCellDisplayEditor? EditorType { get; set; }

        public bool IsVisibleByDefault { get; set; }

        /// <summary> Determines if a column displaying a property could NOT be hidden </summary>
        public bool IsRequired { get; set; }

        /// <summary> Used in filter control HTML markup as attribute. </summary>
        public string FilterPropertyName { get; set; }

        public bool Filterable { get; set; }
    }
}
