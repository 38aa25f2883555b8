// Stand-in for the ERP framework: the attributes and the fault detail type that the generated
// contract and rows are marked with.
using System;
using System.Runtime.Serialization;

namespace Ice
{
    /// <summary>Marks a row column that is bound to no database field.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class UnboundFieldAttribute : Attribute
    {
    }

    /// <summary>Marks a service contract whose tablesets are serialized by the framework.</summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public class UseIceSurrogateAttribute : Attribute
    {
    }
}

namespace Ice.Common
{
    /// <summary>The detail of a fault that the service sends.</summary>
    [DataContract]
    public class EpicorFaultDetail
    {
    }
}
