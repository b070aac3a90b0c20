/*
 * Builds the scan settings from the first tsysConfig row and this server's tsysASServers row. Both
 * are read on one connection that Load opens and disposes. DeploymentThreads is not loaded, so it
 * starts at 0.
 */
using System;
using PrineMex.Database;
using PrineMex.DL.Infrastructure;
using PrineMex.Interfaces;

namespace PrineMex.BL
{
    /// <summary>The scan settings of tsysConfig and this server's row of tsysASServers (its deployment threads and queue flag).</summary>
    public class ScanConfig : IScanConfig
    {
        public string ThisServer { get; private set; }
        public int DeploymentThreads { get; set; }
        public int MaxDeploymentThreads { get; private set; }
        public bool DisableScanQueue { get; private set; }
        public TsysAsServersCache TsysAsServersCache { get; private set; }
        public SqlRepository SqlRepository { get; private set; }

        public static ScanConfig Load(IDB db, string thisServer)
        {
            using (var con = db.NewDbConnection())
            {
                db.OpenConn(con);
                using (var command = db.NewDbCommand("SELECT TOP 1 DisableScanQueue FROM tsysConfig", con))
                using (var reader = command.ExecuteReader())
                {
                    reader.Read();
                    var disableScanQueue = Convert.ToBoolean(reader["DisableScanQueue"]);
                    // The reader is closed before the cache runs its own commands on this
                    // connection, which may also insert this server's row.
                    reader.Close();
                    var servers = TsysAsServersCache.Load(db, con, thisServer);
                    // MaxDeploymentThreads is the stored value, or 10 when this server's row was
                    // just added.
                    return new ScanConfig
                    {
                        ThisServer = thisServer,
                        MaxDeploymentThreads = servers.ThisServer.MaxDeploymentThreads,
                        DisableScanQueue = disableScanQueue,
                        TsysAsServersCache = servers,
                        SqlRepository = new SqlRepository()
                    };
                }
            }
        }
    }
}
