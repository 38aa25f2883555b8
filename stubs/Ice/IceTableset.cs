// Stand-in for the ERP framework: the base of the generated tablesets.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ice
{
    /// <summary>The tables that a service call sends or returns together.</summary>
    [DataContract]
    public abstract class IceTableset
    {
        public abstract IEnumerable<IIceTable> Tables { get; }
    }

    public static class Tableset
    {
        /// <summary>A parent-child relation between two tables of a tableset.</summary>
        public class TableRelation
        {
        }
    }
}
