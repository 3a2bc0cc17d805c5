using System.Collections.Generic;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IKlient
    {
        HashSet<RoleType> Role { get; set; }
    }
}
