/*
 * Pairs the current language with an array of languages to show; neither is checked against the
 * other.
 */
using EvroTec.Hurt.Model.Contracts.DTOs;

namespace EvroTec.Hurt.Model.Controls.Language
{
    public class LanguageSwitchControlModel
    {
        public LanguageDto CurrentLanguage { get; set; }

        public LanguageDto[] LanguagesToShow { get; set; }
    }
}
