/*
 * Reads and rewrites the stored values of filled form fields. FormularzWypelnionyPole holds one
 * row per value, and FormularzPole supplies the template field flags used for filtering.
 * GetFilledFormIdVsFields builds a parameterised IN query over any number of filled form ids and
 * groups the resulting rows into arrays keyed by filled form id. PutInternalFormTemplateField
 * replaces all values of one field on one filled form: it deletes that field's rows and then
 * inserts one row per given value. Both methods run through the DbORM connection of the injected
 * IDaneDostep and share no other state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.Contracts.Providers.Form;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.AdminBeta.Form.FilledForm.Field;
using EvroTec.Hurt.Model.Contracts.DTOs.Form;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Providers.Form
{
    /// <summary>
    /// Wartości pól formularzy wypełnionych (tabela FormularzWypelnionyPole, pola szablonu w FormularzPole).
    /// </summary>
    public class FilledFormTemplateFieldProvider : IFilledFormTemplateFieldProvider
    {
        /// <summary>
        /// Data access object used by both methods; it is set once in the constructor.
        /// </summary>
        private readonly IDaneDostep daneDostep;

        public FilledFormTemplateFieldProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary>
        /// Wypełnione pola podanych formularzy, pogrupowane po formularzu; onlyForClient - tylko pola widoczne dla klienta,
        /// onlyActive - tylko aktywne pola szablonu. Formularz bez wypełnionych pól nie ma wpisu.
        /// </summary>
        public Dictionary<long, FilledFormTemplateFieldDto[]> GetFilledFormIdVsFields(bool onlyForClient, bool onlyActive, params long[] filledFormIds)
        {
            // A null or empty id list returns an empty dictionary without touching the database,
            // which also keeps the SQL from ending up with an empty IN () list.
            if (filledFormIds == null || filledFormIds.Length == 0)
            {
                return new Dictionary<long, FilledFormTemplateFieldDto[]>();
            }
            var parametry = new Dictionary<string, object>();
            for (int i = 0; i < filledFormIds.Length; i++)
            {
                // Each id gets its own named parameter f0, f1 and so on. For ids {5, 9} this gives
                // @f0 = 5 and @f1 = 9, and the IN list below reads (@f0, @f1). A repeated id only
                // adds a redundant parameter, because a row matches the IN list once.
                parametry["f" + i] = filledFormIds[i];
            }
            // The inner join to FormularzPole is needed for the two optional flag filters. It also
            // drops any filled value whose FormularzPoleId has no template field row, even when
            // both flags are false. Ordering by fwp.Id makes each form's array come out in row Id
            // order.
            string sql = "SELECT fwp.Id, fwp.Wartosc AS Value, fwp.FormularzWypelnionyId AS FilledFormId, fwp.FormularzPoleId AS FormTemplateFieldId"
                + " FROM FormularzWypelnionyPole fwp JOIN FormularzPole fp ON fp.Id = fwp.FormularzPoleId"
                + $" WHERE fwp.FormularzWypelnionyId IN ({string.Join(", ", parametry.Keys.Select(x => "@" + x))})"
                + (onlyForClient ? " AND fp.WidoczneDlaKlienta = 1" : "")
                + (onlyActive ? " AND fp.Aktywne = 1" : "")
                + " ORDER BY fwp.Id";
            // GroupBy keeps the source order inside each group, so the arrays stay sorted by Id. A
            // requested form with no matching rows gets no key, so callers must use TryGetValue or
            // ContainsKey rather than the indexer.
            return daneDostep.DbORM.SqlList<FilledFormTemplateFieldDto>(sql, parametry)
                .GroupBy(x => x.FilledFormId)
                .ToDictionary(x => x.Key, x => x.ToArray());
        }

        /// <summary> Zastępuje wartości pola formularza wypełnionego podanymi (pole wewnętrzne, wypełniane przez platformę). </summary>
        public void PutInternalFormTemplateField(long filledFormTemplateId, long formTemplateFieldId, FilledFormTemplateFieldDto[] fieldsToPut, IKlient client = null)
        {
            // Deleting first clears every existing value of this field on this filled form. The
            // inserts below therefore leave exactly the given values instead of adding to old
            // ones.
            daneDostep.DbORM.ExecuteSql("DELETE FROM FormularzWypelnionyPole WHERE FormularzWypelnionyId = @filledFormTemplateId AND FormularzPoleId = @formTemplateFieldId",
                new { filledFormTemplateId, formTemplateFieldId });
            // A null array is treated as empty, which turns the call into a plain delete that
            // leaves the field with no values.
            foreach (var pole in fieldsToPut ?? new FilledFormTemplateFieldDto[0])
            {
                // Only Value is read from each DTO; its Id, FilledFormId and FormTemplateFieldId
                // are ignored in favour of the method arguments. Two DTOs with the same value
                // produce two rows.
                daneDostep.DbORM.ExecuteSql("INSERT INTO FormularzWypelnionyPole (FormularzWypelnionyId, FormularzPoleId, Wartosc) VALUES (@filledFormTemplateId, @formTemplateFieldId, @Value)",
                    new { filledFormTemplateId, formTemplateFieldId, pole.Value });
            }
        }

        #region Niewołane przez zadania tego wydania

        void IFilledFormTemplateFieldProvider.UpdateFilledFormTemplateDocumentItemFormStatus(long filledFormTemplateFieldId, long documentItemFormStatusId) => throw new NotSupportedException();
        void IFilledFormTemplateFieldProvider.UpdateFilledFormTemplateDocumentItemEmployeeComment(long filledFormTemplateFieldId, string employeeComment) => throw new NotSupportedException();
        void IFilledFormTemplateFieldProvider.DeleteFilledFormTemplateFields(params long[] filledFormTemplateFieldIds) => throw new NotSupportedException();
        void IFilledFormTemplateFieldProvider.DeleteAllEmptyFilledFormTemplateFields() => throw new NotSupportedException();
        void IFilledFormTemplateFieldProvider.CreateFilledFormTemplateFields(FilledFormTemplateFieldDto[] formTemplateFieldDtos) => throw new NotSupportedException();
        void IFilledFormTemplateFieldProvider.SetFallbackValuesForFilledFields(long filledFormTemplateId, int languageId) => throw new NotSupportedException();
        void IFilledFormTemplateFieldProvider.AttachFormTemplateFields(long filledFormTemplateId, List<FilledFormTemplateFieldDto> filledFormTemplateFields, KeyValuePair<long, Model.Contracts.DTOs.File.FileToUploadDto>[] filledFormTemplateFieldsWithFiles, FormTemplateFieldDto[] formTemplateFieldsDto, int languageId) => throw new NotSupportedException();
        bool IFilledFormTemplateFieldProvider.IsFormTemplateFieldUsedInFilledFormFields(long formTemplateFieldId) => throw new NotSupportedException();
        void IFilledFormTemplateFieldProvider.ValidateFilledFormTemplateBeforeSubmit(List<FilledFormTemplateFieldDto> filledFormTemplateFields, IKlient client, int languageId) => throw new NotSupportedException();
        void IFilledFormTemplateFieldProvider.UpdateFilledFormTemplateDocumentItemQuantity(FilledFormTemplateDocumentItemsFromDocumentsFieldDto filledFormTemplateField, decimal actualQuantity, IEvrotecHelper evrotecHelper, out FilledFormTemplateDocumentItemsFromDocumentFieldDocument document, out FilledFormTemplateDocumentItemsFromDocumentFieldDocumentItem documentItem) => throw new NotSupportedException();
        FilledFormTemplateFieldDto[] IFilledFormTemplateFieldProvider.GetFilledFormTemplateFieldsWithInvalidValues(long[] fieldIdsToCheckForInvalidValues) => throw new NotSupportedException();
        FilledFormTemplateDocumentItemsFromDocumentsFieldDto IFilledFormTemplateFieldProvider.GetSingleFilledFormTemplateFieldForProductQuantityChangeEvent(long filledFormTemplateFieldId, IEvrotecHelper evrotecHelper) => throw new NotSupportedException();
        long[] IFilledFormTemplateFieldProvider.GetFilledFormTemplatesIdsWithDocument(long formFieldId, long documentId, IKlient client, bool? resolved, int languageId) => throw new NotSupportedException();
        void IFilledFormTemplateFieldProvider.FillFieldsForFilledFormTemplates(bool onlyForClient, bool onlyActive, params FilledFormTemplateDto[] filledFormTemplates) => throw new NotSupportedException();
        void IFilledFormTemplateFieldProvider.FillFilledFormTemplateFields(int languageId, params FilledFormTemplateFieldDto[] filledFormTemplateFields) => throw new NotSupportedException();

        #endregion
    }
}
