/*
 * Bootstrap breakpoints xs to xl, valued 0 to 4; each label's second text gives the width
 * threshold, from below 576 up to 1200 and above.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    public enum SzerokoscBootstrap
	{
        [FriendlyName("xs","< 576")]
        ExtraSmall = 0,

        [FriendlyName("sm", "≥ 576")]
        Small = 1,

        [FriendlyName("md", "≥ 768")]
        Medium = 2,

        [FriendlyName("lg", "≥ 992")]
        Large = 3,

        [FriendlyName("xl", "≥ 1200")]
        ExtraLarge = 4

    }
}
