/*
 * Declares admin-panel feature work: a filtered, ordered feature table that takes a nullable
 * attribute id, creating a feature from a FeatureDto with a long result, and deleting one by id.
 */
using EvroTec.Hurt.Model.AdminBeta.Feature;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Feature;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers.Feature
{
    public interface IAdminBetaFeatureProvider
    {
        AdminBetaObjectTable<AdminBetaFeatureTableModel> GetFilteredAndOrderedFeatureAdminTable(
            int? attributeId,
            AdminBetaFeatureTableFilter tableFilterModel,
            ClientLightDto requestingClient,
            int languageId);

        long CreateFeature(FeatureDto featureDto);

        void DeleteFeature(long id);
    }
}
