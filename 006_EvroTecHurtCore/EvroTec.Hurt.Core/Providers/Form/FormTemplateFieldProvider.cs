/*
 * Reads and writes rows of FormularzPole, mapping its columns to FormTemplateFieldDto properties
 * through the SQL aliases in KolumnyDto. One method finds a field of a form by its label. Another
 * stores a field, inserting when no Id is given and updating otherwise. The remaining interface
 * members are implemented explicitly and throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.Contracts.Providers.Form;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Contracts.DTOs.Form;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Providers.Form
{
    /// <summary>
    /// Pola szablonów formularzy (tabela FormularzPole; Opis = etykieta pola).
    /// </summary>
    public class FormTemplateFieldProvider : IFormTemplateFieldProvider
    {
        /// <summary>
        /// The aliases let OrmLite fill DTO properties by matching column names. DlaPracownika is
        /// not selected, so DTOs read through this list carry no employee flag.
        /// </summary>
        private const string KolumnyDto = "Id, FormularzId AS FormTemplateId, Opis AS LabelHTML, Typ AS FieldType, WidoczneDlaKlienta AS VisibleForClient, Aktywne AS Active";

        private readonly IDaneDostep daneDostep;

        public FormTemplateFieldProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary> Pole formularza o podanej etykiecie; null, gdy formularz go nie ma. </summary>
        public FormTemplateFieldDto GetFieldByFormIdAndDescription(int languageId, long formTemplateId, string description)
        {
            // Label matching is exact equality on Opis. ORDER BY Id means that when several fields
            // of one form share a label, the one with the lowest Id is returned.
            return daneDostep.DbORM.SqlList<FormTemplateFieldDto>($"SELECT {KolumnyDto} FROM FormularzPole WHERE FormularzId = @formTemplateId AND Opis = @description ORDER BY Id",
                new { formTemplateId, description }).FirstOrDefault();
        }

        /// <summary>
        /// Dodaje pole (formTemplateFieldId = null) albo zapisuje istniejące; formularz, typ i "dla pracownika" podane osobno mają pierwszeństwo przed polami obiektu.
        /// </summary>
        public void PutFormTemplateField(FormTemplateFieldDto formTemplateFieldPutModel, long? formTemplateFieldId, long? formTemplateId, TypPolaFormularza? fieldType, bool? forEmployee, int languageId)
        {
            // Separate arguments win over the DTO's own values for the form and the type. The
            // employee flag defaults to false only on insert. On update it stays null when not
            // given, and the COALESCE in the UPDATE then keeps the stored value: forEmployee null
            // leaves the column as it is, while true overwrites it.
            var wartosci = new
            {
                Id = formTemplateFieldId,
                FormularzId = formTemplateId ?? formTemplateFieldPutModel.FormTemplateId,
                Opis = formTemplateFieldPutModel.LabelHTML,
                Typ = fieldType ?? formTemplateFieldPutModel.FieldType,
                DlaPracownika = formTemplateFieldId == null ? forEmployee ?? false : forEmployee,
                WidoczneDlaKlienta = formTemplateFieldPutModel.VisibleForClient,
                Aktywne = formTemplateFieldPutModel.Active
            };
            // The insert omits Id so the database assigns it, and the new Id is not returned. The
            // update overwrites label, visibility and Active from the DTO, so callers must pass
            // the complete current values. An Id matching no row changes nothing and raises no
            // error.
            daneDostep.DbORM.ExecuteSql(formTemplateFieldId == null
                ? "INSERT INTO FormularzPole (FormularzId, Opis, Typ, DlaPracownika, WidoczneDlaKlienta, Aktywne) VALUES (@FormularzId, @Opis, @Typ, @DlaPracownika, @WidoczneDlaKlienta, @Aktywne)"
                : "UPDATE FormularzPole SET FormularzId = @FormularzId, Opis = @Opis, Typ = @Typ, DlaPracownika = COALESCE(@DlaPracownika, DlaPracownika), WidoczneDlaKlienta = @WidoczneDlaKlienta, Aktywne = @Aktywne WHERE Id = @Id",
                wartosci);
        }

        #region Niewołane przez zadania tego wydania

        void IFormTemplateFieldProvider.UpdateFormTemplateFieldsOrder(long[] formTemplateFieldIds) => throw new NotSupportedException();
        void IFormTemplateFieldProvider.DeleteFormTemplateField(long formTemplateFieldId, int languageId) => throw new NotSupportedException();
        void IFormTemplateFieldProvider.FillFieldsForFormTemplates(int languageId, params FormTemplateDto[] formTemplates) => throw new NotSupportedException();
        Dictionary<int, FriendlyNameAttribute> IFormTemplateFieldProvider.GetAvailableFormFieldTypesToCreate() => throw new NotSupportedException();
        FriendlyNameAttribute IFormTemplateFieldProvider.GetFriendlyNameForFieldType(TypPolaFormularza fieldType) => throw new NotSupportedException();
        FormTemplateFieldDto[] IFormTemplateFieldProvider.GetFieldsAddedToFormTemplate(long formTemplateId, bool forEmployee, bool onlyActive, int languageId) => throw new NotSupportedException();
        FormTemplateFieldDto IFormTemplateFieldProvider.GetSingleFormTemplateField(long formTemplateFieldId, int languageId) => throw new NotSupportedException();
        FormTemplateFieldDto IFormTemplateFieldProvider.GetDocumentFormTemplateField(FormTemplateDto formTemplate) => throw new NotSupportedException();
        long[] IFormTemplateFieldProvider.GetFieldIdsByFieldType(params TypPolaFormularza[] formFieldTypes) => throw new NotSupportedException();
        void IFormTemplateFieldProvider.SetHasDocumentFieldForFormTemplates(int languageId, params FormTemplateDto[] formTemplates) => throw new NotSupportedException();

        #endregion
    }
}
