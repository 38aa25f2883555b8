using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ice;
namespace Erp.Tablesets
{
    /// <summary>
    /// Auto generated object from tableset definition to represent the CompanyLicenseInfo tableset.
    /// </summary>
    [GeneratedCodeAttribute("ServiceGenerator", "3.2.700.0")]
    [DataContract]
    public class CompanyLicenseInfoTableset : Ice.IceTableset
    {
        public CompanyLicenseInfoTableset()
        {
            LicenseModulesData = new LicenseModulesDataTable(this);
            UserLicenseData = new UserLicenseDataTable(this);
        }

        [DataMember()]
        public LicenseModulesDataTable LicenseModulesData { get; private set; }

        [DataMember()]
        public UserLicenseDataTable UserLicenseData { get; private set; }

        public override IEnumerable<Ice.IIceTable> Tables
        {
            get
            {
                return new Ice.IIceTable[] { LicenseModulesData, UserLicenseData };
            }
        }
    }
}
