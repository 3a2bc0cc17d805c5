/*
 * Backfills FallbackValue on stored filled form fields from their current Wartosc, for two kinds
 * of template field selected by FormularzPole.Typ. Both public methods call one private helper
 * with a field type and a SQL condition on the existing fallback. The helper runs a single UPDATE
 * over all matching rows through the injected IDaneDostep.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Providers.Form;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.Contracts.DTOs.Form;
using EvroTec.Hurt.Model.Enums;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.Providers.Form
{
    /// <summary>
    /// Poprawki pól formularzy wypełnionych dla skryptów aktualizacyjnych: wartość zastępcza (FallbackValue) pól z dokumentami
    /// to ich zapisana wartość, pokazywana, gdy wybranego dokumentu już nie ma.
    /// </summary>
    public class FormCsharpUpdateScriptsProvider : IFormCsharpUpdateScriptsProvider
    {
        private readonly IDaneDostep daneDostep;

        public FormCsharpUpdateScriptsProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary> Polom z produktami z dokumentów bez wartości zastępczej nadaje ich wartość. </summary>
        public void SetFallbackValueForDocumentItemFilledFields()
        {
            // For invoice product fields only a NULL fallback counts as missing; an empty string
            // fallback is kept as it is.
            UstawWartoscZastepcza(TypPolaFormularza.ProduktyFaktury, "FallbackValue IS NULL");
        }

        /// <summary> Polom z dokumentami do wyboru z pustą wartością zastępczą nadaje ich wartość. </summary>
        public void UpdateDocumentSelectListFieldInvalidFallbackValues()
        {
            // For document select fields an empty string also counts as missing: COALESCE turns
            // NULL into '', so both cases match.
            UstawWartoscZastepcza(TypPolaFormularza.DokumentWybor, "COALESCE(FallbackValue, '') = ''");
        }

        private void UstawWartoscZastepcza(TypPolaFormularza typ, string warunek)
        {
            // Rows with a NULL Wartosc are skipped, since copying them would leave the fallback
            // missing anyway. Running the update again changes nothing new, because a filled row
            // no longer meets the condition. The one exception is a document select row whose
            // value is an empty string, which is simply set to '' again.
            daneDostep.DbORM.ExecuteNonQuery($"UPDATE FormularzWypelnionyPole SET FallbackValue = Wartosc WHERE {warunek} AND Wartosc IS NOT NULL " +
                "AND FormularzPoleId IN (SELECT Id FROM FormularzPole WHERE Typ = @typ)", new { typ });
        }

        #region Niewołane przez zadania tego wydania

        Dictionary<long, string> IFormCsharpUpdateScriptsProvider.GetOldSelectListFormTemplateFieldOptions() => throw new NotSupportedException();
        Dictionary<long, KeyValuePair<string, string>> IFormCsharpUpdateScriptsProvider.GetOldDocumentSelectListFieldConfig() => throw new NotSupportedException();
        Dictionary<long, KeyValuePair<string, string>> IFormCsharpUpdateScriptsProvider.GetOldDocumentItemsFromDocumentsFieldConfig() => throw new NotSupportedException();
        void IFormCsharpUpdateScriptsProvider.UpdateOldFormTemplateFieldsParameters(Dictionary<long, string> idVsParametersDictionary) => throw new NotSupportedException();
        Dictionary<long, string> IFormCsharpUpdateScriptsProvider.GetProductSelectListFieldConfig() => throw new NotSupportedException();
        void IFormCsharpUpdateScriptsProvider.UpdateOldProductSelectListFieldsParameters(Dictionary<long, string> idVsParametersDictionary) => throw new NotSupportedException();
        FilledFormTemplateFieldDto[] IFormCsharpUpdateScriptsProvider.GetFilledFormTemplateFieldsWithOldFallbackValueFormat() => throw new NotSupportedException();
        void IFormCsharpUpdateScriptsProvider.GenerateMissingFallbackValuesForFilledFormTemplateFields() => throw new NotSupportedException();

        #endregion
    }
}
