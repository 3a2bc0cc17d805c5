/*
 * Fluent filter contract for client profile settings. Each method adds a condition, for example on
 * ids, client ids, setting types, access levels, or additional or value text, and returns the
 * contract type so calls chain.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Contracts.Filters.ClientProfile
{
    public interface IFilterProfilKlientaDb
    {
        IFilterProfilKlientaDb WithIds(params long[] ids);
        IFilterProfilKlientaDb WithClientIds(params long[] clientIds);
        IFilterProfilKlientaDb WithTypes(params TypUstawieniaKlienta[] types);
        IFilterProfilKlientaDb WithAccessLevels(params AccesLevel[] accessLevels);
        IFilterProfilKlientaDb WithAdditional(string additional);
        IFilterProfilKlientaDb WithValue(string value);
        IFilterProfilKlientaDb WithDefaultValues();
        IFilterProfilKlientaDb WithAdditionalAsNullOrEqual(string additional);
    }
}
