/*
 * Declares a class generic over TModel, with no members of its own.
 */
namespace EvroTec.Hurt.Model.Contracts.CSVModels
{
    public class AdminBetaImportStatusModel<TModel>
    {
    }
}
