/*
 * Three upstep placements, each with a FriendlyName label; Upstep (0), front and rear, is the
 * default value.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.CustomProjects.Enums
{
    public enum WheelUpstepType
    {
        [FriendlyName("Front and rear")]
        Upstep = 0,
        [FriendlyName("Rear only")]
        RearUpstep = 1,
        [FriendlyName("Front only")]
        FrontUpstep = 2,
    }
}
