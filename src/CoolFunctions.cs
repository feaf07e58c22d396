/*
 * Returns its input string with the characters in reverse order, and passes SQL NULL through
 * unchanged.
 */
using System;
using Microsoft.SqlServer.Server;
using System.Data.SqlTypes;
public class CoolFunctions
{
    [Microsoft.SqlServer.Server.SqlFunction]
    public static SqlString CoolEncrypt(SqlString Data)
    {
        if (Data.IsNull)
            return SqlString.Null;
        char[] TBE = Data.ToString().ToCharArray();
        // For example "abc" comes back as "cba".
        Array.Reverse(TBE);
        return new string(TBE);
    }
}
