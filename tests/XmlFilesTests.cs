using System.IO;
using Tormebex.Utils;
using Xunit;

public class XmlFilesTests
{
    [Fact]
    public void SetValueCreatesTheFileAndGetValueReadsItBack()
    {
        string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
        var xml = new XmlFiles(file);
        Assert.Equal("", xml.GetValue("Port"));
        xml.SetValue("Port", "4001");
        Assert.Equal("4001", new XmlFiles(file).GetValue("Port"));
        File.Delete(file);
    }
}
