// Stand-in for the ERP framework: the switches of its call tracing.
namespace Ice.Diagnostics
{
    public static class DataTracer
    {
        /// <summary>Traces the service calls.</summary>
        public static bool TraceVerbose { get; set; }

        /// <summary>With TraceVerbose, traces the data that the calls return too.</summary>
        public static bool ReturnDataVerbose { get; set; }
    }
}
