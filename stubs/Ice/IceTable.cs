// Stand-in for the ERP framework: the base of the generated tableset tables and their key
// delegates.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;

namespace Ice
{
    public delegate bool FindByPKDelegate(IIceTable table, DataRow dr);

    public delegate object[] GetKeyValuesDelegate();

    public delegate string[] GetKeyNamesDelegate();

    public delegate KeyValuePair<string, object>[] GetKeysNameValuePairsDelegate();

    /// <summary>A table of a tableset, its rows enumerated as IceRow.</summary>
    public interface IIceTable : IEnumerable
    {
        string TableName { get; }
    }

    /// <summary>The rows of one table of a tableset.</summary>
    public abstract class IceTable<TRow> : Collection<TRow>, IIceTable where TRow : IceRow
    {
        protected IceTableset _parentTableset;

        public abstract string SystemCode { get; }

        public abstract string TableName { get; }

        public abstract string SchemaName { get; }

        public abstract string DatabaseTableName { get; }

        /// <summary>Tells whether a DataSet row's key stands in the table.</summary>
        public abstract FindByPKDelegate DataRowExistsInTable { get; }

        public abstract IceTableset Tableset { get; }

        protected abstract IEnumerable<Ice.Tableset.TableRelation> BuildChildRelations();
    }
}
