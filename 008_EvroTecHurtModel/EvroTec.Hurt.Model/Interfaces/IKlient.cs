using System.Collections.Generic;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IKlient
    {
        long Id { get; }

        int JezykId { get; }

        HashSet<RoleType> Role { get; set; }
    }
}
