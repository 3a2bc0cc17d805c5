/*
 * Declares reads of document product lines: one by id with an include option, a string map per
 * document, the admin table with a total row count, and a filtered array.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.IncludeOptions.Document;
using EvroTec.Hurt.Model.AdminBeta.Documents.DocumentProduct;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IDocumentHistoryProductRepo
    {
        /// <summary>
        /// includeOption has no default here, unlike in the admin table read.
        /// </summary>
        DocumentProductDto GetDocumentProduct(long id, DocumentProductIncludeOption includeOption);
        /// <summary>
        /// Returns string keys and values for one document id; includeServices is a required bool.
        /// </summary>
        Dictionary<string, string> GetDictionary(long documentId, bool includeServices);

        AdminBetaDocumentProductTableModel[] GetFilteredAndOrderedDocumentProductAdminTable(Action<IFilterDocumentProductDb> filterAction, AdminBetaObjectTable<AdminBetaDocumentProductTableModel> tableModel, out int allRowsCount, DocumentProductIncludeOption orderProductIncludeOption = null);
        
        /// <summary>
        /// filterAction is required here, with no default.
        /// </summary>
        DocumentProductDto[] GetFilteredDocumentProducts(Action<IFilterDocumentProductDb> filterAction);
    }
}
