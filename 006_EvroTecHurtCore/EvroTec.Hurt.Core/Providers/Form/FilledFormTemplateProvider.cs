/*
 * Handles filled form records in FormularzWypelniony: archiving closed forms after a waiting
 * period, listing forms that pass a filter, and switching a form's status. All reads map columns
 * onto FilledFormTemplateDto through the shared KolumnyDto select list and the fw table alias.
 * Every statement runs through the DbORM connection of the injected IDaneDostep. The status update
 * stamps DataAktualizacji with the current time, and ArchiveFilledFormTemplates compares that same
 * column against its cutoff, so a status change restarts the archive waiting period.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.Providers.Form;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Filters;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Contracts.DTOs.Form;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Providers.Form
{
    /// <summary>
    /// Formularze wypełnione (tabela FormularzWypelniony).
    /// </summary>
    public class FilledFormTemplateProvider : IFilledFormTemplateProvider
    {
        /// <summary>
        /// Select list shared by every read here. It aliases the Polish columns to the DTO property
        /// names and assumes FormularzWypelniony is aliased as fw in the FROM clause, so a query
        /// that uses it with another alias fails.
        /// </summary>
        private const string KolumnyDto = "fw.Id, fw.FormularzId AS FormTemplateId, fw.AutorId AS AuthorId, fw.Status AS CurrentStatusId, fw.DataDodania AS CreatedOn, fw.Archiwalny AS Archive";

        private readonly IDaneDostep daneDostep;

        public FilledFormTemplateProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary>
        /// Archiwizuje formularze w statusie zamykającym, niezmieniane od co najmniej archivalDays dni; zwraca zarchiwizowane.
        /// </summary>
        public FilledFormTemplateDto[] ArchiveFilledFormTemplates(int archivalDays, IKlient client)
        {
            // Picks forms that are not yet archived, whose current status row in StatusFormularza
            // is marked as closing the form, and whose last update is at or before the cutoff. A
            // form whose Status has no matching StatusFormularza row is dropped by the inner join.
            var doArchiwizacji = daneDostep.DbORM.SqlList<FilledFormTemplateDto>(
                $@"SELECT {KolumnyDto} FROM FormularzWypelniony fw JOIN StatusFormularza s ON s.Id = fw.Status
                   WHERE fw.Archiwalny = 0 AND s.ZamykaFormularz = 1 AND fw.DataAktualizacji <= @granica ORDER BY fw.Id",
                new { granica = DateTime.Now.AddDays(-archivalDays) });
            foreach (var formularz in doArchiwizacji)
            {
                // Each form is updated by its own statement, in Id order. DataAktualizacji is left
                // unchanged, so archiving does not count as an update.
                daneDostep.DbORM.ExecuteSql("UPDATE FormularzWypelniony SET Archiwalny = 1 WHERE Id = @Id", new { formularz.Id });
                // Sets the flag on the returned DTO as well, so callers see the state just written
                // instead of the false value that was read.
                formularz.Archive = true;
            }
            // When nothing qualifies for archiving, the result is an empty array.
            return doArchiwizacji.ToArray();
        }

        /// <summary> Formularze wypełnione spełniające filtr, w kolejności Id. </summary>
        public FilledFormTemplateDto[] GetFilteredFilledFormTemplates(Action<IFilterFormularzWypelnionyDb> filter, ClientLightDto client)
        {
            var filtr = new FilterFormularzWypelnionyDb();
            // The caller's callback configures a fresh filter object; a null callback leaves the
            // filter as constructed.
            filter?.Invoke(filtr);
            // The filter's Where text is appended right after the fw alias, so it must be empty or
            // start with a separator such as a space before WHERE. Its placeholders must match the
            // names in Parametry.
            return daneDostep.DbORM.SqlList<FilledFormTemplateDto>($"SELECT {KolumnyDto} FROM FormularzWypelniony fw{filtr.Where} ORDER BY fw.Id", filtr.Parametry).ToArray();
        }

        /// <summary> Ustawia formularzowi nowy status (i datę aktualizacji) w imieniu pracownika; zwraca poprzedni status. </summary>
        public long UpdateFilledFormTemplateStatusAndReturnOldStatus(long filledFormTemplateId, ClientLightDto actualClientLogged, long newStatusId, string clientIp, int languageId)
        {
            // The old status has to be read before the update, because the update overwrites the
            // same column.
            long staryStatus = daneDostep.DbORM.SqlScalar<long>("SELECT Status FROM FormularzWypelniony WHERE Id = @filledFormTemplateId", new { filledFormTemplateId });
            // DataAktualizacji is set to local now together with the new status. This resets the
            // age that ArchiveFilledFormTemplates checks against its cutoff.
            daneDostep.DbORM.ExecuteSql("UPDATE FormularzWypelniony SET Status = @newStatusId, DataAktualizacji = @teraz WHERE Id = @filledFormTemplateId",
                new { newStatusId, teraz = DateTime.Now, filledFormTemplateId });
            return staryStatus;
        }

        #region Niewołane przez zadania tego wydania

        long IFilledFormTemplateProvider.UpdateFilledFormTemplateStatusAndReturnOldStatus(long filledFormTemplateId, IKlient actualClientLogged, long newStatusId, string clientIp, int languageId) => throw new NotSupportedException();
        void IFilledFormTemplateProvider.UpdateFilledFormTemplateAssignedEmployee(long filledFormTemplateId, IKlient actualClientLogged, long employeeId, string clientIp, int languageId) => throw new NotSupportedException();
        void IFilledFormTemplateProvider.ValidateBeforeUpdateFilledFormTemplateDocumentItemFormStatus(long filledFormTemplateId, IKlient client, long filledFormTemplateFieldId, long documentItemFormStatusId, int languageId) => throw new NotSupportedException();
        void IFilledFormTemplateProvider.ValidateBeforeUpdateFilledFormTemplateDocumentItemEmployeeComment(long filledFormTemplateId, IKlient client, long filledFormTemplateFieldId, int languageId) => throw new NotSupportedException();
        void IFilledFormTemplateProvider.FillFilledFormTemplates(int languageId, bool onlyForClient, bool onlyActive, params FilledFormTemplateDto[] filledFormTemplates) => throw new NotSupportedException();
        string IFilledFormTemplateProvider.FillFormTemplate(long formTemplateId, IKlient filledFormAuthor, List<FilledFormTemplateFieldDto> filledFormTemplateFields, KeyValuePair<long, FileToUploadDto>[] filledFormTemplateFieldsWithFiles, string clientIp, int languageId) => throw new NotSupportedException();
        DateTime? IFilledFormTemplateProvider.GetValidResponseDate(FilledFormTemplateDto filledFormTemplate) => throw new NotSupportedException();
        FilledFormTemplateDto IFilledFormTemplateProvider.GetSingleFilledFormTemplate(long filledFormTemplateId, IKlient client, int languageId, bool onlyForClient, bool onlyActive) => throw new NotSupportedException();
        FilledFormTemplateDto IFilledFormTemplateProvider.GetSingleFilledFormTemplateForPreview(long filledFormTemplateId, IKlient client, int languageId, bool setInitialValues) => throw new NotSupportedException();
        FormTemplateFieldDto[] IFilledFormTemplateProvider.SetDefaultValuesInFieldsToFill(FormTemplateFieldDto[] fieldsToModify, Dictionary<long, string> idVsFormFieldValueToSet) => throw new NotSupportedException();
        FilledFormTemplateDto[] IFilledFormTemplateProvider.GetFilledFormTemplatesBetweenDateRange(long formTemplateId, DateTime startDate, DateTime endDate, IKlient client) => throw new NotSupportedException();
        FilledFormTemplateDto[] IFilledFormTemplateProvider.GetFilledFromTemplatesWithDocumentIdForSpecifiedFormTemplateField(long formFieldId, long documentId, bool? resolved, IKlient client, int languageId) => throw new NotSupportedException();
        FilledFormTemplateDto[] IFilledFormTemplateProvider.GetFilledFormTemplatesForDatatable(long formTemplateId, IKlient client, int languageId, bool shouldLoadDocuments) => throw new NotSupportedException();
        FilledFormTemplateDto[] IFilledFormTemplateProvider.GetFilledFormTemplatesByIds(IKlient client, int languageId, params long[] filledFormTemplateIds) => throw new NotSupportedException();
        Dictionary<string, string> IFilledFormTemplateProvider.GetFormAssignedEmployeesDictionaryForSpecificFormTemplate(long formTemplateId, IKlient client) => throw new NotSupportedException();
        Dictionary<string, string> IFilledFormTemplateProvider.GetFormAuthorsDictionaryForSpecificFormTemplate(long formTemplateId, IKlient client) => throw new NotSupportedException();
        FormStatusWithFilledFormsCount[] IFilledFormTemplateProvider.GetFormTemplateStatusesWithFilledFormsCount(long formTemplateId, long[] authorIds, long? assignedEmployeeId, int? filledFormIndex, long[] productsIds, IKlient client, int languageId) => throw new NotSupportedException();
        FormTemplateDto IFilledFormTemplateProvider.GetSingleFormTemplateToFill(long formTemplateId, int languageId, bool forEmployee) => throw new NotSupportedException();
        FormTemplateDto IFilledFormTemplateProvider.GetInternalFilledFormTemplate(long formTemplateId, long filledFormTemplateId, IEvrotecHelper evrotecHelper) => throw new NotSupportedException();
        FileToUploadDto IFilledFormTemplateProvider.ReturnValidFilledFormTemplateFieldFileToUpload(Stream inputStream, int contentLength, string fileName) => throw new NotSupportedException();

        #endregion
    }
}
