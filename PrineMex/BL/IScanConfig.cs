using PrineMex.Database;
using PrineMex.DL.Infrastructure;

namespace PrineMex.BL
{
    /// <summary>The settings that scanning and deployment run by.</summary>
    public interface IScanConfig
    {
        /// <summary>This scanning server's name.</summary>
        string ThisServer { get; }
        /// <summary>Deployment tasks running now.</summary>
        int DeploymentThreads { get; set; }
        int MaxDeploymentThreads { get; }
        bool DisableScanQueue { get; }
        TsysAsServersCache TsysAsServersCache { get; }
        SqlRepository SqlRepository { get; }
    }
}
