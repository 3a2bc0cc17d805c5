/*
 * Carries the outcome of an address check as a pass or fail flag plus a message.
 */
namespace EvroTec.Hurt.Model.Validations
{
    public class AdressValidationResult
    {
        public bool IsAddressCorrect { get; set; }
        public string Message { get; set; }
    }
}
