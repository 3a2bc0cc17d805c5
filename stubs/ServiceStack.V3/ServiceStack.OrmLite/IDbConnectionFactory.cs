// Stands in for ServiceStack v3's ServiceStack.OrmLite.IDbConnectionFactory.
using System.Data;

namespace ServiceStack.OrmLite
{
    public interface IDbConnectionFactory
    {
        IDbConnection OpenDbConnection();
    }
}
