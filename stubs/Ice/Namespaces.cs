// Stand-in for the ERP framework: namespaces that the generated contract names in its using
// directives and that nothing in this library uses.
namespace Ice.Tablesets { }
namespace Ice.BO { }
namespace Ice.Lib { }
namespace Ice.Lib.Searches { }
namespace Ice.Lib.Framework { }
namespace Ice.Lib.ExtendedProps { }
