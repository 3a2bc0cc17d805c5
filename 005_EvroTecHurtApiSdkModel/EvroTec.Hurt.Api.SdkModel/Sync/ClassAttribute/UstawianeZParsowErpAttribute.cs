/*
 * Attribute with a Wymagany flag. The parameterless constructor leaves it false; the other
 * constructor sets it explicitly.
 */
using System;

namespace EvroTec.Hurt.Api.SdkModel.Sync.ClassAttribute
{
    public class UstawianeZParsowErpAttribute : System.Attribute
    {
        public bool Wymagany { get; set; }

        public UstawianeZParsowErpAttribute(bool wymagany)
        {
            Wymagany = wymagany;
        }

        public UstawianeZParsowErpAttribute()
        {
        }
    }
}
