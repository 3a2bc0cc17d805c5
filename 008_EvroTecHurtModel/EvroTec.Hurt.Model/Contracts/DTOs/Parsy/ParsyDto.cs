/*
 * Maps a field of a given parse type to ERP field names and a default value, and defines equality
 * between such mappings by their ERP field names alone.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Parsy
{
    public class ParsyDto : IEquatable<ParsyDto>
    {
        public int Id { get; set; }
        public ParsyType ParsyType { get; set; }
        public string Field { get; set; }
        public string[] ErpFieldNames { get; set; }
        public string DefaultFieldValue { get; set; }
        public string ErpDefualtFieldName { get; set; }

        /// <summary>
        /// Throws on null. Otherwise two null arrays are equal and one null is unequal. Arrays
        /// match when their lengths agree and every name here appears in other, so {A,A,B} equals
        /// {A,B,B}.
        /// </summary>
        public bool Equals(ParsyDto other)
        {
            if ((object)other == null)
            {
                throw new ArgumentNullException("other");
            }

            if (ErpFieldNames == null && other.ErpFieldNames == null)
            {
                return true;
            }

            if (ErpFieldNames == null || other.ErpFieldNames == null)
            {
                return false;
            }

            return ErpFieldNames.Length == other.ErpFieldNames.Length && ErpFieldNames.Except(other.ErpFieldNames).Any() == false;
        }

        /// <summary>
        /// Uses only the array length, which instances that compare equal always share.
        /// </summary>
        public override int GetHashCode()
        {
            return ErpFieldNames?.Length ?? 0;
        }
    }

    public class ParsyOptionsDto
    {
        public ParsyType ParsyType { get; set; }
        public string[] AvailableValues { get; set; }
    }
}
