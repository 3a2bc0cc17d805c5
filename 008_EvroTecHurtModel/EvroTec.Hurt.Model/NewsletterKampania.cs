/*
 * Holds a newsletter campaign as an integer Id and a StatusNewsletter status.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Kampania newslettera.
    /// </summary>
    public class NewsletterKampania
    {
        public int Id { get; set; }

        public StatusNewsletter Status { get; set; }
    }
}
