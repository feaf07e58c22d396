using System;
using System.Data.SqlTypes;
using System.IO;
using System.Text;
using System.Xml;
using Xunit;

public class Tests
{
    static SqlXml Xml(string text) => new SqlXml(new MemoryStream(Encoding.UTF8.GetBytes(text)));

    const string Xslt = "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'><xsl:template match='/'><b><xsl:value-of select='a'/></b></xsl:template></xsl:stylesheet>";

    [Fact]
    public void CoolEncryptReversesText()
    {
        Assert.Equal("cba", CoolFunctions.CoolEncrypt("abc").Value);
        Assert.True(CoolFunctions.CoolEncrypt(SqlString.Null).IsNull);
    }

    /// <summary>
    /// The dotted input "45.30.15" is shown as 45°30'15, and that shown form must parse back to the
    /// same value.
    /// </summary>
    [Fact]
    public void DmsParsesAndShows() => Assert.Equal("45°30'15", DMS.Parse(DMS.Parse("45.30.15").ToString()).ToString());

    [Fact]
    public void DmsNullAndMissingPart()
    {
        Assert.True(DMS.Parse(SqlString.Null).IsNull);
        Assert.True(DMS.Parse("NULL").IsNull);
        Assert.True(DMS.Null.IsNull);
        // Two parts instead of three make the parse throw rather than return null.
        Assert.Throws<IndexOutOfRangeException>(() => DMS.Parse("45.30"));
    }

    [Fact]
    public void SpTransformXmlSendsResultThroughPipe()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        // 5000 characters exceed the 4000 that one Send accepts, so this checks the whole result
        // still gets through.
        var x = new string('x', 5000);
        StoredProcedures.spTransformXML(Xml("<a>" + x + "</a>"), Xml(Xslt));
        // Removing newlines lets output split across several WriteLine calls compare equal.
        Assert.Equal("<b>" + x + "</b>", output.ToString().Replace("\n", ""));
        var malformed = Xml("<a>");
        Assert.Throws<XmlException>(() => StoredProcedures.spTransformXML(malformed, Xml(Xslt)));
    }
}
