/*
 * Describes one row of the sent e-mail admin table, where each attributed property is a column.
 * Its AdminObjectTableColumn attribute sets ordering, default visibility, the cell editor and,
 * through nameof, the AdminBetaEmailMessageTableFilter criterion that filters it. Several columns
 * bind to filters with another name, such as Title to EmailTitle, IsOpened to Opened and
 * NewsletterName to NewsletterId. Follow FilterPropertyName rather than matching names.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Model.AdminBeta.EmailMessage
{
    [FriendlyName("Wysłane wiadomości e-mail")]
    public class AdminBetaEmailMessageTableModel : AdminBetaObjectTableModelWithActions
    {
        /// <summary>
        /// The id column can be ordered and filtered but is hidden by default.
        /// </summary>
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = nameof(AdminBetaEmailMessageTableFilter.Id))]
        public long Id { get; set; }

        [FriendlyName("Tytuł")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaEmailMessageTableFilter.EmailTitle))]
        public string Title { get; set; }

        [FriendlyName("Odbiorca")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaEmailMessageTableFilter.To))]
        public string To { get; set; }

        [FriendlyName("Nadawca")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaEmailMessageTableFilter.From))]
        public string From { get; set; }
        
        [FriendlyName("Kopia BCC")]
        [AdminObjectTableColumn(CanOrder = true, IsVisibleByDefault = false, FilterPropertyName = nameof(AdminBetaEmailMessageTableFilter.Bcc))]
        public string Bcc { get; set; }

        /// <summary>
        /// The only column with a DefaultSortDirection, set to Descending. The row holds a
        /// non-nullable DateTime while the filter uses DateTime?.
        /// </summary>
        [FriendlyName("Data stworzenia")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaEmailMessageTableFilter.CreationDate),DefaultSortDirection = AdminBetaObjectTableSortDirection.Descending)]
        public DateTime CreationDate { get; set; }
        
        [FriendlyName("Komunikat błędu")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaEmailMessageTableFilter.ErrorMessage))]
        public string ErrorMessage { get; set; }

        [FriendlyName("Wysłany")]
        [AdminObjectTableColumn(CanOrder = true, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool, FilterPropertyName = nameof(AdminBetaEmailMessageTableFilter.Sent))]
        public bool Sent { get; set; }

        [FriendlyName("Przechwycony")]
        [AdminObjectTableColumn(CanOrder = true, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool, FilterPropertyName = nameof(AdminBetaEmailMessageTableFilter.Sandbox))]
        public bool Sandbox { get; set; }

        /// <summary>
        /// SentDate is nullable and has no filter criterion.
        /// </summary>
        [FriendlyName("Data wysyłki")]
        [AdminObjectTableColumn(CanOrder = true)]
        public DateTime? SentDate { get; set; }
        
        [FriendlyName("Mail został otwarty")]
        [AdminObjectTableColumn(CanOrder = true, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool, FilterPropertyName = nameof(AdminBetaEmailMessageTableFilter.Opened))]
        public bool IsOpened { get; set; }

        [FriendlyName("Kampania newslettera")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaEmailMessageTableFilter.NewsletterId))]
        public string NewsletterName { get; set; }

        /// <summary>
        /// The column and its filter use the reversed names ZalacznikiPliki and PlikiZalaczniki, so
        /// the link between them holds only through nameof.
        /// </summary>
        [FriendlyName("Załączniki")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaEmailMessageTableFilter.PlikiZalaczniki))]
        public string ZalacznikiPliki { get; set; }

        /// <summary>
        /// Unlike the columns above it carries no attributes, and it keeps the newsletter id beside
        /// the NewsletterName text.
        /// </summary>
        public int? NewsletterId { get; set; }
    }
}
