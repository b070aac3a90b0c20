using System.Data;
using PrineMex.Database;
using PrineMex.Interfaces;

namespace PrineMex.DL.Infrastructure
{
    /// <summary>Writes to tsysASServers and tsysCurrentScans on behalf of the scanning servers.</summary>
    public class SqlRepository
    {
        /// <summary>Deletes the server's rows of tsysCurrentScans and resets its ClearQueue flag.</summary>
        public void ClearQueueForServer(IDB db, IDbConnection con, AsServer server)
        {
            db.ExecuteNonQuery(con, "DELETE FROM tsysCurrentScans WHERE ScanServer = @server", db.NewDBParameter("@server", server.Servername));
            db.ExecuteNonQuery(con, "UPDATE tsysASServers SET ClearQueue = 0 WHERE Servername = @server", db.NewDBParameter("@server", server.Servername));
            server.ClearQueue = false;
        }

        /// <summary>Marks the scanning servers' data as changed now.</summary>
        public void UpdateAsServersUpdateDate(IDB db, IDbConnection con) =>
            db.ExecuteNonQuery(con, "UPDATE tsysConfig SET AsServersUpdateDate = GETDATE()");
    }
}
