namespace EvroTec.Hurt.Liquid.Interfaces
{
    /// <summary> Model przekazywany do szablonów Liquid. </summary>
    public interface ILiquidModel
    {
    }
}
