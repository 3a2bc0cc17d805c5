/*
 * Context exception that adds nothing of its own; its description defaults to an empty string.
 */
namespace EvroTec.Hurt.Model.Exceptions
{
    public class RegexValidationException : ContextException
    {
        public RegexValidationException(object contextId, string contextIdName, string description = "")
            : base(contextId, contextIdName, description)
        {
        }
    }
}
