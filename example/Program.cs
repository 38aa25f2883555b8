// Gets the company's licence info from the CompanyLicenseInfo service at the URL given, and
// prints every row of both tables.
// Usage: dotnet run --project example -- http://127.0.0.1:8301/
using System;
using System.Data;
using System.Linq;
using System.ServiceModel;
using Erp.Proxy.BO;

var proxy = new CompanyLicenseInfoImpl(new BasicHttpBinding(), new Uri(args.Length > 0 ? args[0] : "http://127.0.0.1:8301/"));
foreach (DataTable table in proxy.GetLicense().Tables)
{
    Console.WriteLine(table.TableName);
    foreach (DataRow row in table.Rows)
    {
        Console.WriteLine("  " + string.Join(", ", table.Columns.Cast<DataColumn>()
            .Select(column => column.ColumnName + "=" + (row[column] is byte[] bytes ? Convert.ToHexString(bytes) : row[column]))));
    }
}
