// Stand-in for the ERP framework: the switches of its call tracing.
namespace Ice.Diagnostics
{
    public static class DataTracer
    {
        /// <summary>The tracing switch; the proxies trace nothing without it.</summary>
        public static bool TraceVerbose { get; set; }

        /// <summary>With TraceVerbose, the proxies trace the data that their calls return.</summary>
        public static bool ReturnDataVerbose { get; set; }
    }
}
