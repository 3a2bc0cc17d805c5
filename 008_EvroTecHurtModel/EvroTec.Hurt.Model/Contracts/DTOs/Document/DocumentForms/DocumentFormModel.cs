/*
 * Groups a form template, a Tresc page and a list of filled forms into one model.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Form;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentForms
{
    public class DocumentFormModel
    {
        public FormTemplateDto Form { get; set; }
        public Tresc Page { get; set; }
        public List<FilledFormTemplateDto> FilledForms { get; set; }
    }
}
