// Stand-in for the ERP framework: copies a tableset the service returned into a DataSet.
using System;
using System.Data;

namespace Ice
{
    public static class DatasetAdapter
    {
        /// <summary>
        /// Adds each row of each table to the DataSet table of the same name, filling every
        /// column of that table from the row's property of the same name.
        /// </summary>
        public static void Copy(IceTableset tableset, DataSet dataSet)
        {
            foreach (IIceTable table in tableset.Tables)
            {
                DataTable target = dataSet.Tables[table.TableName];
                foreach (IceRow row in table)
                {
                    DataRow dataRow = target.NewRow();
                    foreach (DataColumn column in target.Columns)
                    {
                        dataRow[column] = row.GetType().GetProperty(column.ColumnName).GetValue(row) ?? DBNull.Value;
                    }
                    target.Rows.Add(dataRow);
                }
            }
        }
    }
}
