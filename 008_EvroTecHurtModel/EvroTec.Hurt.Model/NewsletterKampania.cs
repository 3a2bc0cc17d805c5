namespace EvroTec.Hurt.Model
{
    public class NewsletterKampania
    {
    }
}
