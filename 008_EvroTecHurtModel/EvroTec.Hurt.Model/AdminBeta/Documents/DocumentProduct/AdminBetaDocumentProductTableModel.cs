/*
 * Product table model that adds nothing to AdminBetaObjectTableModelWithActions.
 */
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Documents.DocumentProduct
{
    public class AdminBetaDocumentProductTableModel : AdminBetaObjectTableModelWithActions
    {
    }
}
