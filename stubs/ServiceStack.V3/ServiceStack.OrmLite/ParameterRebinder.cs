// Stands in for ServiceStack v3's ServiceStack.OrmLite.ParameterRebinder: puts other parameters in place of a lambda's when predicates are joined.
using System.Collections.Generic;
using System.Linq.Expressions;

namespace ServiceStack.OrmLite
{
    public class ParameterRebinder : ExpressionVisitor
    {
        private readonly Dictionary<ParameterExpression, ParameterExpression> map;

        /// <summary>
        /// Private here, so rebinding goes only through ReplaceParameters, whereas the library's
        /// rebinder has a public constructor.
        /// </summary>
        private ParameterRebinder(Dictionary<ParameterExpression, ParameterExpression> map)
        {
            this.map = map ?? new Dictionary<ParameterExpression, ParameterExpression>();
        }

        public static Expression ReplaceParameters(Dictionary<ParameterExpression, ParameterExpression> map, Expression exp)
        {
            return new ParameterRebinder(map).Visit(exp);
        }

        protected override Expression VisitParameter(ParameterExpression node)
        {
            ParameterExpression replacement;
            return map.TryGetValue(node, out replacement) ? replacement : base.VisitParameter(node);
        }
    }
}
