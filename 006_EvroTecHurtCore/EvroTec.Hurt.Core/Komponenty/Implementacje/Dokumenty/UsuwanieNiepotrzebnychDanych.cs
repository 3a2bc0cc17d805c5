/*
 * Reconciles a folder of PDFs with a GUID-to-document-id map. It deletes every top-level .pdf
 * whose name is not a GUID or is not a key in the map, and returns the ids that have no matching
 * file.
 */
using EvroTec.Hurt.Core.Komponenty.Interfejsy.Dokumenty;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EvroTec.Hurt.Core.Komponenty.Implementacje.Dokumenty
{
    public class UsuwanieNiepotrzebnychDanych : IUsuwanieNiepotrzebnychDanych
    {
        public long[] GetDocumentIDWithoutPDFFileOnDisk(Dictionary<Guid, long> GuidPDFVSDocumentId, string directoryPDFFiles)
        {
            List<long> result = new List<long>(GuidPDFVSDocumentId.Count);
            var pDFFiles = Directory.GetFiles(directoryPDFFiles, "*.pdf", SearchOption.TopDirectoryOnly);
            foreach (var item in pDFFiles)
            {
                if ((Guid.TryParse(Path.GetFileNameWithoutExtension(item), out var guid) == false) ||
                    GuidPDFVSDocumentId.TryGetValue(guid, out var dokumentID) == false)
                {
                    File.Delete(item);
                    continue;
                }
                result.Add(dokumentID);
            }
            // Example: map {A→1, B→2, C→2}, files A.pdf and X.pdf. X.pdf is deleted and result
            // holds 1, so Except yields the distinct ids {2}.
            return GuidPDFVSDocumentId.Values.Except(result).ToArray();
        }
    }
}
