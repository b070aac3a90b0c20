using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using PrineMex.BL;

namespace PrineMex.Deployment
{
    public class TaskHandler : ITaskHandler
    {
        private readonly IScanConfig _scanConfig;
        private readonly ConcurrentQueue<Task> _queue = new ConcurrentQueue<Task>();
        private readonly object _locker = new object();

        public TaskHandler(IScanConfig scanConfig)
        {
            this._scanConfig = scanConfig ?? throw new ArgumentNullException("scanConfig");
        }

        public void AddTask(Task t)
        {
            lock (this._locker)
            {
                // At the limit, the task waits unstarted in the queue.
                if (this._scanConfig.DeploymentThreads < this._scanConfig.MaxDeploymentThreads)
                    this.StartTask(t);
                else
                    this._queue.Enqueue(t);
            }
        }

        private void ExecuteNextTask()
        {
            Task task;
            if (!this._queue.TryDequeue(out task))
                return;
            this.StartTask(task);
        }

        private void StartTask(Task task)
        {
            // Runs only under _locker, both from AddTask and from the continuation, so the shared
            // counter check and increment stay consistent. The continuation is attached before
            // Start so it cannot miss completion.
            this._scanConfig.DeploymentThreads++;
            task.ContinueWith(i =>
            {
                lock (this._locker)
                {
                    // Freeing one slot and starting the next queued task in the same lock keeps
                    // the running count at or below the limit, with queued tasks taken in arrival
                    // order.
                    this._scanConfig.DeploymentThreads--;
                    this.ExecuteNextTask();
                }
            }
            );
            task.Start();
        }
    }
}
