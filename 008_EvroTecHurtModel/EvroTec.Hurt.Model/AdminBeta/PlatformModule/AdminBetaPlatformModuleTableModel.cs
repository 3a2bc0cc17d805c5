/*
 * Defines the filter and row types for an admin table of platform modules. The filter offers three
 * optional criteria, Id, IsActive and Description, and each is linked by nameof from the row
 * column it filters. The other row columns have no filter link. ModuleType and CanBeRun carry no
 * attributes at all.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Model.AdminBeta.PlatformModule
{
    [FriendlyName("Moduły platformy")]
    public class AdminBetaPlatformModuleTableFilter : AdminBetaObjectTableFilter
    {
        [FriendlyName("Id")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? Id { get; set; }

        /// <summary>
        /// IsActive is a nullable bool, which gives it an unset state besides true and false. It is
        /// bound to the row's Active column rather than to a property of the same name.
        /// </summary>
        [FriendlyName("Aktywny")]
        [WymuszonyTypEdytora(EvroTec.Hurt.Model.Enums.TypEdytora.PoleBool)]
        public bool? IsActive { get; set; }

        [FriendlyName("Opis")]
        [WymuszonyTypEdytora(TypEdytora.CzystyTekst)]
        public string Description { get; set; }
    }

    [FriendlyName("Moduły platformy")]
    public class AdminBetaPlatformModuleTableModel : AdminBetaObjectTableModelWithActions
    {
        [FriendlyName("Id")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = nameof(AdminBetaPlatformModuleTableFilter.Id))]
        public int Id { get; set; }

        /// <summary>
        /// ModuleOrder can be ordered but has no FilterPropertyName, so the filter offers no
        /// criterion for it.
        /// </summary>
        [FriendlyName("Kolejność")]
        [AdminObjectTableColumn(CanOrder = true)]
        public int ModuleOrder { get; set; }

        [FriendlyName("Aktywny")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaPlatformModuleTableFilter.IsActive), CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool Active { get; set; }

        [FriendlyName("Moduł")]
        [AdminObjectTableColumn]
        public string ModuleDescription { get; set; }

        /// <summary>
        /// ModuleType holds a System.Type and has no column attribute, so it is not declared as a
        /// table column.
        /// </summary>
        public Type ModuleType { get; set; }

        [FriendlyName("Opis")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaPlatformModuleTableFilter.Description))]
        public string Description { get; set; }

        /// <summary>
        /// LastRun, TimeInSecondsFromLastTimeRun and LastModificationDate are strings rather than
        /// date or number types, and all three are hidden by default.
        /// </summary>
        [FriendlyName("Ostatnie uruchomienie")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false)]
        public string LastRun { get; set; }

        [FriendlyName("Czas trwania")]
        [AdminObjectTableColumn(IsVisibleByDefault = false)]
        public string TimeInSecondsFromLastTimeRun { get; set; }

        [FriendlyName("Powód wyłączenia automatycznego")]
        [AdminObjectTableColumn(IsVisibleByDefault = false)]
        public string AutomaticallyEndReason { get; set; }

        [FriendlyName("Data ostatniej modyfikacji")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false)]
        public string LastModificationDate { get; set; }

        /// <summary>
        /// CanBeRun, like ModuleType, carries no FriendlyName or column attribute.
        /// </summary>
        public bool CanBeRun { get; set; }
    }
}
