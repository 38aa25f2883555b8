/*
 * Tests that license tables find a row by its key regardless of case, and that each row type
 * reports its one key column through its key delegates and ToString. Rows are added to a tableset,
 * then looked up with loose rows from the matching DataSet table.
 */
using System.Collections.Generic;
using System.Data;
using Erp.BO;
using Erp.Tablesets;
using Ice;
using Xunit;

namespace Erp.Tests
{
    public class TableTests
    {
        /// <summary>
        /// Builds a detached row of the named DataSet table with only the key column set, to be
        /// matched against the tableset's rows.
        /// </summary>
        private static DataRow DataSetRow(string table, string column, string key)
        {
            DataRow row = new CompanyLicenseInfoDataSet().Tables[table].NewRow();
            row[column] = key;
            return row;
        }

        /// <summary>
        /// Checks that all three key delegates and ToString agree on a single key column and its
        /// value.
        /// </summary>
        private static void AssertKey(IceRow row, string name, string value)
        {
            Assert.Equal(new object[] { value }, row.KeyValuesDelegate());
            Assert.Equal(new[] { name }, row.KeyNamesDelegate());
            Assert.Equal(new[] { new KeyValuePair<string, object>(name, value) }, row.KeysNameValuePairsDelegate());
            Assert.Equal(value, row.ToString());
        }

        [Fact]
        public void TablesFindADataSetRowByItsKeyIgnoringCase()
        {
            var tableset = new CompanyLicenseInfoTableset();
            tableset.LicenseModulesData.Add(new LicenseModulesDataRow { ModuleCode = "AP" });
            tableset.UserLicenseData.Add(new UserLicenseDataRow { UserLicenseCode = "DefaultUser" });

            LicenseModulesDataTable modules = tableset.LicenseModulesData;
            // "ap" matches the stored "AP"; "AR" differs in more than case.
            Assert.True(modules.DataRowExistsInTable(modules, DataSetRow("LicenseModulesData", "ModuleCode", "ap")));
            Assert.False(modules.DataRowExistsInTable(modules, DataSetRow("LicenseModulesData", "ModuleCode", "AR")));
            UserLicenseDataTable users = tableset.UserLicenseData;
            Assert.True(users.DataRowExistsInTable(users, DataSetRow("UserLicenseData", "UserLicenseCode", "DEFAULTUSER")));
            // "Default" is only a prefix of "DefaultUser", so the whole key must match.
            Assert.False(users.DataRowExistsInTable(users, DataSetRow("UserLicenseData", "UserLicenseCode", "Default")));
        }

        [Fact]
        public void KeyDelegatesAndToStringGiveTheRowsKey()
        {
            AssertKey(new LicenseModulesDataRow { ModuleCode = "AP", ModuleName = "Payables" }, "ModuleCode", "AP");
            AssertKey(new UserLicenseDataRow { UserLicenseCode = "DefaultUser", UserLicenseName = "Default" }, "UserLicenseCode", "DefaultUser");
        }
    }
}
