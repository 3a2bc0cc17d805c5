namespace EvroTec.Hurt.Api.SdkModel.Sync.Interface
{
    /// <summary>
    /// Obiekt, ktorego pola oznaczone UstawianeZParsowErp synchronizator ustawia z parsow ERP
    /// </summary>
    public interface IObslugaParsowSynchronizator
    {
    }
}
