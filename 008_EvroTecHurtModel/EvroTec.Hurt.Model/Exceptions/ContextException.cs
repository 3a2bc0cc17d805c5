/*
 * Defines exceptions meant to be shown to the client, with ContextException adding a context id,
 * its name and a description. Its constructor formats the base Message from the description, the
 * name and the id, and it also keeps each of them separately, with the id turned into a string.
 * ToString skips an id or a name that is empty or whitespace-only and always ends with Message.
 * The other classes here only route their arguments into ContextException, and
 * ImpossibleOperationException can also be built from a description alone.
 */
using System.Text;

namespace EvroTec.Hurt.Model.Exceptions
{
    public class ContextException : ExceptionToShowClient
    {
        public ContextException(
            object contextId,
            string contextIdName,
            string description)
            : base(string.Format("{0}, [{1}], [{2}] ]", description, contextIdName, contextId))
        {
            // The ?. operator turns a null id into a null string, so the blank check in ToString
            // then leaves the id out.
            ContextId = contextId?.ToString();
            ContextIdName = contextIdName;
            Description = description;
        }
        public string ContextId { get; }
        public string ContextIdName { get; }
        public string Description { get; }
        public override string ToString()
        {
            var msg = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(ContextId))
            {
                msg.Append("Context id: " + ContextId + " ");
            }
            if (!string.IsNullOrWhiteSpace(ContextIdName))
            {
                msg.Append("Context id name: " + ContextIdName + " ");
            }
            msg.Append("Message:" + Message);
            return msg.ToString();
        }
    }
    public class DeficientObjectException : ContextException
    {
        public DeficientObjectException(object contextId, string contextIdName, string description = "")
            : base(contextId, contextIdName, description)
        {
        }
    }
    public abstract class ExceptionToShowClient : System.Exception
    {
        public ExceptionToShowClient(string message)
            : base(message)
        {
        }
    }
    public class ImpossibleOperationException : ContextException
    {
        public ImpossibleOperationException(object contextId, string contextIdName, string description = "")
            : base(contextId, contextIdName, description)
        {
        }

        public ImpossibleOperationException(string desc) : base(null, null, desc)
        {

        }
    }
}
