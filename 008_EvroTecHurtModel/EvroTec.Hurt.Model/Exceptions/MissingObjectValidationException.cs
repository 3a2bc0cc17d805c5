/*
 * Context exception that always passes an empty string as the context id, so its ToString never
 * prints an id.
 */
namespace EvroTec.Hurt.Model.Exceptions
{
    public class MissingObjectValidationException : ContextException
    {
        public MissingObjectValidationException(string contextIdName, string description = "")
            : base("", contextIdName, description)
        {
        }
    }
}
