/*
 * Where an action link opens: the current window or a new one.
 */
namespace EvroTec.Hurt.Model.Enums.AdminBeta.ActionLink
{
    public enum LinkTarget
    {
        CurrentWindow,
        NewWindow,
    }
}
