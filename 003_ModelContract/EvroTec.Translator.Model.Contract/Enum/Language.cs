using System;

namespace EvroTec.Translator.Model.Contract.Enum
{
    /// <summary>
    /// Each member has an explicit number, so renumbering one changes which language any stored or
    /// cast integer means.
    /// </summary>
    public enum Language
    {
        /// <summary>
        /// Zero is None, so a Language that was never set reads as None rather than as a real
        /// language.
        /// </summary>
        None = 0,

        //
        // Summary:
        //     Represents the Bulgarian language.
        Bulgarian = 1,

        //
        // Summary:
        //     Represents the Czech language.
        Czech = 2,

        Danish = 3,

        German = 4,

        Greek = 5,

        //
        // Summary:
        //     Represents the English language.
        English = 6,

        //
        // Summary:
        //     Represents the Spanish language.
        Spanish = 7,

        Estonian = 8,

        Finnish = 9,

        French = 10,

        Hungarian = 11,

        Indonesian = 12,

        Italian = 13,

        Japanese = 14,
        Lithuanian = 15,
        Latvian = 16,
        Dutch = 17,
        Polish = 18,
        Portuguese = 19,
        Romanian = 20,
        Russian = 21,
        Slovak = 22,
        Slovenian = 23,
        Swedish = 24,
        Turkish = 25,
        Ukrainian = 26,

        Chinese = 27
    }
}
