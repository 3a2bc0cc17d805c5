namespace EvroTec.Hurt.Model.Api
{
    /// <summary>
    /// Wiersz tabeli danych zwracanej przez API; kolumnami są propertisy klasy pochodnej
    /// </summary>
    public abstract class DatatableBaseApiModel
    {
    }
}
