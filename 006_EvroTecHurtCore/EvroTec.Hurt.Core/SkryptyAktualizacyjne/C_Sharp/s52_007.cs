/*
 * Migrates the stored fallback values of filled form template fields from an old single-JSON
 * format to one record per selected item, then asks a provider to fill in fallback values that are
 * missing. The conversion loads the old-format rows and builds replacement DTOs for each field
 * type. It creates all of them in one call and only afterwards deletes the originals by the Ids it
 * captured at the start. The generation step runs second, so it sees the already converted rows.
 * Both providers are resolved once, when the script object is constructed.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Providers.Form;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field;
using EvroTec.Hurt.Model.Contracts.DTOs.Form;
using EvroTec.Hurt.Model48.Dependency;
using EvroTec.Hurt.Model.Extensions;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    /// <summary>
    /// Update script run through ISkryptAktualizujacy.Uruchom; it holds no state between runs apart
    /// from the two resolved providers.
    /// </summary>
    public class s52_007: ISkryptAktualizujacy
    {
        /// <summary>
        /// Writes the converted rows (create and delete by Id).
        /// </summary>
        private readonly IFilledFormTemplateFieldProvider _filledFormTemplateFieldProvider = Resolver.Resolve<IFilledFormTemplateFieldProvider>();
        /// <summary>
        /// Supplies the rows still in the old format and performs the missing-value generation.
        /// </summary>
        private readonly IFormCsharpUpdateScriptsProvider _formCsharpUpdateScriptsProvider = Resolver.Resolve<IFormCsharpUpdateScriptsProvider>();
        /// <summary>
        /// The dbContext argument is not used; all database work goes through the two providers.
        /// Conversion must come first so that generation does not act on rows that are about to be
        /// replaced.
        /// </summary>
        public void Uruchom(IQueryWrapper dbContext)
        {
            ConvertOldFallbackValueToNewFormat();
            GenerateMissingFallbackValuesForExistingFields();
        }

        private void ConvertOldFallbackValueToNewFormat()
        {
            // Returns early on an empty result, so neither the create call nor the delete call
            // runs with empty arrays.
            var filledFormTemplateFieldsToUpdate = _formCsharpUpdateScriptsProvider.GetFilledFormTemplateFieldsWithOldFallbackValueFormat();
            if (!filledFormTemplateFieldsToUpdate.Any())
            {
                return;
            }

            // The Ids are copied here, before the loop below sets each Id to 0. Taken after the
            // loop, every id to delete would be 0.
            var filledFormTemplateFieldIdsToDelete = filledFormTemplateFieldsToUpdate.Select(x => x.Id).ToArray();
            var filledFormTemplateFieldsToCreate = new List<FilledFormTemplateFieldDto>();

            foreach (var filledFormTemplateFieldToUpdate in filledFormTemplateFieldsToUpdate)
            {
                // The same DTO object may be sent back to create, either unchanged or as the
                // source for per-item DTOs. Clearing Id keeps it from carrying the key of the row
                // that is about to be deleted.
                filledFormTemplateFieldToUpdate.Id = 0;

                switch (filledFormTemplateFieldToUpdate.FormTemplateField.FieldType)
                {
                    // GridSelect and any type not listed below are re-created as one row with the
                    // same fallback value. Only the Id is reset for them.
                    case Model.Enums.TypPolaFormularza.GridSelect:
                        filledFormTemplateFieldsToCreate.Add(filledFormTemplateFieldToUpdate);
                        continue;
                    case Model.Enums.TypPolaFormularza.Files:
                        // These four types fan out into zero or more rows. A field whose old value
                        // yields nothing contributes no new rows, yet its Id is still in the
                        // delete list.
                        var createdFilledFormTemplateFilesFieldDtos = GenerateNewFallbackValueForFilesField(filledFormTemplateFieldToUpdate);
                        filledFormTemplateFieldsToCreate.AddRange(createdFilledFormTemplateFilesFieldDtos);
                        continue;
                    case Model.Enums.TypPolaFormularza.ProductSelectList:
                        var createdFilledFormTemplateProductSelectListFieldDtos = GenerateNewFallbackValueForProductSelectListField(filledFormTemplateFieldToUpdate);
                        filledFormTemplateFieldsToCreate.AddRange(createdFilledFormTemplateProductSelectListFieldDtos);
                        continue;
                    case Model.Enums.TypPolaFormularza.DocumentSelectList:
                        var createdFilledFormTemplateDocumentSelectListFieldDtos = GenerateNewFallbackValueForDocumentSelectListField(filledFormTemplateFieldToUpdate);
                        filledFormTemplateFieldsToCreate.AddRange(createdFilledFormTemplateDocumentSelectListFieldDtos);
                        continue;
                    case Model.Enums.TypPolaFormularza.DocumentItemsFromDocuments:
                        var createdFilledFormTemplateDocumentItemsFromDocumentsFieldDtos = GenerateNewFallbackValueForDocumentItemsFromDocumentsField(filledFormTemplateFieldToUpdate);
                        filledFormTemplateFieldsToCreate.AddRange(createdFilledFormTemplateDocumentItemsFromDocumentsFieldDtos);
                        continue;
                    default:
                        filledFormTemplateFieldsToCreate.Add(filledFormTemplateFieldToUpdate);
                        continue;
                }
            }
            
            // Creation happens before deletion. If create throws, the delete call is never reached
            // and the old rows stay. A JSON error in any field also aborts the script here before
            // anything is written, because all parsing happens inside the loop above.
            _filledFormTemplateFieldProvider.CreateFilledFormTemplateFields(filledFormTemplateFieldsToCreate.ToArray());
            _filledFormTemplateFieldProvider.DeleteFilledFormTemplateFields(filledFormTemplateFieldIdsToDelete);
        }

        /// <summary>
        /// The old value is a JSON array of strings, and each string becomes one DTO copied from
        /// the source field. For example, ["a.pdf","b.png"] gives two DTOs. Their fallback values
        /// are file objects whose RelativePath and FileName are both the string, with Size fixed at
        /// 1. A JSON null or an empty array gives an empty list.
        /// </summary>
        private List<FilledFormTemplateFilesFieldDto> GenerateNewFallbackValueForFilesField(FilledFormTemplateFieldDto fieldWithFallbackValueToUpdate)
        {
            var filledFormTemplateFilesFieldFiles = JsonConvert.DeserializeObject<string[]>(fieldWithFallbackValueToUpdate.FallbackValue);
            if (filledFormTemplateFilesFieldFiles == null || !filledFormTemplateFilesFieldFiles.Any())
            {
                return new List<FilledFormTemplateFilesFieldDto>();
            }

            var createdFilledFormTemplateFilesFieldDtos = new List<FilledFormTemplateFilesFieldDto>();

            foreach (var filledFormTemplateFilesFieldFile in filledFormTemplateFilesFieldFiles)
            {
                var createdFilledFormTemplateFilesFieldDto = new FilledFormTemplateFilesFieldDto(fieldWithFallbackValueToUpdate)
                {
                    FallbackValue = JsonConvert.SerializeObject(
                        new FilledFormTemplateFilesFieldFile
                        {
                            RelativePath = filledFormTemplateFilesFieldFile,
                            FileName = filledFormTemplateFilesFieldFile,
                            Size = 1
                        })
                };

                createdFilledFormTemplateFilesFieldDtos.Add(createdFilledFormTemplateFilesFieldDto);
            }

            return createdFilledFormTemplateFilesFieldDtos;
        }

        /// <summary>
        /// The old value is a JSON array of product ids. For example, [5,12] gives two DTOs:
        /// ProductId 5 with a fallback object whose Id is 5 and Name is "5", and the same for 12.
        /// The id's text stands in for the name because no product lookup is done here. A null or
        /// empty array yields no rows.
        /// </summary>
        private List<FilledFormTemplateProductSelectListFieldDto> GenerateNewFallbackValueForProductSelectListField(FilledFormTemplateFieldDto fieldWithFallbackValueToUpdate)
        {
            var filledFormTemplateProductSelectListFieldProductIds = JsonConvert.DeserializeObject<List<long>>(fieldWithFallbackValueToUpdate.FallbackValue);
            if (filledFormTemplateProductSelectListFieldProductIds == null || !filledFormTemplateProductSelectListFieldProductIds.Any())
            {
                return new List<FilledFormTemplateProductSelectListFieldDto>();
            }

            var createdFilledFormTemplateProductSelectListFieldDtos = new List<FilledFormTemplateProductSelectListFieldDto>();

            foreach (var filledFormTemplateProductSelectListFieldProductId in filledFormTemplateProductSelectListFieldProductIds)
            {
                var createdFilledFormTemplateProductSelectListFieldDto = new FilledFormTemplateProductSelectListFieldDto(fieldWithFallbackValueToUpdate)
                {
                    ProductId = filledFormTemplateProductSelectListFieldProductId,
                    FallbackValue = JsonConvert.SerializeObject(
                        new FilledFormTemplateProductSelectListProduct
                        {
                            Id = filledFormTemplateProductSelectListFieldProductId,
                            Name = filledFormTemplateProductSelectListFieldProductId.ToString()
                        })
                };

                createdFilledFormTemplateProductSelectListFieldDtos.Add(createdFilledFormTemplateProductSelectListFieldDto);
            }

            return createdFilledFormTemplateProductSelectListFieldDtos;
        }

        /// <summary>
        /// This works like the product case, but each document id sets DocumentId. The serialized
        /// document object gets only Name, which is the id as text, and all its other members keep
        /// their defaults.
        /// </summary>
        private List<FilledFormTemplateDocumentSelectListFieldDto> GenerateNewFallbackValueForDocumentSelectListField(FilledFormTemplateFieldDto fieldWithFallbackValueToUpdate)
        {
            var filledFormTemplateDocumentSelectListFieldDocumentIds = JsonConvert.DeserializeObject<List<long>>(fieldWithFallbackValueToUpdate.FallbackValue);
            if (filledFormTemplateDocumentSelectListFieldDocumentIds == null || !filledFormTemplateDocumentSelectListFieldDocumentIds.Any())
            {
                return new List<FilledFormTemplateDocumentSelectListFieldDto>();
            }

            var createdFilledFormTemplateDocumentSelectListFieldDtos = new List<FilledFormTemplateDocumentSelectListFieldDto>();

            foreach (var filledFormTemplateDocumentSelectListFieldDocumentId in filledFormTemplateDocumentSelectListFieldDocumentIds)
            {
                var createdFilledFormTemplateDocumentSelectListFieldDto = new FilledFormTemplateDocumentSelectListFieldDto(fieldWithFallbackValueToUpdate)
                {
                    DocumentId = filledFormTemplateDocumentSelectListFieldDocumentId,
                    FallbackValue = JsonConvert.SerializeObject(
                        new FilledFormTemplateDocumentSelectListDocument
                        {
                            Name = filledFormTemplateDocumentSelectListFieldDocumentId.ToString()
                        })
                };

                createdFilledFormTemplateDocumentSelectListFieldDtos.Add(createdFilledFormTemplateDocumentSelectListFieldDto);
            }

            return createdFilledFormTemplateDocumentSelectListFieldDtos;
        }

        /// <summary>
        /// The old value is a JSON array of documents, each with its selected items. The result has
        /// one DTO per item, not per document. For example, a document holding items 3 and 4 gives
        /// two DTOs. Each carries a copy of the document that lists only that item, along with the
        /// item's quantity, status and comments. Documents without selected items produce nothing.
        /// </summary>
        private List<FilledFormTemplateDocumentItemsFromDocumentsFieldDto> GenerateNewFallbackValueForDocumentItemsFromDocumentsField(FilledFormTemplateFieldDto fieldWithFallbackValueToUpdate)
        {
            var filledFormTemplateFieldDocuments = JsonConvert.DeserializeObject<List<FilledFormTemplateDocumentItemsFromDocumentFieldDocument>>(fieldWithFallbackValueToUpdate.FallbackValue);

            if (filledFormTemplateFieldDocuments is null || !filledFormTemplateFieldDocuments.Any())
            {
                return new List<FilledFormTemplateDocumentItemsFromDocumentsFieldDto>();
            }

            var createdFilledFormTemplateDocumentItemsFromDocumentsFieldDtos = new List<FilledFormTemplateDocumentItemsFromDocumentsFieldDto>();

            foreach (var filledFormTemplateFieldDocument in filledFormTemplateFieldDocuments)
            {
                // Skipping here keeps a document with a null item list from throwing in the inner
                // foreach.
                if (filledFormTemplateFieldDocument.SelectedDocumentItems is null || !filledFormTemplateFieldDocument.SelectedDocumentItems.Any())
                {
                    continue;
                }

                foreach (var filledFormTemplateFieldDocumentItem in filledFormTemplateFieldDocument.SelectedDocumentItems)
                {
                    // Each item works on its own clone, so the filter below narrows only the copy.
                    // The original document keeps all of its items for the next item's clone.
                    var documentWithOnlySingleDocumentItem = filledFormTemplateFieldDocument.ClonePojedynczyObiekt();

                    // Filtering is by item Id. If two items share an Id, both stay in each of
                    // their copies.
                    documentWithOnlySingleDocumentItem.SelectedDocumentItems = documentWithOnlySingleDocumentItem.SelectedDocumentItems
                        .Where(x => x.Id == filledFormTemplateFieldDocumentItem.Id)
                        .ToList();

                    // DocumentId and DocumentItemId come from the originals, not the clone. The
                    // quantity is ClientComplaintValue converted with ToDecimal.
                    var createdFilledFormTemplateDocumentItemsFromDocumentsFieldDto = new FilledFormTemplateDocumentItemsFromDocumentsFieldDto(fieldWithFallbackValueToUpdate)
                    {
                        DocumentId = filledFormTemplateFieldDocument.Id,
                        DocumentItemId = filledFormTemplateFieldDocumentItem.Id,
                        FallbackValue = JsonConvert.SerializeObject(documentWithOnlySingleDocumentItem),
                        DocumentItemQuantity = filledFormTemplateFieldDocumentItem.ClientComplaintValue.ToDecimal(),
                        DocumentItemFormStatusId = filledFormTemplateFieldDocumentItem.DocumentItemStatusId,
                        DocumentItemAuthorComment = filledFormTemplateFieldDocumentItem.ClientComplaintComment,
                        DocumentItemEmployeeComment = filledFormTemplateFieldDocumentItem.EmployeeComplaintComment
                    };

                    createdFilledFormTemplateDocumentItemsFromDocumentsFieldDtos.Add(createdFilledFormTemplateDocumentItemsFromDocumentsFieldDto);
                }
            }

            return createdFilledFormTemplateDocumentItemsFromDocumentsFieldDtos;
        }

        /// <summary>
        /// The whole step is delegated to the provider. It runs even when the conversion returned
        /// early because there were no old-format rows.
        /// </summary>
        private void GenerateMissingFallbackValuesForExistingFields()
        {
            _formCsharpUpdateScriptsProvider.GenerateMissingFallbackValuesForFilledFormTemplateFields();
        }
    }
}
