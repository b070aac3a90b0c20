using System.Threading.Tasks;

namespace PrineMex.BL
{
    public interface ITaskHandler
    {
        /// <summary>Starts an unstarted task now or once a deployment thread is free.</summary>
        void AddTask(Task t);
    }
}
