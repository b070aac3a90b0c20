using System;
using System.Data;
using PrineMex.Interfaces;

namespace PrineMex.Database
{
    /// <summary>A scanning server's row of tsysASServers.</summary>
    public class AsServer
    {
        public string Servername { get; set; }
        /// <summary>Set from the console to have the server clear its scan queue.</summary>
        public bool ClearQueue { get; set; }
        public int MaxDeploymentThreads { get; set; } = 10;
    }

    /// <summary>The rows of tsysASServers that this server reads.</summary>
    public class TsysAsServersCache
    {
        public AsServer ThisServer { get; private set; }

        /// <summary>Reads this server's row, adding it when the server is new.</summary>
        public static TsysAsServersCache Load(IDB db, IDbConnection con, string thisServer)
        {
            var server = new AsServer { Servername = thisServer };
            bool found;
            using (var command = db.NewDbCommand("SELECT ClearQueue, MaxDeploymentThreads FROM tsysASServers WHERE Servername = @name", con))
            {
                db.AddParameterWithValue(command, "@name", thisServer);
                using (var reader = command.ExecuteReader())
                {
                    found = reader.Read();
                    if (found)
                    {
                        server.ClearQueue = Convert.ToBoolean(reader["ClearQueue"]);
                        server.MaxDeploymentThreads = Convert.ToInt32(reader["MaxDeploymentThreads"]);
                    }
                }
            }
            if (!found)
                db.ExecuteNonQuery(con, "INSERT INTO tsysASServers (Servername, ClearQueue) VALUES (@name, 0)", db.NewDBParameter("@name", thisServer));
            return new TsysAsServersCache { ThisServer = server };
        }
    }
}
