/*
 * Shapes one filled form as a row of a datatable API response, adding its fields to
 * DatatableBaseApiModel. Its properties carry only display names, with no editor or column
 * attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using EvroTec.Hurt.Model.Api;
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.AdminBeta.Form.FilledForm
{
    public class ApiDatatableFilledFormTemplate : DatatableBaseApiModel
    {
        [FriendlyName("Tytuł formularza")]
        public string FilledFormIndex { get; set; }

        [FriendlyName("Archiwalny")]
        public bool Archive { get; set; }

        /// <summary>
        /// A DateTime here, while the list filter takes the creation date as a string with a
        /// DateRange editor.
        /// </summary>
        [FriendlyName("Data dodania")]
        public DateTime CreatedOn { get; set; }
        
        [FriendlyName("Nazwa autora")]
        public string AuthorName { get; set; }

        [FriendlyName("Nazwa pracownika przypisanego do formularza")]
        public string AssignedEmployeeName { get; set; }

        [FriendlyName("Status")]
        public string CurrentStatusName { get; set; }

        [FriendlyName("Nazwa dokumentu")]
        public string DocumentName { get; set; }
    }
}
