/*
 * Keeps this scan server's rows in tsysCurrentScans in step with the scans it runs. NewScan
 * inserts a row at once and returns its ScanID as the scan reference, while UpdateScan and
 * DeleteScan only record the change in a queue that all instances share, to be written by
 * ProcessScanQueue. A change still waiting in the queue is altered in place when a later call
 * matches it by reference or target. When this server's ClearQueue flag is set, scanning is
 * interrupted, the wait queues and this server's rows are cleared, and the process table and IP
 * process list entries are queued again as inserts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using PrineMex.BL;
using PrineMex.DL;
using PrineMex.DL.Infrastructure;
using PrineMex.Domain;
using PrineMex.Domain.Scanning;
using PrineMex.IBL;
using PrineMex.Logging;
using PrineMex.Utilities;
using PrineMex.Utilities.BaseClasses;
using PrineMex.Utilities.Collections;
using PrineMex.Utilities.Data;
using PrineMex.Utilities.ELinq;
using PrineMex.Interfaces;
using PrineMex.Queue;

namespace PrineMex.Helper
{
    public class ScanProgress : IScanProgress
    {
        private readonly IDB _db;
        private readonly IScanConfig _scanConfig;
        private readonly IComputerWaitQueue _computerWaitQueue;
        private readonly IIpWaitQueue _ipWaitQueue;
        private readonly IActiveScanning _activeScanning;
        private readonly IAdsiScheduleScanning _adsiScheduleScanning;
        private readonly IPerformanceCounterScanning _performanceCounterScanning;
        private readonly IProcessTableManager _processTableManager;

        /// <summary>
        /// Per instance, unlike the static queue and lock; ClearQueue reads it to queue an IP scan
        /// insert for each address in it.
        /// </summary>
        private readonly List<string> _ipProcessList = new List<string>();

        /// <summary>
        /// Every dependency is required; a null argument throws ArgumentNullException here, not
        /// later during a scan.
        /// </summary>
        public ScanProgress(IDB db, IScanConfig scanConfig, IComputerWaitQueue computerWaitQueue, IIpWaitQueue ipWaitQueue,
            IActiveScanning activeScanning, IAdsiScheduleScanning adsiScheduleScanning,
            IPerformanceCounterScanning performanceCounterScanning, IProcessTableManager processTableManager)
        {
            _db = db ?? throw new ArgumentNullException(nameof(db));
            _scanConfig = scanConfig ?? throw new ArgumentNullException(nameof(scanConfig));
            _computerWaitQueue = computerWaitQueue ?? throw new ArgumentNullException(nameof(computerWaitQueue));
            _ipWaitQueue = ipWaitQueue ?? throw new ArgumentNullException(nameof(ipWaitQueue));
            _activeScanning = activeScanning ?? throw new ArgumentNullException(nameof(activeScanning));
            _adsiScheduleScanning = adsiScheduleScanning ?? throw new ArgumentNullException(nameof(adsiScheduleScanning));
            _performanceCounterScanning = performanceCounterScanning ?? throw new ArgumentNullException(nameof(performanceCounterScanning));
            _processTableManager = processTableManager ?? throw new ArgumentNullException(nameof(processTableManager));
        }

        #region Fields

        /// <summary>
        /// Static, so every instance shares one queue and one lock; all reads and changes of _queue
        /// in this class, except the emptiness check in PauseQueue, happen inside this lock.
        /// </summary>
        private static readonly object _lock = new object();
        private static readonly PriorityQueue<QueueItem> _queue = new PriorityQueue<QueueItem>(1);

        public List<string> IpProcessList => _ipProcessList;

        #endregion

        /// <summary>
        /// Returns an empty string, not null, when the queue is disabled or when the target already
        /// has a queued item, so callers get no reference in those cases; otherwise it returns the
        /// new row's ScanID as text.
        /// </summary>
        public string NewScan(string target, bool priority, ScanProgressType scanType, string ipAddress)
        {
            try
            {
                if (_scanConfig.DisableScanQueue)
                {
                    return string.Empty;
                }

                lock (_lock)
                {
                    // Target match ignores case, so "PC01" is refused while "pc01" is still
                    // waiting in the queue.
                    if (_queue.Any(e => string.Equals(e.Target, target, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        return string.Empty;
                    }

                    // The insert is written straight away, not queued, because the caller needs
                    // the generated ScanID as its reference; holding the lock meanwhile keeps a
                    // queued insert or delete for the same target from slipping in.
                    using (IDbConnection sqlcon = _db.NewDbConnection())
                    {
                        _db.OpenConn(sqlcon);
                        var newScan = new QueueItem
                        {
                            Action = ActionType.Insert,
                            Priority = priority,
                            ScanType = scanType,
                            Target = target,
                            IpAddress = ipAddress
                        };
                        var inserted = Insert(newScan, sqlcon);
                        return inserted?.ScanReference;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogSection(LogSection.LEC_SERV_SECTION_SCAN_PROGRESS, LogLevel.LEC_SERV_LEVEL_ERROR, ex, $"Error adding new scan for target={target} for scanType={scanType}");
                throw;
            }
        }

        /// <summary>
        /// Nothing is written here; the change is applied to the database later by
        /// ProcessScanQueue.
        /// </summary>
        public void UpdateScan(string target, string scanReference, ScanProgressType scanType)
        {
            try
            {
                if (_scanConfig.DisableScanQueue)
                {
                    return;
                }

                lock (_lock)
                {
                    // A non-blank reference matches only by ScanReference and the target is then
                    // ignored; a blank reference falls back to a case-insensitive target match.
                    QueueItem existingItem = _queue.FirstOrDefault(e =>
                        (!string.IsNullOrWhiteSpace(scanReference) &&
                         string.Equals(e.ScanReference, scanReference, StringComparison.InvariantCultureIgnoreCase)) ||
                        string.IsNullOrWhiteSpace(scanReference) &&
                        e.Target.Equals(target, StringComparison.InvariantCultureIgnoreCase));
                    // The matched item keeps its action, so a queued insert is written with the
                    // new scan type and a queued delete stays a delete.
                    if (existingItem != null)
                    {
                        existingItem.ScanType = scanType;
                        return;
                    }

                    // The second argument is the queue priority, 0 for every item this class
                    // enqueues; it is not the item's Priority field, which is written to the
                    // priority column.
                    _queue.Enqueue(new QueueItem
                    {
                        Action = ActionType.Update,
                        ScanType = scanType,
                        ScanReference = scanReference,
                        Target = target
                    }, 0);
                }
            }
            catch (Exception ex)
            {
                Logger.LogSection(LogSection.LEC_SERV_SECTION_SCAN_PROGRESS, LogLevel.LEC_SERV_LEVEL_ERROR, ex, $"Error updating scan for target={target} for scan reference={scanReference} for scanType={scanType}");
                throw;
            }
        }

        /// <summary>
        /// Matches queued items the same way as UpdateScan.
        /// </summary>
        public void DeleteScan(string scanReference, string target)
        {
            try
            {
                if (_scanConfig.DisableScanQueue)
                {
                    return;
                }
                Logger.LogSection(LogSection.LEC_SERV_SECTION_SCAN_PROGRESS, LogLevel.LEC_SERV_LEVEL_DEBUG, "About to delete scan for scan reference='" + scanReference + "', target=" + target);
                lock (_lock)
                {
                    QueueItem existingItem = _queue.FirstOrDefault(e =>
                        (!string.IsNullOrWhiteSpace(scanReference) &&
                         string.Equals(e.ScanReference, scanReference, StringComparison.InvariantCultureIgnoreCase)) ||
                        string.IsNullOrWhiteSpace(scanReference) &&
                        e.Target.Equals(target, StringComparison.InvariantCultureIgnoreCase));
                    if (existingItem != null)
                    {
                        // A pending insert or update for the same scan becomes a delete, so when
                        // it is processed it removes the row rather than writing it.
                        existingItem.Action = ActionType.Delete;
                    }
                    else
                    {
                        _queue.Enqueue(new QueueItem
                        {
                            Action = ActionType.Delete,
                            ScanReference = scanReference,
                            Target = target
                        }, 0);
                    }
                }
                Logger.LogSection(LogSection.LEC_SERV_SECTION_SCAN_PROGRESS, LogLevel.LEC_SERV_LEVEL_DEBUG, "Deleted scan for scan reference='" + scanReference + "', target =" + target);
            }
            catch (Exception ex)
            {
                Logger.LogSection(LogSection.LEC_SERV_SECTION_SCAN_PROGRESS, LogLevel.LEC_SERV_LEVEL_ERROR, ex, $"Error deleting scan for scan reference='{scanReference}', target=" + target);
                throw;
            }
        }

        /// <summary>
        /// interrupted is true only when the ClearQueue flag was seen and ClearQueue ran in this
        /// call. Errors are logged and not rethrown, so the caller only learns of them from the
        /// log.
        /// </summary>
        public void ProcessScanQueue(out bool interrupted)
        {
            interrupted = false;
            try
            {
                if (PauseQueue(ref interrupted))
                {
                    return;
                }

                using (IDbConnection sqlcon = _db.NewDbConnection())
                {
                    _db.OpenConn(sqlcon);
                    // Each pass takes one item under the lock and stops when the queue is empty or
                    // once the ClearQueue flag is seen set, which leaves the remaining items for
                    // the next call, where PauseQueue clears them first.
                    do
                    {
                        lock (_lock)
                        {
                            if (_queue.Count <= 0)
                            {
                                break;
                            }

                            QueueItem item = _queue.Dequeue();
                            // A failure here rethrows, ending this call with the item already
                            // dequeued and not put back; items after it wait for the next call.
                            ProcessScanQueueAction(item, sqlcon);
                        }
                        // Sleeping outside the lock lets NewScan, UpdateScan and DeleteScan get in
                        // between items.
                        Thread.Sleep(10);
                    }
                    while (!_scanConfig.TsysAsServersCache.ThisServer.ClearQueue);
                }
            }
            catch (Exception ex)
            {
                Logger.Info(ex, "Error during process scan queue");
            }
        }

        /// <summary>
        /// Returns true when there is nothing to process: 5 seconds' wait when the queue is
        /// disabled, 1 second when it is empty. The clear runs before the empty check, so items
        /// requeued by ClearQueue are processed in the same call.
        /// </summary>
        private bool PauseQueue(ref bool interrupted)
        {
            if (_scanConfig.DisableScanQueue)
            {
                Thread.Sleep(5000);
                return true;
            }

            if (_scanConfig.TsysAsServersCache.ThisServer.ClearQueue)
            {
                interrupted = true;
                ClearQueue();
            }

            if (_queue.Count <= 0)
            {
                Thread.Sleep(1000);
                return true;
            }

            return false;
        }

        private void ProcessScanQueueAction(QueueItem item, IDbConnection sqlcon)
        {
            try
            {
                int rowsAffected;
                switch (item.Action)
                {
                    case ActionType.Delete:
                        rowsAffected = 0;
                        if (!string.IsNullOrWhiteSpace(item.ScanReference) && long.TryParse(item.ScanReference, out long myScanId))
                        {
                            rowsAffected = _db.ExecuteNonQuery(sqlcon, "delete from tsysCurrentScans where ScanID=@ScanId",
                                _db.NewDBParameter("@ScanId", myScanId));
                        }
                        else
                        {
                            rowsAffected = _db.ExecuteNonQuery(sqlcon,
                                "delete from tsysCurrentScans where target=@target and scanserver=@scanserver",
                                _db.NewDBParameter("@target", item.Target),
                                _db.NewDBParameter("@scanserver", _scanConfig.ThisServer));
                        }
                        // Zero rows is only logged, so deleting a scan whose row was never written
                        // or is already gone does not fail.
                        if (rowsAffected < 1)
                        {
                            //we cannot find anything to delete
                            Logger.Info("Could not find anything to delete from tsysCurrentScans for target=" + item.Target + ", ScanId=" + item.ScanReference);
                        }
                        break;
                    case ActionType.Insert:
                        // The returned item is not used after this point; the assignment has no
                        // effect on the queue.
                        item = Insert(item, sqlcon);
                        break;
                    case ActionType.Update:
                        // Update has no counterpart to the zero-rows log, so an update that
                        // matches no row passes silently.
                        if (!string.IsNullOrWhiteSpace(item.ScanReference) && long.TryParse(item.ScanReference, out long myUpdateScanId))
                        {
                            _db.ExecuteNonQuery(sqlcon, "update tsysCurrentScans set scantype=@scantype where ScanID=@ScanId",
                                _db.NewDBParameter("@scantype", (int)item.ScanType),
                                _db.NewDBParameter("@ScanId", myUpdateScanId));
                        }
                        else
                        {
                            _db.ExecuteNonQuery(sqlcon, "update tsysCurrentScans set scantype=@scantype where target=@target and scanserver=@scanserver",
                                _db.NewDBParameter("@target", item.Target),
                                _db.NewDBParameter("@scanserver", _scanConfig.ThisServer),
                                _db.NewDBParameter("@scantype", (int)item.ScanType));
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.LogSection(LogSection.LEC_SERV_SECTION_SCAN_PROGRESS, LogLevel.LEC_SERV_LEVEL_ERROR, ex, $"Error processing scan queue action for target={item.Target} for scan reference={item.ScanReference} for scanType={item.ScanType} and action={item.Action}");
                // Rethrowing lets ProcessScanQueue stop the current pass; the context is logged
                // here because that caller only logs the bare exception.
                throw;
            }
        }

        /// <summary>
        /// The ScanID from the insert becomes the reference only when the item has none yet. Items
        /// queued again by ClearQueue keep their old reference, and a numeric one is inserted again
        /// as the row's ScanID, so that updates and deletes by it still find the row.
        /// </summary>
        private QueueItem Insert(QueueItem newScan, IDbConnection sqlcon)
        {
            bool keepScanId = long.TryParse(newScan.ScanReference, out long scanId);
            // @ScanId is always passed, with value 0 when it is not kept, although only the
            // identity-insert statement uses it.
            IDbDataParameter[] dbDataParameters =
            {
                new SqlParameter("@target", newScan.Target),
                new SqlParameter("@scanserver", _scanConfig.ThisServer),
                new SqlParameter("@priority", newScan.Priority),
                new SqlParameter("@scantype", (int)newScan.ScanType),
                new SqlParameter("@ipaddress", newScan.IpAddress ?? ""),
                new SqlParameter("@ScanId", scanId)
            };

            _db.OpenConn(sqlcon);
            // IDENTITY_INSERT is switched on only around this single insert so the given ScanID
            // can be written into the identity column, and switched off again in the same batch.
            _db.ExecuteInsert(keepScanId
                ? "SET IDENTITY_INSERT tsysCurrentScans ON; insert into tsysCurrentScans (ScanID,target,scanserver,priority,scantype,IPAddress) values (@ScanId,@target,@scanserver,@priority,@scantype,@ipaddress); SET IDENTITY_INSERT tsysCurrentScans OFF"
                : "insert into tsysCurrentScans (target,scanserver,priority,scantype,IPAddress) values (@target,@scanserver,@priority,@scantype,@ipaddress)", out int id, dbDataParameters);
            // A non-numeric reference such as an IP is kept even though the row got a new ScanID,
            // so later updates and deletes for it fall back to matching by target and server.
            if (string.IsNullOrWhiteSpace(newScan.ScanReference))
            {
                newScan.ScanReference = id.ToString();
            }
            return newScan;
        }

        /// <summary>
        /// The steps run in a fixed order: scanning is blocked and interrupted before any queue is
        /// emptied, so nothing new is queued mid-clear. The finally block undoes the block and
        /// interruptions even when a step fails, and errors are logged, not rethrown.
        /// </summary>
        private void ClearQueue()
        {
            try
            {
                AsServersUpdate.AsServersUpdateLogicEnabled();
                //Do not allow scanning to occur while this process is clearing the queue
                Sync.LockSync(_scanConfig, _db);
                _activeScanning.Interrupt();
                _adsiScheduleScanning.Interrupt();
                _performanceCounterScanning.Interrupt();
                // Each wait queue is cleared under its own lock object, so this code does not hold
                // _lock and a wait-queue lock at the same time.
                lock (_computerWaitQueue.LockObject)
                {
                    _computerWaitQueue.Clear();
                }
                lock (_ipWaitQueue.LockObject)
                {
                    _ipWaitQueue.Clear();
                }
                lock (_lock)
                {
                    // Clearing drops every pending update and delete; only the inserts below
                    // survive, so rows for running work are written again after the database clear
                    // further down.
                    _queue.Clear();
                    //Add the items that are in the processTable
                    foreach (KeyValuePair<string, (string, string)> process in _processTableManager.ProcessTable)
                    {
                        // Each process table entry becomes a high-priority WMI insert, with the
                        // key as reference and the tuple giving target and IP address.
                        _queue.Enqueue(new QueueItem()
                        {
                            ScanReference = process.Key,
                            Target = process.Value.Item1,
                            ScanType = ScanProgressType.WMIPriority,
                            Action = ActionType.Insert,
                            Priority = true,
                            IpAddress = process.Value.Item2
                        }, 0);
                    }
                    //add the items that are in the ProcessIPList
                    foreach (string ip in IpProcessList)
                    {
                        // The IP serves as reference, target and address; since it is not numeric,
                        // the row gets a new ScanID.
                        _queue.Enqueue(new QueueItem()
                        {
                            ScanReference = ip,
                            Target = ip,
                            ScanType = ScanProgressType.ScanIp,
                            Action = ActionType.Insert,
                            Priority = true,
                            IpAddress = ip
                        }, 0);
                    }
                }
                // This server's rows are cleared here, before the caller goes on to process the
                // requeued inserts, so those inserts do not run into old rows.
                using (IDbConnection dbConnection = _db.NewDbConnection())
                {
                    DB.Instance.OpenConn(dbConnection);
                    _scanConfig.SqlRepository.ClearQueueForServer(DB.Instance, dbConnection, ConfigSettings.TsysAsServersCache.ThisServer);
                    _scanConfig.SqlRepository.UpdateAsServersUpdateDate(DB.Instance, dbConnection);
                }
            }
            catch (Exception ex)
            {
                Logger.LogSection(LogSection.LEC_SERV_SECTION_SCAN_PROGRESS, LogLevel.LEC_SERV_LEVEL_ERROR, ex, $"Error clearing scan queue");
            }
            finally
            {
                // Runs after both success and failure, so scanning always resumes and the server
                // update logic is switched off again.
                Sync.UnLockSync();
                AsServersUpdate.AsServersUpdateLogicDisabled();
                _activeScanning.Continue();
                _adsiScheduleScanning.Continue();
                _performanceCounterScanning.Continue();
            }
        }

        /// <summary>
        /// The pending change for one scan; fields are mutable so UpdateScan and DeleteScan can
        /// alter an item while it waits in the queue.
        /// </summary>
        private sealed class QueueItem
        {
            public ActionType Action;
            public bool Priority;
            public ScanProgressType ScanType;
            public string Target;
            public string IpAddress;
            public string ScanReference;
        }

        /// <summary>
        /// Chooses the statement ProcessScanQueueAction runs: update of scantype, insert through
        /// Insert, or delete of the row.
        /// </summary>
        private enum ActionType
        {
            Update = 1,
            Insert = 2,
            Delete = 3
        }
    }
}
