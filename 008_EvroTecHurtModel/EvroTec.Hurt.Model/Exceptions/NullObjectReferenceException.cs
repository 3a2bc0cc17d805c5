/*
 * Context exception with a null context id that stores the object name both as the context name
 * and in ObjectName; the one-argument form builds its description from that name.
 */
using System.Security.Permissions;

namespace EvroTec.Hurt.Model.Exceptions
{
    public class NullObjectReferenceException : ContextException
    {
        public NullObjectReferenceException(string objectName)
            : base(null, objectName, "Object name: " + objectName + " is null")
        {
            ObjectName = objectName;
        }

        public NullObjectReferenceException(string objectName, string desc) : base(null, objectName, desc)
        {
            ObjectName = objectName;
        }

        public string ObjectName { get; }
    }
}
