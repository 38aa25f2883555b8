// Stand-in for the ERP application server's CompanyLicenseInfo service: the licence comes from
// a JSON file, keyed by the tables' and columns' own names.
using System;
using System.IO;
using System.Text.Json;
using Erp.Contracts;
using Erp.Tablesets;

namespace AppServer
{
    public class CompanyLicenseInfoSvc : CompanyLicenseInfoSvcContract
    {
        private readonly string _licenseFile;

        public CompanyLicenseInfoSvc(string licenseFile)
        {
            _licenseFile = licenseFile;
        }

        /// <summary>Reads the file anew on each call; each row gets a new SysRowID.</summary>
        public CompanyLicenseInfoTableset GetLicense()
        {
            using JsonDocument license = JsonDocument.Parse(File.ReadAllText(_licenseFile));
            var tableset = new CompanyLicenseInfoTableset();
            foreach (JsonElement module in license.RootElement.GetProperty("LicenseModulesData").EnumerateArray())
            {
                tableset.LicenseModulesData.Add(new LicenseModulesDataRow
                {
                    ModuleCode = module.GetProperty("ModuleCode").GetString(),
                    ModuleName = module.GetProperty("ModuleName").GetString(),
                    Licensed = module.GetProperty("Licensed").GetBoolean(),
                    Enabled = module.GetProperty("Enabled").GetBoolean(),
                    SysRowID = Guid.NewGuid(),
                });
            }
            foreach (JsonElement user in license.RootElement.GetProperty("UserLicenseData").EnumerateArray())
            {
                int maxUsers = user.GetProperty("MaxUsers").GetInt32();
                int activeUsers = user.GetProperty("ActiveUsers").GetInt32();
                tableset.UserLicenseData.Add(new UserLicenseDataRow
                {
                    UserLicenseCode = user.GetProperty("UserLicenseCode").GetString(),
                    UserLicenseName = user.GetProperty("UserLicenseName").GetString(),
                    MaxUsers = maxUsers,
                    ActiveUsers = activeUsers,
                    AvailableUsers = maxUsers - activeUsers,
                    SysRowID = Guid.NewGuid(),
                });
            }
            return tableset;
        }

        public void Dispose()
        {
        }
    }
}
