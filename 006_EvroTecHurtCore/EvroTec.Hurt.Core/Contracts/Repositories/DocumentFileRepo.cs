/*
 * Declares reads of DocumentFileApi records, optionally filtered and optionally ordered newest
 * first by date (orderByDateDescending defaults to false). It also declares a write that links a
 * document id to a file Guid.
 */
using EvroTec.Hurt.Api.SdkModel.DocumentFile;
using EvroTec.Hurt.Core.Contracts.Filters;
using System;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IDocumentFileRepo
    {
        DocumentFileApi[] Get(Action<IFilterDocumentFileDb> filter = null, bool orderByDateDescending = false);

        void AddDocumentFileInfo(long documentId, Guid documentFileGuid);
    }
}
