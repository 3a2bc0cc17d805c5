/*
 * Reads form templates from the Formularz table. Its single method returns a template only when it
 * exists and is active, running the query through the DbORM connection of the injected
 * IDaneDostep.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.Contracts.Providers.Form;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.Contracts.DTOs.Form;

namespace EvroTec.Hurt.Core.Providers.Form
{
    /// <summary>
    /// Szablony formularzy (tabela Formularz).
    /// </summary>
    public class FormTemplateProvider : IFormTemplateProvider
    {
        private readonly IDaneDostep daneDostep;

        public FormTemplateProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary> Aktywny formularz o podanym Id; null, gdy go nie ma albo jest nieaktywny. </summary>
        public FormTemplateDto GetSingleActiveFormTemplate(long formTemplateId, int languageId)
        {
            // Only Id, Name and Active are selected, so every other FormTemplateDto property keeps
            // its default value. FirstOrDefault returns null both when no row has the Id and when
            // the row's Aktywny is not 1, so callers cannot tell those two cases apart.
            return daneDostep.DbORM.SqlList<FormTemplateDto>("SELECT Id, Nazwa AS Name, Aktywny AS Active FROM Formularz WHERE Id = @formTemplateId AND Aktywny = 1",
                new { formTemplateId }).FirstOrDefault();
        }

        #region Niewołane przez zadania tego wydania

        void IFormTemplateProvider.CreateFormTemplate(FormTemplateDto createFormTemplateModel, int languageId) => throw new NotSupportedException();
        void IFormTemplateProvider.UpdateFormTemplate(long formTemplateId, FormTemplateDto updateFormTemplateModel, int languageId, bool attachFormStatusesToFormTemplate) => throw new NotSupportedException();
        Dictionary<long, FormTemplateDto> IFormTemplateProvider.GetActiveFormTemplates(int languageId) => throw new NotSupportedException();
        Dictionary<string, string> IFormTemplateProvider.GetActiveFormTemplatesDictionary(List<string> keyFilter, string valueFilter, int languageId) => throw new NotSupportedException();
        Dictionary<string, string> IFormTemplateProvider.GetAllFormTemplatesDictionary(List<string> keyFilter, string valueFilter, int languageId) => throw new NotSupportedException();
        Dictionary<long, FormTemplateDto> IFormTemplateProvider.GetAllFormTemplates(int languageId) => throw new NotSupportedException();

        #endregion
    }
}
