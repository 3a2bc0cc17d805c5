namespace EvroTec.Hurt.Model
{
    public class NewsletterZapisani
    {
    }
}
