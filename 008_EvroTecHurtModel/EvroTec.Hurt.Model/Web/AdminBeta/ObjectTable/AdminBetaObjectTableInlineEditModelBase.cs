/*
 * Base inline-edit payload naming the edited property and the row's primary key as strings.
 */
namespace EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable
{
    public class AdminBetaObjectTableInlineEditModelBase
    {
        public string PropertyName { get; set; }
        public string PrimaryKey { get; set; }
    }
}
