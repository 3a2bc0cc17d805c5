/*
 * Links a document id to an optional related document id and a number, with value equality over
 * all three.
 */
using System;

namespace EvroTec.Hurt.Api.SdkModel.Document
{
    public class DocumentRelationApi : IEquatable<DocumentRelationApi>
    {
        public long IdDokumentu { get; set; }
        public long? IdPowiazanego { get; set; }
        public string Numer { get; set; }
        public bool Equals(DocumentRelationApi other)
        {
            if (other == null)
            {
                return false;
            }

            // The same-reference check returns early. Numer is then compared with ordinal,
            // case-sensitive string equality.
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return IdDokumentu == other.IdDokumentu &&
                   IdPowiazanego == other.IdPowiazanego &&
                   Numer == other.Numer;
        }

        public override int GetHashCode()
        {
            // Example: IdDokumentu 1 with the other two null gives ((17*23+1)*23)*23 = 207368.
            var hash = 17;
            hash = hash * 23 + IdDokumentu.GetHashCode();
            hash = hash * 23 + (IdPowiazanego?.GetHashCode() ?? 0);
            hash = hash * 23 + (Numer?.GetHashCode() ?? 0);
            return hash;
        }
    }
}
