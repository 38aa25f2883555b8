using System;
using System.Data;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Ice;
namespace Erp.Tablesets
{
    /// <summary>
    /// Auto generated object from tableset definition to represent the UserLicenseDataTable table.
    /// </summary>
    [GeneratedCodeAttribute("ServiceGenerator", "3.2.700.0")]
    [CollectionDataContractAttribute()]
    public class UserLicenseDataTable : Ice.IceTable<UserLicenseDataRow>
    {
        public UserLicenseDataTable()
        {
        }

        internal UserLicenseDataTable(Ice.IceTableset parentTableset)
        {
            _parentTableset = parentTableset;
        }
        public override string SystemCode
        {
            get
            {
                   return "ERP";
            }
        }

        public override string TableName
        {
            get
            {
                return "UserLicenseData";
            }
        }

        public override string SchemaName
        {
            get
            {
                return "";
            }
        }

        public override string DatabaseTableName
        {
            get
            {
                return "";
            }
        }


        public override Ice.FindByPKDelegate DataRowExistsInTable
        {
            get
            {
                return new Ice.FindByPKDelegate((Ice.IIceTable xTable, System.Data.DataRow dr)=>{return ((UserLicenseDataTable)xTable).Cast<UserLicenseDataRow>().Any(rr=>string.Equals(rr.UserLicenseCode,(string)dr["UserLicenseCode"],StringComparison.OrdinalIgnoreCase));});
            }
        }


        public override Ice.IceTableset Tableset {
            get {
                return _parentTableset;
            }
        }


        protected override System.Collections.Generic.IEnumerable<Ice.Tableset.TableRelation> BuildChildRelations()
        {
            yield break;
        }

    }
}
