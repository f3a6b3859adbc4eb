/*
 * Copies all rows of one named table from a source SQL Server database into the same-named table
 * in a destination database, streaming a data reader into SqlBulkCopy. Each CopyTable call opens
 * its own connections from the two stored strings.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace RegLinkBase.Providers
{
    public class CopyData
    {
        private string _sourceConnectionString;
        private string _destinationConnectionString;

        public CopyData(string sourceConnectionString, string destinationConnectionString)
        {
            _sourceConnectionString = sourceConnectionString;
            _destinationConnectionString = destinationConnectionString;
        }

        public void CopyTable(string table)
        {
            using (var srcConn = new SqlConnection(_sourceConnectionString))
            {
                // Brackets quote the name and any closing bracket is doubled, so "a]b" becomes
                // [a]]b]; a null name becomes empty.
                string selectSQL = string.Format("SELECT * FROM [{0}]", (table ?? string.Empty).Replace("]", "]]"));
                var srcComm = new SqlCommand(selectSQL, srcConn);
                srcConn.Open();

                IDataReader dr = srcComm.ExecuteReader();

                using (var bulkCopy = new SqlBulkCopy(_destinationConnectionString))
                {
                    bulkCopy.BatchSize = 40000;
                    // SqlBulkCopy reads this timeout in seconds.
                    bulkCopy.BulkCopyTimeout = 60000;
                    bulkCopy.DestinationTableName = table;
                    bulkCopy.WriteToServer(dr);
                }
            }
        }
    }
}
