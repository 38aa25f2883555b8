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
    /// Auto generated object from tableset definition to represent the LicenseModulesDataTable table.
    /// </summary>
    [GeneratedCodeAttribute("ServiceGenerator", "3.2.700.0")]
    [CollectionDataContractAttribute()]
    public class LicenseModulesDataTable : Ice.IceTable<LicenseModulesDataRow>
    {
        public LicenseModulesDataTable()
        {
        }

        internal LicenseModulesDataTable(Ice.IceTableset parentTableset)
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
                return "LicenseModulesData";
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
                return new Ice.FindByPKDelegate((Ice.IIceTable xTable, System.Data.DataRow dr)=>{return ((LicenseModulesDataTable)xTable).Cast<LicenseModulesDataRow>().Any(rr=>string.Equals(rr.ModuleCode,(string)dr["ModuleCode"],StringComparison.OrdinalIgnoreCase));});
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
