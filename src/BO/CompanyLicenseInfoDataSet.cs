using System;
using System.Data;
using Erp.Tablesets;
namespace Erp.BO
{
    /// <summary>
    /// The CompanyLicenseInfo tableset as a DataSet: a table for each of its tables, with a column
    /// for each name of the row's ColumnName enum, of that row property's type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("ServiceGenerator", "3.2.700.0")]
    public class CompanyLicenseInfoDataSet : DataSet
    {
        public CompanyLicenseInfoDataSet()
        {
            AddTable("LicenseModulesData", typeof(LicenseModulesDataRow), typeof(LicenseModulesDataRow.LicenseModulesDataRowColumnName));
            AddTable("UserLicenseData", typeof(UserLicenseDataRow), typeof(UserLicenseDataRow.UserLicenseDataRowColumnName));
        }

        private void AddTable(string tableName, Type rowType, Type columnNames)
        {
            DataTable table = Tables.Add(tableName);
            foreach (string columnName in Enum.GetNames(columnNames))
            {
                table.Columns.Add(columnName, rowType.GetProperty(columnName).PropertyType);
            }
        }
    }
}
