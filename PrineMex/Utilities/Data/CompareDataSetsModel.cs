using System.Collections.Generic;
using System.Data;
using System.Linq;
using PrineMex.Domain.Scanning;

namespace PrineMex.Utilities.Data
{
    /// <summary>
    /// Compares the stored rows of a section with a new scan and applies the difference to the
    /// stored table, so that saving it writes only the changed rows.
    /// </summary>
    public class CompareDataSetsModel
    {
        public string Section { get; set; }
        public DataTable RstOriginal { get; set; }
        public DataTable RstNewScan { get; set; }
        public string Table { get; set; }
        public ScanningAsset MyScanningAsset { get; set; }
        public IDbConnection SqlCon { get; set; }
        public List<string> KeyColumns { get; set; }

        /// <summary>
        /// Rows are matched on the key columns. A new row with no match is added, a stored row with
        /// no match is deleted, and a matched row takes the new scan's values. Columns the scan
        /// leaves empty (such as the identity) are not compared.
        /// </summary>
        public CompareDataSetsResult CompareDataSets()
        {
            var result = new CompareDataSetsResult { Asset = MyScanningAsset };
            var stored = RstOriginal.Rows.Cast<DataRow>().ToDictionary(Key);
            foreach (DataRow scanned in RstNewScan.Rows)
            {
                var key = Key(scanned);
                if (!stored.TryGetValue(key, out var row))
                {
                    RstOriginal.Rows.Add(scanned.ItemArray);
                    result.Added.Add(key);
                    continue;
                }
                stored.Remove(key);
                var changed = RstNewScan.Columns.Cast<DataColumn>()
                    .Where(c => !(scanned[c] is System.DBNull) && !Equals(scanned[c], row[c.ColumnName])).ToList();
                foreach (var column in changed)
                    row[column.ColumnName] = scanned[column];
                if (changed.Count > 0)
                    result.Updated.Add(key);
            }
            foreach (var row in stored)
            {
                row.Value.Delete();
                result.Deleted.Add(row.Key);
            }
            return result;
        }

        private string Key(DataRow row) => string.Join("/", KeyColumns.Select(c => row[c]));
    }

    /// <summary>The keys of the rows that a comparison added, updated and deleted.</summary>
    public class CompareDataSetsResult
    {
        public ScanningAsset Asset { get; set; }
        public List<string> Added { get; } = new List<string>();
        public List<string> Updated { get; } = new List<string>();
        public List<string> Deleted { get; } = new List<string>();

        public string ToDebugString(string table) =>
            $"{table} of {Asset?.AssetName}: added [{string.Join(", ", Added)}], updated [{string.Join(", ", Updated)}], deleted [{string.Join(", ", Deleted)}]";
    }
}
