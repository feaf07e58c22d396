// Stands in for SQL Server: calls the SQL object named first with the values that follow, and prints what comes back.
using System;
using System.Data.SqlTypes;
using System.IO;

switch (args[0])
{
    case "CoolEncrypt":
        Console.WriteLine(CoolFunctions.CoolEncrypt(args[1]));
        break;
    case "DMS":
        Console.WriteLine(DMS.Parse(args[1]));
        break;
    case "spTransformXML":
        StoredProcedures.spTransformXML(new SqlXml(File.OpenRead(args[1])), new SqlXml(File.OpenRead(args[2])));
        break;
}
