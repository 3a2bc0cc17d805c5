/*
 * Pairs a client patch key with an untyped value, both set by the constructor. Value is a public
 * object field, so readers must cast it.
 */
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.Contracts.Selectors
{
 public class ClientPatchElement
    {
        public PatchKey.Client PatchElement { get; set; }

        public object Value;

        public ClientPatchElement(PatchKey.Client patchElement, object value)
        {
            PatchElement = patchElement;
            Value = value;
        }
    }
}
