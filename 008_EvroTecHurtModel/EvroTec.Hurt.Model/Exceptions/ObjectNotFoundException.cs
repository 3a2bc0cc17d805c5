/*
 * Context exception that also keeps the missing id, as an object, and the object name.
 */
using System.Security.Permissions;

namespace EvroTec.Hurt.Model.Exceptions
{
    public class ObjectNotFoundException : ContextException
    {
        public ObjectNotFoundException(
            object missingId,
            string objectName,
            string description)
            : base(missingId, objectName, description)
        {
            MissingId = missingId;
            ObjectName = objectName;
        }

        /// <summary>
        /// Passes a null name and builds the description from the id, so ObjectName stays null
        /// here; ToString still prints the id whenever it is not blank.
        /// </summary>
        public ObjectNotFoundException(
            object missingId)
            : base(missingId, null, $"Object with ID: {missingId} was not found")
        {
            MissingId = missingId;
        }
        public object MissingId { get; }
        public string ObjectName { get; }
    }
}
