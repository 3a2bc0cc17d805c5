using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Komponenty.Interfejsy.Dokumenty
{
    /// <summary>
    /// Usuwanie plików PDF dokumentów, których nie ma już w bazie
    /// </summary>
    public interface IUsuwanieNiepotrzebnychDanych
    {
        long[] GetDocumentIDWithoutPDFFileOnDisk(Dictionary<Guid, long> GuidPDFVSDocumentId, string directoryPDFFiles);
    }
}
