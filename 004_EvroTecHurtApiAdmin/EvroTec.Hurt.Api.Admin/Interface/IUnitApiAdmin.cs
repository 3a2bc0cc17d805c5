/*
 * Declares a UnitApi list read, add and update, and Remove by a HashSet of long ids. UnitApiAdmin
 * implements it.
 */
using EvroTec.Hurt.Api.SdkModel.Unit;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IUnitApiAdmin
    {
        List<UnitApi> Get();
        void Add(IList<UnitApi> units);
        void Update(IList<UnitApi> units);
        void Remove(HashSet<long> unitsIds);
    }
}
