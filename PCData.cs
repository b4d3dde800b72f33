/*
 * A DataSet with one table, ScanResults, holding one row per scanned computer; an integer ID
 * numbers the rows and serves as the key, and the other five columns hold text.
 */
using System.Data;

namespace CheReAd
{
    // набор данных с результатами сканирования
    class PCData : DataSet
    {
        public PCData()
        {
            DataSetName = "PCData";
            DataTable scanResults = Tables.Add("ScanResults");
            DataColumn id = scanResults.Columns.Add("ID", typeof(int));
            // With the default seed 0 and step 1, rows added without an ID get 0, 1, 2 and so on.
            id.AutoIncrement = true;
            scanResults.PrimaryKey = new DataColumn[] { id };
            scanResults.Columns.Add("PCName", typeof(string));
            scanResults.Columns.Add("Status", typeof(string));
            scanResults.Columns.Add("IP", typeof(string));
            scanResults.Columns.Add("Descr", typeof(string));
            scanResults.Columns.Add("Admins", typeof(string));
        }
    }
}
