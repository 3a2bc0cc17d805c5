namespace EvroTec.Hurt.Model.Enums
{
    /// <summary>
    /// Names one basket field to update; values step by ten from 1, and zero is unnamed.
    /// </summary>
    public enum BasketPropertyToUpdate
    {
        AdditionalParameter = 1,
        Payment = 10,
        Delivery = 20,
        Notes = 30,
        Address = 40,
        ShowOnFront = 50
    }
}
