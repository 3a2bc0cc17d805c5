namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Grupa zadań (reguł, akcji) uruchamianych na koszyku lub zamówieniu.
    /// </summary>
    public interface IGrupaZadania
    {
    }
}
