/*
 * Context exception with no members of its own; it only routes the id, name and optional
 * description to ContextException.
 */
namespace EvroTec.Hurt.Model.Exceptions
{
    public class TooLongValidationException : ContextException
    {
        public TooLongValidationException(object contextId, string contextIdName, string description = "")
            : base(contextId, contextIdName, description)
        {
        }
    }
}
