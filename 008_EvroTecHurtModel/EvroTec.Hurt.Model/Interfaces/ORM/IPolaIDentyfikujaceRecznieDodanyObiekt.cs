/*
 * Lets an object report, through one bool method, whether it was added by hand.
 */
namespace EvroTec.Hurt.Model.Interfaces.ORM
{
    public interface IPolaIDentyfikujaceRecznieDodanyObiekt
    {
        bool RecznieDodany();
    }
}
