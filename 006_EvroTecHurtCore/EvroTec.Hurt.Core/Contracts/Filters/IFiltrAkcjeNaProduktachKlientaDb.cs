/*
 * Declares a chainable filter for client product actions. Each method returns the filter itself,
 * so the id, active, type and comment criteria can be combined in one call chain.
 */
using System;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFiltrAkcjeNaProduktachKlientaDb
    {
        IFiltrAkcjeNaProduktachKlientaDb FilterById(int id);
        IFiltrAkcjeNaProduktachKlientaDb FilterByIds(params int[] ids);
        IFiltrAkcjeNaProduktachKlientaDb FilterByActive(bool active);
        IFiltrAkcjeNaProduktachKlientaDb FilterByTypes(params Type[] types);
        IFiltrAkcjeNaProduktachKlientaDb FilterByComment(string comment);
    }
}
