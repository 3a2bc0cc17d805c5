/*
 * Narrows document file queries by a date threshold and one document type.
 */
using EvroTec.Hurt.Model.Enums;
using System;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterDocumentFileDb
    {
        IFilterDocumentFileDb OnlyNewerThan(DateTime date);

        IFilterDocumentFileDb OnlyInType(RodzajDokumentu documentType);
    }
}
