// Stand-in for the ERP application server: answers the CompanyLicenseInfo service from a JSON
// licence file until it is stopped.
// Usage: dotnet run --project stubs/AppServer -- LICENSE_FILE [URL_PREFIX]
using System;
using System.Threading;
using AppServer;

if (args.Length < 1)
{
    Console.Error.WriteLine("usage: AppServer LICENSE_FILE [URL_PREFIX, default http://127.0.0.1:8301/]");
    return 2;
}
string prefix = args.Length > 1 ? args[1] : "http://127.0.0.1:8301/";
using var host = new SoapHost(new CompanyLicenseInfoSvc(args[0]), prefix);
Console.WriteLine($"Serving CompanyLicenseInfo from {args[0]} on {prefix} (Ctrl+C stops)");
Thread.Sleep(Timeout.Infinite);
return 0;
