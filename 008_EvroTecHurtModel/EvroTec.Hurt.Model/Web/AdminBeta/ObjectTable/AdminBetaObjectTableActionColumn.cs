/*
 * Column preset whose display name is "Akcja" and whose PropertyName is the shared
 * ActionsPropertyName key.
 */
namespace EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable
{
    public class AdminBetaObjectTableActionColumn : AdminBetaObjectTableColumn
    {
        public AdminBetaObjectTableActionColumn()
        {
            this.FriendlyName = "Akcja";
            this.PropertyName = ActionsPropertyName;
        }

        public static string ActionsPropertyName = "TableActions";
    }
}
