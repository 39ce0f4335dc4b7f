// Stand-in for OpenExpressApp (namespaces OpenExpressApp.ORM and OpenExpressApp.DB.Utils): hands the
// lite stand-in an IDb for a connection, or for a connection string named in the .config.
using System.ComponentModel;
using System.Configuration;
using System.Data;
using lite;

namespace OpenExpressApp.ORM
{
    public class DbFactory
    {
        private static readonly DbFactory _instance = new DbFactory();

        public static DbFactory Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// An IDb on the connection's connection string; it is closed when the connection is
        /// disposed, since the connection's owner disposes that and not the IDb.
        /// </summary>
        public IDb GetDb(IDbConnection connection)
        {
            var db = new PgDb(connection.ConnectionString);
            var component = connection as IComponent;
            if (component != null)
                component.Disposed += (sender, e) => db.Dispose();
            return db;
        }
    }
}

namespace OpenExpressApp.DB.Utils
{
    public static class DBHelper
    {
        /// <summary>An IDb on the connection string of that name; the caller disposes it.</summary>
        public static IDb CreateDb(string connectionStringName)
        {
            return new PgDb(ConfigurationManager.ConnectionStrings[connectionStringName].ConnectionString);
        }
    }
}
