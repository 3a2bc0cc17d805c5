/*
 * Lists the filter inputs of the table of all filled forms, each with a forced editor type. Each
 * of the five dictionary inputs names the API path that fills its picker.
 * AdminBetaAllFilledFormTableModel refers to these properties by nameof in its FilterPropertyName
 * settings.
 */
using ServiceStack;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Form.FilledForm
{
    [FriendlyName("Wszystkie wypełnione formularze")]
    public class AdminBetaAllFilledFormTableFilter : AdminBetaObjectTableFilter
    {
        [FriendlyName("Formularz")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/form/dictionary/allFormTemplates")]
        public long[] FormTemplateIds { get; set; }

        [FriendlyName("Tytuł")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Title { get; set; }

        [FriendlyName("Autor")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/form/dictionary/allFilledFormAuthors")]
        public long[] AuthorIds { get; set; }

        /// <summary>
        /// A single nullable employee id, unlike the id arrays of the other pickers, so only one
        /// assigned employee can be chosen.
        /// </summary>
        [FriendlyName("Pracownik przypisany")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/client/employeeDictionary")]
        public long? AssignedEmployeeId { get; set; }

        [FriendlyName("Status")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/form/dictionary/status")]
        public long[] StatusIds { get; set; }

        /// <summary>
        /// Nullable, so the input can be true, false or unset.
        /// </summary>
        [FriendlyName("Archiwalny")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? Archive { get; set; }
    }
}
