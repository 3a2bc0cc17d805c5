using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Site
{
    /// <summary>
    /// Model witryny do tabeli obiektów
    /// </summary>
    [FriendlyName("Witryny")]
    public class AdminBetaSiteTableModel : AdminBetaObjectTableModelWithActions
    {
        /// <summary>
        /// Id
        /// </summary>
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(Id))]
        public int Id { get; set; }

        /// <summary>
        /// Nazwa
        /// </summary>
        [FriendlyName("Nazwa")]
        [AdminObjectTableColumn(CanOrder = true, InlineEditPropertyName = nameof(Name), FilterPropertyName = nameof(Name))]
        public string Name { get; set; }

        /// <summary>
        /// Tablica domen okreslających wersję językową
        /// </summary>
        [FriendlyName("Domeny")]
        [AdminObjectTableColumn(CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.ArraySubtable, FilterPropertyName = nameof(AdminBetaSiteTableFilter.Domain))]
        public string[] Domains { get; set; }
        
        /// <summary>
        /// Nazwa domyślnego języka
        /// </summary>
        [FriendlyName("Domyślny język")]
        [AdminObjectTableColumn]
        public string LanguageName { get; set; }
        
        /// <summary>
        /// Id domyślnego języka
        /// </summary>
        public int? LanguageId { get; set; }
    }

   

}
