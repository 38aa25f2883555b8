// Stand-in for the ERP framework: the base of the generated tableset rows.
using System;
using System.IO;
using System.Runtime.Serialization;

namespace Ice
{
    /// <summary>
    /// A row of a tableset. Each tracked column has a slot, one bit in SpecifiedProperties, that
    /// is set while change tracking is on and the column is assigned. The columns the rows
    /// override are data members here, as the DataContractSerializer skips overriding members.
    /// </summary>
    [DataContract]
    public abstract class IceRow
    {
        protected bool _trackChanges = true;

        [DataMember]
        public abstract Guid SysRowID { get; set; }

        [DataMember]
        public abstract string RowMod { get; set; }

        [DataMember]
        public abstract byte[] SpecifiedProperties { get; set; }

        public abstract GetKeyValuesDelegate KeyValuesDelegate { get; }

        public abstract GetKeyNamesDelegate KeyNamesDelegate { get; }

        public abstract GetKeysNameValuePairsDelegate KeysNameValuePairsDelegate { get; }

        public virtual void InitializeRow()
        {
        }

        public abstract string GetTableName();

        public abstract string GetSchemaName();

        public abstract string GetDatabaseTableName();

        public abstract void Serialize(Stream stream);

        public abstract void Deserialize(Stream stream);

        /// <summary>Clears the flags: one bit for each of count slots.</summary>
        protected void CreateSpecificProperties(int count)
        {
            SpecifiedProperties = new byte[(count + 7) / 8];
        }

        protected void SetSpecifiedProperty(int slot, bool specified)
        {
            byte bit = (byte)(1 << (slot % 8));
            if (specified)
            {
                SpecifiedProperties[slot / 8] |= bit;
            }
            else
            {
                SpecifiedProperties[slot / 8] &= (byte)~bit;
            }
        }
    }
}
