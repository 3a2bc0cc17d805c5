/*
 * Declares attribute storage: reading per language, adding one attribute or many, deleting and
 * updating in bulk, finding unused attribute ids, and producing filtered and ordered admin table
 * rows.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Attribute;
using EvroTec.Hurt.Model.Contracts.DTOs.Attribute;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IAttributeRepo
    {
        AttributeDto[] GetAttributes(int languageId);
        void Add(AttributeDto attribute);
        void Add(AttributeDto[] attributes);
        void Delete(int[] attributeIds);
        void UpdateAttributes(AttributeDto[] attributes, int languageId);
        int[] GetUnusedAttributeIds();
        /// <summary>
        /// filterAction is a callback given an IFilterAttributeDb, and allRowsCount comes back
        /// through an out parameter.
        /// </summary>
        AdminBetaAttributeTableModel[] GetFilteredAndOrderedAttributeAdminTable(Action<IFilterAttributeDb> filterAction, AdminBetaObjectTable<AdminBetaAttributeTableModel> tableModel, AdminBetaAttributeTableFilter tableFilterModel, int languageId, out int allRowsCount);
    }
}
