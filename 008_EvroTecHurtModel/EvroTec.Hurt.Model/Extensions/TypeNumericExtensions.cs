/*
 * Decides whether a type is a built-in numeric primitive. Nullable is unwrapped first, so int? is
 * treated like int.
 */
using System;

namespace EvroTec.Hurt.Model.Extensions
{
    public static class TypeNumericExtensions
    {
        /// <summary> Czy typ (także Nullable) jest liczbowy. </summary>
        public static bool IsNumeric(this Type typ)
        {
            typ = Nullable.GetUnderlyingType(typ) ?? typ;
            switch (Type.GetTypeCode(typ))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    // Type.GetTypeCode reports an enum's underlying integer code, so an int-backed
                    // enum reaches these cases and must be rejected here.
                    return !typ.IsEnum;
                default:
                    return false;
            }
        }
    }
}
