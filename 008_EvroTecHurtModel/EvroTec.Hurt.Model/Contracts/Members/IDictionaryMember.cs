using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Contracts.Members
{
    /// <summary>
    /// Publicly available property of object.
    /// Converted to KeyValuePair.
    /// </summary>
    public interface IDictionaryMember
    {
        /// <summary>
        /// Key and value are both strings, so implementers must format non-string members
        /// themselves.
        /// </summary>
        KeyValuePair<string, string> AsDictionaryMember();
    }
}
