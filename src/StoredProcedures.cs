/*
 * Runs as a stored procedure that applies an XSLT stylesheet, passed as SQL XML, to an XML
 * document. The result is written to an in-memory UTF-8 stream, read back as a string, and sent to
 * the caller through the SQL pipe as text messages.
 */
using System.Data.SqlClient;
using Microsoft.SqlServer.Server;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;

public partial class StoredProcedures
{
    [Microsoft.SqlServer.Server.SqlProcedure]
    public static void spTransformXML(System.Data.SqlTypes.SqlXml rawXML, System.Data.SqlTypes.SqlXml rawXSLT)
    {
        SqlPipe Pipe = SqlContext.Pipe;

        XmlDocument XML = new XmlDocument();
        // With no resolver, external resources referenced by the document are not fetched while
        // loading.
        XML.XmlResolver = null;
        XML.LoadXml(rawXML.Value);
        XmlDocument XSLT = new XmlDocument();
        XSLT.XmlResolver = null;
        XSLT.LoadXml(rawXSLT.Value);
        XslCompiledTransform XSL = new XslCompiledTransform();
        XSL.Load(XSLT);

        Stream RTBS = new MemoryStream();
        XmlWriter XW = new XmlTextWriter(RTBS, Encoding.UTF8);
        XSL.Transform(XML, null, XW);
        // Rewinds the stream so the reader starts at the beginning of the transform output.
        RTBS.Position = 0;
        StreamReader SR = new StreamReader(RTBS);
        string R = SR.ReadToEnd();
        // Each message holds at most 4000 characters, so 9000 characters go out as 4000, 4000 and
        // 1000.
        for (int i = 0; i < R.Length; i += 4000)
            Pipe.Send(R.Substring(i, System.Math.Min(4000, R.Length - i)));
        SR.Close();
    }
}
