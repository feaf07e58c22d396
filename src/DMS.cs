/*
 * Defines a SQL CLR user-defined type in native format that holds three short components plus a
 * null flag. Parse builds a value from text such as 12°30'45 or 12.30.45, and ToString writes it
 * back in the d°m's form.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;
[Serializable]
[Microsoft.SqlServer.Server.SqlUserDefinedType(Microsoft.SqlServer.Server.Format.Native)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
public class DMS : INullable
{
    /// <summary>
    /// Starts out true, so every new instance, including Null, is null until Parse clears it.
    /// </summary>
    private bool bIsNull = true;
    short dd;
    public short DD
    {
        get { return dd; }
        set { dd = value; }
    }
    short mm;
    public short MM
    {
        get { return mm; }
        set { mm = value; }
    }
    short ss;
    public short SS
    {
        get { return ss; }
        set { ss = value; }
    }
    /// <summary>
    /// A null value prints as the literal "null", which Parse accepts again, so the output
    /// round-trips.
    /// </summary>
    public override string ToString()
    {
        if (bIsNull)
            return "null";
        else return string.Format("{0}°{1}'{2}",dd, mm, ss);

    }
    public bool IsNull
    {
        get
        {
            return bIsNull;
        }
    }
    public static DMS Null
    {
        get
        {
            // No fields are set here, so bIsNull keeps its default of true.
            DMS r = new DMS();
            
            return r;
        }
    }
    public static DMS Parse(SqlString s)
    {
        if (s.IsNull || s.Value.ToLower().Equals("null"))
            return Null;
        DMS R = new DMS();
        // Splitting "12°30'45" gives 12, 30 and 45 in the first three parts, and the trailing
        // empty part is ignored.
        string[] parts = s.Value.Split('.', '°', '\'');
        R.DD = Int16.Parse(parts[0]);
        R.MM = Int16.Parse(parts[1]);
        R.SS = Int16.Parse(parts[2]);
        R.bIsNull = false;

        return R;
    }
}
