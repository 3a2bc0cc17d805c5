/*
 * Converts stored form data to a newer format. Uruchom runs the steps in a fixed order. It first
 * rewrites the serialized parameters of select-list, document select-list, document-items and
 * product select-list template fields, and writes each group back in one batch per method. It then
 * converts filled-form field values and renames the column properties of filled-form data table
 * page controls. Last, it asks the provider to delete empty filled fields. Each filled-field
 * converter creates replacement rows before deleting the original row; if that fails, it saves the
 * old data as a FallbackValue row instead. The providers, resolved per instance through Resolver,
 * are the only shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Providers.Document;
using EvroTec.Hurt.Core.Contracts.Providers.Form;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field;
using EvroTec.Hurt.Model.AdminBeta.Form.Template.Field;
using EvroTec.Hurt.Model.Api;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Contracts.DTOs.Form;
using EvroTec.Hurt.Model.Contracts.DTOs.Form.FormTemplateField;
using EvroTec.Hurt.Model.Contracts.DTOs.PageContent;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model48.Dependency;
using ServiceStack.Text.Jsv;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp {
    public partial class s52_006 : ISkryptAktualizujacy {
        /// <summary>
        /// Each provider is resolved through the Resolver service locator when the script object is
        /// constructed, not when Uruchom runs.
        /// </summary>
        private readonly IFormCsharpUpdateScriptsProvider _formCsharpUpdateScriptsProvider =
            Resolver.Resolve<IFormCsharpUpdateScriptsProvider>();

        private readonly IFilledFormTemplateFieldProvider _filledFormTemplateFieldProvider =
            Resolver.Resolve<IFilledFormTemplateFieldProvider>();

        private readonly IFormTemplateFieldProvider _formTemplateFieldProvider =
            Resolver.Resolve<IFormTemplateFieldProvider>();

        private readonly IDocumentHistoryProvider _documentHistoryProvider =
            Resolver.Resolve<IDocumentHistoryProvider>();

        private readonly IFileProvider _fileProvider = Resolver.Resolve<IFileProvider>();
        private readonly IPageContentProvider _pageContentProvider = Resolver.Resolve<IPageContentProvider>();

        /// <summary>
        /// The template steps come first because the filled-field converters read
        /// MultipleDocumentsAllowed and MultipleProductsAllowed from a field's template, and those
        /// flags are written by the template steps. Deleting empty filled fields comes last, after
        /// every converter has created its replacement rows.
        /// </summary>
        public void Uruchom(IQueryWrapper dbContext) {
            ModifySelectListField();
            ModifyDocumentSelectListField();
            ModifyDocumentItemsFromDocumentsField();
            ModifyProductSelectListField();

            ModifyFilledFormTemplateFields();
            ModifyFilledFormsDataTableControls();
            _filledFormTemplateFieldProvider.DeleteAllEmptyFilledFormTemplateFields();
        }

        /// <summary>
        /// Each old entry maps a template field id to a serialized array of option dictionaries.
        /// Each option's "value" entry becomes the ApiKeyValuePair Key and its "name" entry becomes
        /// the Value. For example, {value: 3, name: "Red"} becomes Key "3", Value "Red".
        /// </summary>
        private void ModifySelectListField() {
            var oldParameters = _formCsharpUpdateScriptsProvider.GetOldSelectListFormTemplateFieldOptions();
            // With no old rows, the method returns before any update call.
            if (!oldParameters.Any()) {
                return;
            }

            var dictionary = new Dictionary<long, string>();
            foreach (var keyValuePair in oldParameters) {
                var options = keyValuePair.Value.Deserialize<Dictionary<string, object>[]>();

                var newOptions = new List<ApiKeyValuePair>();
                foreach (var option in options) {
                    newOptions.Add(
                        new ApiKeyValuePair {
                            Key = option.FirstOrDefault(x => x.Key == "value").Value.ToString(),
                            Value = option.FirstOrDefault(x => x.Key == "name").Value.ToString()
                        }
                    );
                }

                // Only CustomOptions is set. Every other property of the new params object keeps
                // its default before serialization.
                var newFormTemplateFieldParams = new FormTemplateSelectListFieldParams {
                    CustomOptions = newOptions.ToArray()
                };
                dictionary.Add(keyValuePair.Key, newFormTemplateFieldParams.Serialize());
            }

            // All converted fields are written in one batch, keyed by template field id.
            _formCsharpUpdateScriptsProvider.UpdateOldFormTemplateFieldsParameters(dictionary);
        }

        /// <summary>
        /// Each old entry's Value is itself a pair. Its Key holds the multiple-documents flag as
        /// text, and its Value holds the serialized settings dictionary.
        /// </summary>
        private void ModifyDocumentSelectListField() {
            var oldParameters = _formCsharpUpdateScriptsProvider.GetOldDocumentSelectListFieldConfig();
            if (!oldParameters.Any()) {
                return;
            }

            var dictionary = new Dictionary<long, string>();
            foreach (var keyValuePair in oldParameters) {
                // A null result from deserialization is replaced by an empty dictionary, so the
                // field still gets a params object with only the fixed defaults below.
                var jsonParams = keyValuePair.Value.Value.Deserialize<Dictionary<string, object>>() ??
                                 new Dictionary<string, object>();
                var newFormTemplateFieldParams = new FormTemplateDocumentSelectListFieldParams();
                // Every converted document select-list field gets 60 here, whatever its old
                // settings were.
                newFormTemplateFieldParams.DocumentDownloadDaysOffset = 60;
                // bool.TryParse ignores case. "True" or "true" gives true, while an empty, null or
                // other text such as "1" gives false.
                newFormTemplateFieldParams.MultipleDocumentsAllowed =
                    bool.TryParse(keyValuePair.Value.Key, out var multipleDocumentsAllowed) && multipleDocumentsAllowed;

                // Dictionary values come back as objects. ToString turns each one back into
                // serialized text so it can be deserialized a second time into the typed array. A
                // missing key leaves the property at its default.
                if (jsonParams.TryGetValue("TypDokumentu", out var tmp)) {
                    newFormTemplateFieldParams.DocumentTypesToDownload =
                        tmp.ToString().Deserialize<FormTemplateFieldDocumentType[]>();
                }

                if (jsonParams.TryGetValue("statusyDokumentow", out tmp)) {
                    newFormTemplateFieldParams.DocumentStatusIds = tmp.ToString().Deserialize<long[]>();
                }

                dictionary.Add(keyValuePair.Key, newFormTemplateFieldParams.Serialize());
            }

            _formCsharpUpdateScriptsProvider.UpdateOldFormTemplateFieldsParameters(dictionary);
        }

        /// <summary>
        /// Follows the same pattern as the document select-list conversion. It also maps item
        /// statuses and the item-count flag.
        /// </summary>
        private void ModifyDocumentItemsFromDocumentsField() {
            var oldParameters = _formCsharpUpdateScriptsProvider.GetOldDocumentItemsFromDocumentsFieldConfig();
            if (!oldParameters.Any()) {
                return;
            }

            var dictionary = new Dictionary<long, string>();
            foreach (var keyValuePair in oldParameters) {
                // Fields whose old settings string is null or empty get no entry in the
                // dictionary, so the batch update leaves their parameters unchanged.
                if (!string.IsNullOrEmpty(keyValuePair.Value.Value)) {
                    var jsonParams = keyValuePair.Value.Value.Deserialize<Dictionary<string, object>>();

                    var newFormTemplateFieldParams = new FormTemplateDocumentItemsFromDocumentsFieldParams();
                    newFormTemplateFieldParams.DocumentDownloadDaysOffset = 60;
                    newFormTemplateFieldParams.MultipleDocumentsAllowed =
                        bool.TryParse(keyValuePair.Value.Key, out var multipleDocumentsAllowed) && multipleDocumentsAllowed;

                    if (jsonParams.TryGetValue("TypDokumentu", out var tmp)) {
                        newFormTemplateFieldParams.DocumentTypesToDownload =
                            tmp.ToString().Deserialize<FormTemplateFieldDocumentType[]>();
                    }

                    if (jsonParams.TryGetValue("statusyDokumentow", out tmp)) {
                        newFormTemplateFieldParams.DocumentStatusIds = tmp.ToString().Deserialize<long[]>();
                    }

                    if (jsonParams.TryGetValue("statusyPozycji", out tmp)) {
                        newFormTemplateFieldParams.DocumentItemStatusIds = tmp.ToString().Deserialize<long[]>();
                    }

                    // MultipleDocumentItemsAllowed is true only when the key is present and parses
                    // as false. For example, "False" gives true, "True" gives false, unparsable
                    // text gives false, and a missing key (the else branch) gives false.
                    if (jsonParams.TryGetValue("jedenProdukt", out tmp)) {
                        var hasParsed = bool.TryParse(tmp.ToString(), out var singleProduct);
                        newFormTemplateFieldParams.MultipleDocumentItemsAllowed = hasParsed && !singleProduct;
                    }
                    else {
                        newFormTemplateFieldParams.MultipleDocumentItemsAllowed = false;
                    }

                    dictionary.Add(keyValuePair.Key, newFormTemplateFieldParams.Serialize());
                }
            }

            _formCsharpUpdateScriptsProvider.UpdateOldFormTemplateFieldsParameters(dictionary);
        }

        /// <summary>
        /// Product entries map a template field id directly to the old settings string. They are
        /// written through a separate product-specific update call.
        /// </summary>
        private void ModifyProductSelectListField() {
            var oldParameters = _formCsharpUpdateScriptsProvider.GetProductSelectListFieldConfig();
            if (!oldParameters.Any()) {
                return;
            }

            var dictionary = new Dictionary<long, string>();
            foreach (var keyValuePair in oldParameters) {
                var newFormTemplateFieldParams = new FormTemplateProductSelectListFieldParams();
                // An empty old string means multiple products are allowed.
                if (string.IsNullOrEmpty(keyValuePair.Value)) {
                    newFormTemplateFieldParams.MultipleProductsAllowed = true;
                }
                else {
                    var jsonParams = keyValuePair.Value.Deserialize<Dictionary<string, object>>();
                    // Multiple products stay allowed when deserialization returns null, when
                    // "jedenProdukt" is missing, or when it parses as false. Examples: no key
                    // gives true, "False" gives true, "True" gives false, "abc" gives false. A
                    // missing key here gives true, which is the opposite of the document-items
                    // conversion.
                    newFormTemplateFieldParams.MultipleProductsAllowed = jsonParams == null ||
                                                                         !jsonParams.TryGetValue("jedenProdukt",
                                                                             out var tmp) ||
                                                                         (bool.TryParse(tmp.ToString(),
                                                                             out var singleProduct) &&
                                                                          !singleProduct);
                }

                dictionary.Add(keyValuePair.Key, newFormTemplateFieldParams.Serialize());
            }

            _formCsharpUpdateScriptsProvider.UpdateOldProductSelectListFieldsParameters(dictionary);
        }

        /// <summary>
        /// Turns one filled file field, whose Value is a JSON array of file paths, into one
        /// files-field row per file returned by the file provider. A path with no matching file
        /// produces no row. A null or empty array returns early and leaves the original row
        /// untouched.
        /// </summary>
        private void ModifyFilledFormTemplateFileFields(FilledFormTemplateFieldDto filledFormTemplateFieldDto) {
            var newFilledFormTemplateFields = new List<FilledFormTemplateFieldDto>();
            var filePaths = JsonConvert.DeserializeObject<string[]>(filledFormTemplateFieldDto.Value);
            if (filePaths == null || !filePaths.Any()) {
                return;
            }

            var files = _fileProvider.GetFilesByPaths(filePaths);
            foreach (var file in files) {
                newFilledFormTemplateFields.Add(
                    new FilledFormTemplateFilesFieldDto() {
                        FilledFormId = filledFormTemplateFieldDto.FilledFormId,
                        FormTemplateFieldId = filledFormTemplateFieldDto.FormTemplateFieldId,
                        FileId = file.Id
                    }
                );
            }

            // The new rows are created before the original is deleted, so if creation throws, the
            // original is still present when the catch block writes its fallback.
            try {
                _filledFormTemplateFieldProvider.CreateFilledFormTemplateFields(
                    newFilledFormTemplateFields.ToArray()
                );
                _filledFormTemplateFieldProvider.DeleteFilledFormTemplateFields(
                    new[] { filledFormTemplateFieldDto.Id }
                );
            }
            catch (Exception) {
                // The fallback row keeps the parsed paths, re-serialized as JSON in FallbackValue,
                // under the same form and template field ids, so the paths are kept even when file
                // rows cannot be created.
                _filledFormTemplateFieldProvider.CreateFilledFormTemplateFields(
                    new[] {
                        new FilledFormTemplateFieldDto() {
                            FilledFormId = filledFormTemplateFieldDto.FilledFormId,
                            FormTemplateFieldId = filledFormTemplateFieldDto.FormTemplateFieldId,
                            FallbackValue = JsonConvert.SerializeObject(filePaths)
                        }
                    }
                );
                _filledFormTemplateFieldProvider.DeleteFilledFormTemplateFields(
                    new[] { filledFormTemplateFieldDto.Id }
                );
            }
        }

        /// <summary>
        /// Turns one filled document-items field, whose Value is a JSON array of old selected
        /// documents with their items, into one row per selected item. Each row is linked to the
        /// document and item found in document history.
        /// </summary>
        private void ModifyFilledFormTemplateDocumentItemsFromDocumentsFields(
            FilledFormTemplateFieldDto filledFormTemplateFieldDto) {
            var newFilledFormDocumentItemFields = new List<FilledFormTemplateFieldDto>();
            // An empty value, or one that deserializes to null, only deletes the original row. No
            // replacement row is made.
            if (string.IsNullOrEmpty(filledFormTemplateFieldDto.Value)) {
                _filledFormTemplateFieldProvider.DeleteFilledFormTemplateFields(
                    new[] { filledFormTemplateFieldDto.Id }
                );
                return;
            }

            var selectedDocuments =
                JsonConvert.DeserializeObject<OldDocumentItemsFromDocumentsFilledFieldDocument[]>(
                    filledFormTemplateFieldDto.Value);
            if (selectedDocuments == null) {
                _filledFormTemplateFieldProvider.DeleteFilledFormTemplateFields(
                    new[] { filledFormTemplateFieldDto.Id }
                );
                return;
            }

            // Any exception in this block sends the whole field to the fallback path. This
            // includes a history document or item lookup that finds nothing and is then
            // dereferenced. Rows are created once, after the loop, so a failure part-way through
            // creates none.
            try {
                // All selected documents are fetched in one call. Each one is then matched by id
                // in memory.
                var documents =
                    _documentHistoryProvider.GetDocumentsById(selectedDocuments.Select(x => x.Id).ToArray());

                // Captures the text inside the first pair of square brackets, matching as little
                // as possible. For example, "Screw [AB-12] steel [X]" yields "AB-12". A name with
                // no brackets yields null.
                var productNamePattern = new Regex("\\[(.*?)\\]");

                foreach (var document in selectedDocuments) {
                    var historyDocument = documents.FirstOrDefault(x => x.Id == document.Id);
                    foreach (var documentItem in document.Pozycje) {
                        var matchCollection = productNamePattern.Matches(documentItem.Nazwa);
                        var symbolExtractedFromItemName = matchCollection.Count > 0
                            ? matchCollection[0].Groups[1].ToString()
                            : null;

                        // A history item matches by its own id, by a product code equal to the
                        // bracketed symbol, or by a product code equal to the old item id written
                        // as text. The first match in list order wins.
                        var documentHistoryProduct = historyDocument.DocumentItems.FirstOrDefault(x =>
                            x.Id == documentItem.Id || x.ProductCode == symbolExtractedFromItemName ||
                            x.ProductCode == documentItem.Id.ToString());

                        // Each row takes its document and item ids from the history match.
                        // Quantity, both comments and status are copied from the old item.
                        newFilledFormDocumentItemFields.Add(
                            new FilledFormTemplateDocumentItemsFromDocumentsFieldDto() {
                                FilledFormId = filledFormTemplateFieldDto.FilledFormId,
                                FormTemplateFieldId = filledFormTemplateFieldDto.FormTemplateFieldId,
                                DocumentId = historyDocument.Id,
                                DocumentItemId = documentHistoryProduct.Id,
                                DocumentItemQuantity = documentItem.IloscReklamowana,
                                DocumentItemAuthorComment = documentItem.Opis,
                                DocumentItemEmployeeComment = documentItem.Komentarz,
                                DocumentItemFormStatusId = documentItem.Status
                            }
                        );
                    }
                }

                _filledFormTemplateFieldProvider.CreateFilledFormTemplateFields(
                    newFilledFormDocumentItemFields.ToArray()
                );
                _filledFormTemplateFieldProvider.DeleteFilledFormTemplateFields(
                    new[] { filledFormTemplateFieldDto.Id }
                );
            }
            catch (Exception) {
                // The fallback rebuilds every selected document and item in the newer nested shape
                // straight from the old JSON. It needs no history lookup, so it cannot hit the
                // lookup failures above.
                var old =
                    new List<FilledFormTemplateDocumentItemsFromDocumentFieldDocument>();

                foreach (var selectedDocument in selectedDocuments) {
                    var newSelectedDocument =
                        new FilledFormTemplateDocumentItemsFromDocumentFieldDocument {
                            Id = selectedDocument.Id,
                            Name = selectedDocument.Nazwa,
                            CurrencyName = selectedDocument.Waluta,
                            DocumentValue = selectedDocument.WartoscFaktury,
                            SelectedDocumentItems =
                                new List<FilledFormTemplateDocumentItemsFromDocumentFieldDocumentItem>()
                        };

                    foreach (var selectedDocumentPozycja in selectedDocument.Pozycje) {
                        newSelectedDocument.SelectedDocumentItems.Add(
                            new FilledFormTemplateDocumentItemsFromDocumentFieldDocumentItem {
                                Id = selectedDocumentPozycja.Id,
                                ProductName = selectedDocumentPozycja.Nazwa,
                                ProductUnitName = selectedDocumentPozycja.Jednostka,
                                Quantity = selectedDocumentPozycja.IloscNaFakturze.ToString(),
                                ClientComplaintValue = selectedDocumentPozycja.IloscReklamowana.ToString(),
                                ClientComplaintComment = selectedDocumentPozycja.Opis,
                                EmployeeComplaintComment = selectedDocumentPozycja.Komentarz,
                                DocumentItemStatusId = selectedDocumentPozycja.Status.GetValueOrDefault(),
                                NetPriceWithDiscount = selectedDocumentPozycja.CenaNettoNaFakturze.ToString()
                            }
                        );
                    }

                    old.Add(newSelectedDocument);
                }

                // The whole rebuilt list is stored as JSON in a single FallbackValue row, and the
                // original row is deleted.
                _filledFormTemplateFieldProvider.CreateFilledFormTemplateFields(
                    new[] {
                        new FilledFormTemplateFieldDto() {
                            FilledFormId = filledFormTemplateFieldDto.FilledFormId,
                            FormTemplateFieldId = filledFormTemplateFieldDto.FormTemplateFieldId,
                            FallbackValue = JsonConvert.SerializeObject(old)
                        }
                    }
                );
                _filledFormTemplateFieldProvider.DeleteFilledFormTemplateFields(
                    new[] { filledFormTemplateFieldDto.Id }
                );
            }
        }

        /// <summary>
        /// Turns one filled document select-list field into one row per selected document id. The
        /// old Value holds either a JSON array of ids or a single id.
        /// </summary>
        private void ModifyFilledFormTemplateDocumentSelectListFields(
            FilledFormTemplateFieldDto filledFormTemplateFieldDto) {
            var newFilledFormDocumentItemFields = new List<FilledFormTemplateFieldDto>();
            var formTemplateFieldFromDocumentDto =
                filledFormTemplateFieldDto.FormTemplateField as FormTemplateDocumentSelectListFieldDto;

            List<long> documentIds = null;
            // Because && binds tighter than ||, this reads as (multiple allowed and Value not
            // starting with a quote) or Value starting with "[". A value starting with "[" is
            // always parsed as a list. For example, "[5,7]" gives [5, 7]. With multiple documents
            // not allowed, "12" goes to the else branch and gives [12].
            if ((formTemplateFieldFromDocumentDto?.DocumentSelectListFieldParams?.MultipleDocumentsAllowed ?? false) &&
                !filledFormTemplateFieldDto.Value.StartsWith("\"") || filledFormTemplateFieldDto.Value.StartsWith("[")) {
                documentIds = JsonConvert.DeserializeObject<List<long>>(filledFormTemplateFieldDto.Value);
            }
            else {
                // A quoted value such as "\"12\"" fails long.TryParse, leaving documentIds null.
                if (long.TryParse(filledFormTemplateFieldDto.Value, out var documentId)) {
                    documentIds = new List<long>() { documentId };
                }
            }

            // Without any ids the method returns, and the original row is neither replaced nor
            // deleted here.
            if (documentIds == null || !documentIds.Any()) {
                return;
            }

            foreach (var id in documentIds) {
                newFilledFormDocumentItemFields.Add(
                    new FilledFormTemplateDocumentSelectListFieldDto() {
                        FilledFormId = filledFormTemplateFieldDto.FilledFormId,
                        FormTemplateFieldId = filledFormTemplateFieldDto.FormTemplateFieldId,
                        DocumentId = id
                    }
                );
            }

            // On failure, the parsed ids are saved as a JSON array in a FallbackValue row in place
            // of the original.
            try {
                _filledFormTemplateFieldProvider.CreateFilledFormTemplateFields(
                    newFilledFormDocumentItemFields.ToArray()
                );
                _filledFormTemplateFieldProvider.DeleteFilledFormTemplateFields(
                    new[] { filledFormTemplateFieldDto.Id }
                );
            }
            catch (Exception) {
                _filledFormTemplateFieldProvider.CreateFilledFormTemplateFields(
                    new[] {
                        new FilledFormTemplateFieldDto() {
                            FilledFormId = filledFormTemplateFieldDto.FilledFormId,
                            FormTemplateFieldId = filledFormTemplateFieldDto.FormTemplateFieldId,
                            FallbackValue = JsonConvert.SerializeObject(documentIds)
                        }
                    }
                );
                _filledFormTemplateFieldProvider.DeleteFilledFormTemplateFields(
                    new[] { filledFormTemplateFieldDto.Id }
                );
            }
        }

        /// <summary>
        /// Follows the same parsing and create-then-delete rules as the document select-list
        /// conversion, but for product ids and the MultipleProductsAllowed template flag.
        /// </summary>
        private void ModifyFilledFormTemplateProductSelectListFields(
            FilledFormTemplateFieldDto filledFormTemplateFieldDto) {
            var newFilledFormDocumentItemFields = new List<FilledFormTemplateFieldDto>();
            var formTemplateFieldFromProductDto =
                filledFormTemplateFieldDto.FormTemplateField as FormTemplateProductSelectListFieldDto;

            List<long> productIds = null;
            // For example, "[3,4]" always yields [3, 4]. A bare "9" yields [9] through
            // long.TryParse when the template does not allow multiple products.
            if ((formTemplateFieldFromProductDto?.ProductSelectListFieldParams?.MultipleProductsAllowed ?? false) &&
                !filledFormTemplateFieldDto.Value.StartsWith("\"") || filledFormTemplateFieldDto.Value.StartsWith("[")) {
                productIds = JsonConvert.DeserializeObject<List<long>>(filledFormTemplateFieldDto.Value);
            }
            else {
                if (long.TryParse(filledFormTemplateFieldDto.Value, out var productId)) {
                    productIds = new List<long>() { productId };
                }
            }

            if (productIds == null || !productIds.Any()) {
                return;
            }

            foreach (var id in productIds) {
                newFilledFormDocumentItemFields.Add(
                    new FilledFormTemplateProductSelectListFieldDto() {
                        FilledFormId = filledFormTemplateFieldDto.FilledFormId,
                        FormTemplateFieldId = filledFormTemplateFieldDto.FormTemplateFieldId,
                        ProductId = id
                    }
                );
            }

            try {
                _filledFormTemplateFieldProvider.CreateFilledFormTemplateFields(
                    newFilledFormDocumentItemFields.ToArray()
                );
                _filledFormTemplateFieldProvider.DeleteFilledFormTemplateFields(
                    new[] { filledFormTemplateFieldDto.Id }
                );
            }
            catch (Exception) {
                _filledFormTemplateFieldProvider.CreateFilledFormTemplateFields(
                    new[] {
                        new FilledFormTemplateFieldDto() {
                            FilledFormId = filledFormTemplateFieldDto.FilledFormId,
                            FormTemplateFieldId = filledFormTemplateFieldDto.FormTemplateFieldId,
                            FallbackValue = JsonConvert.SerializeObject(productIds)
                        }
                    }
                );
                _filledFormTemplateFieldProvider.DeleteFilledFormTemplateFields(
                    new[] { filledFormTemplateFieldDto.Id }
                );
            }
        }

        /// <summary>
        /// Finds page controls by their stored type name string. In each control's column
        /// configuration it renames the property names to the new set, then saves all changed
        /// controls in one batch.
        /// </summary>
        private void ModifyFilledFormsDataTableControls() {
            var controlsToUpdate =
                _pageContentProvider.GetControlsWithTypeName(
                    "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.FormularzeWypelnioneDataTable, EvroTec.Hurt.Web.Site2");
            // A null or empty result returns before any update.
            if (controlsToUpdate == null || !controlsToUpdate.Any()) {
                return;
            }

            var controlsFineToUpdate = new List<PageControlDto>();

            foreach (var control in controlsToUpdate) {
                // The column configuration is stored under this custom parameter key. Controls
                // without the key are skipped, and so they are left out of the batch update.
                var key = "PropertisyZNaglowkami";
                var parameterFound = control.CustomParameters.TryGetValue(key, out var parameter);
                if (!parameterFound) {
                    continue;
                }

                // The parameter is in ServiceStack JSV format. The same serializer writes the
                // result back, so the stored format does not change.
                var serializer = new JsvSerializer<PropertisZNaglowkiem[]>();
                var propertisyZNaglowkami = serializer.DeserializeFromString(parameter.ToString());

                var newPropertisyZNaglowkami = new List<PropertisZNaglowkiem>();
                foreach (var propertisZNaglowkiem in propertisyZNaglowkami) {
                    // Only the seven listed names are carried over. In the default case, continue
                    // skips to the next column, so any other column is dropped from the new list.
                    var newName = string.Empty;
                    switch (propertisZNaglowkiem.NazwaPropertisa) {
                        case "NumerFormularzaWypelnionego":
                            newName = "FilledFormIndex";
                            break;
                        case "DataDodania":
                            newName = "CreatedOn";
                            break;
                        case "DataDodaniaSformatowana":
                            newName = "CreatedOnDateFormattedString";
                            break;
                        case "AutorNazwa":
                            newName = "AuthorName";
                            break;
                        case "PrzypisanyNazwa":
                            newName = "AssignedEmployeeName";
                            break;
                        case "Status":
                            newName = "CurrentStatusName";
                            break;
                        case "Archiwalny":
                            newName = "Archive";
                            break;
                        default:
                            continue;
                    }

                    // Display phrase and sorting settings are copied unchanged, and the columns
                    // keep their original order.
                    newPropertisyZNaglowkami.Add(
                        new PropertisZNaglowkiem {
                            NazwaPropertisa = newName,
                            FrazaWyswietlana = propertisZNaglowkiem.FrazaWyswietlana,
                            DomyslneSortowanie = propertisZNaglowkiem.DomyslneSortowanie,
                            KierunekSortowania = propertisZNaglowkiem.KierunekSortowania
                        }
                    );
                }

                // The rewritten array replaces the old value under the same key, and the control
                // is queued for the batch update.
                control.CustomParameters[key] = serializer.SerializeToString(newPropertisyZNaglowkami.ToArray());
                controlsFineToUpdate.Add(control);
            }

            // Updates only the controls that had the key. A list with no such controls still
            // reaches this call.
            _pageContentProvider.UpdateControlsParameters(controlsFineToUpdate);
        }
    }
}
