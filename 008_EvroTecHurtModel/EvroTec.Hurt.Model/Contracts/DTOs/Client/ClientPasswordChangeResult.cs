/*
 * Result of a password change attempt. Only the notification text is required; by default
 * PasswordChanged is false and CanChangePassword is true, so a bare result reports no change.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Client
{
    public class ClientPasswordChangeResult
    {
        public ClientPasswordChangeResult(string notification, bool passwordChanged = false, bool canChangePassword = true)
        {
            PasswordChanged = passwordChanged;
            CanChangePassword = canChangePassword;
            Notification = notification;
        }
        public bool PasswordChanged { get; set; }
        public bool CanChangePassword { get; set; }
        public string Notification { get; set; }
    }
}
