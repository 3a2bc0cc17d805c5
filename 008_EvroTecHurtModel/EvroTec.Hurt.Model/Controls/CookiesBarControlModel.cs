/*
 * Carries one message string, fixed at construction because Message has no setter.
 */
namespace EvroTec.Hurt.Model.Controls
{
    public class CookiesBarControlModel
    {
        public CookiesBarControlModel(string message)
        {
            Message = message;
        }
        public string Message { get; }
    }
}
