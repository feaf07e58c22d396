// Stand-in for what only SQL Server gives a procedure in-process (its context, its pipe, the procedure attribute); net10.0 build only.
using System;

namespace Microsoft.SqlServer.Server
{
    public class SqlProcedureAttribute : Attribute { }

    public static class SqlContext
    {
        public static SqlPipe Pipe { get; } = new SqlPipe();
    }

    public class SqlPipe
    {
        // Sends the message to the client: here, a line on standard output. Like SQL Server, refuses more than 4000 characters.
        public void Send(string message)
        {
            if (message.Length > 4000) throw new ArgumentOutOfRangeException(nameof(message));
            Console.WriteLine(message);
        }
    }
}
