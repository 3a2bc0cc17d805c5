/*
 * Liquid template model for one filled form. It carries the author id and two positions given by
 * the caller: the form's index among all filled forms and its index among that author's forms.
 */
using EvroTec.Hurt.Liquid.Interfaces;
using EvroTec.Hurt.Model.Contracts.DTOs.Form;

namespace EvroTec.Hurt.Model.LiquidModels.Form
{
    public class FilledFormTemplateLiquidModel: ILiquidModel
    {
        public int FilledFormIndex { get; set; }
        public int FilledFormByAuthorIndex { get; set; }
        public long AuthorId { get; set; }

        public FilledFormTemplateLiquidModel(FilledFormTemplateDto filledForm, int index, int indexByAuthor)
        {
            AuthorId = filledForm.AuthorId;
            FilledFormIndex = index;
            FilledFormByAuthorIndex = indexByAuthor;
        }
    }
}
