namespace EvroTec.Hurt.Core.Configuration
{
    /// <summary>
    /// Ustawienia HTML strony.
    /// </summary>
    public class HtmlSettingsDto
    {
    }
}
