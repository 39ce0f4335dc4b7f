// Stand-in for CSLA .NET 3.x (Csla.Data.ConnectionManager): a connection made with the connection
// string of that name from the application's .config. It is handed on, not opened.
using System;
using System.Configuration;
using System.Data;

namespace Csla.Data
{
    public class ConnectionManager<C> : IDisposable where C : IDbConnection, new()
    {
        private ConnectionManager(string connectionString)
        {
            Connection = new C();
            Connection.ConnectionString = connectionString;
        }

        public static ConnectionManager<C> GetManager(string database)
        {
            var settings = ConfigurationManager.ConnectionStrings[database];
            if (settings == null)
                throw new ConfigurationErrorsException("No connection string named " + database);
            return new ConnectionManager<C>(settings.ConnectionString);
        }

        public C Connection { get; private set; }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }
}
