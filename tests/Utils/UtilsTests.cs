/*
 * Covers the XML settings helpers and the input checks in Tormebex.Utils, where Regex is the
 * project's own class. Each XML test writes a fresh settings.xml in its own temporary directory,
 * then opens it with a second instance to prove the writes reached disk. XmlFiles reads and writes
 * keys, and MultiLevelNodes holds up to three nested levels and is saved explicitly. MultiNodes
 * works on a current node that is moved along a path.
 */
using System.IO;
using System.Linq;
using Tormebex.Utils;
using Xunit;

public class UtilsTests
{
    /// <summary>
    /// Each call creates a new random directory, so tests never share a file.
    /// </summary>
    static string TempFile() => Path.Combine(Ui.TempDir(), "settings.xml");

    [Fact]
    public void XmlFilesCreatesTheFileAndGetsSetsAndDefaultsKeys()
    {
        string file = TempFile();
        var xml = new XmlFiles(file);
        Assert.Equal("", xml.GetValue("Port"));
        // The file exists by the time the first read returns.
        Assert.True(File.Exists(file));
        xml.SetValue("Port", "4001");
        xml.SetValue("Port", "4002");
        // The second SetValue overwrites the first, and the value reaches disk without a separate
        // save.
        Assert.Equal("4002", new XmlFiles(file).GetValue("Port"));

        // A default given for a missing key is stored, so the next read without a default returns
        // it.
        Assert.Equal("COM1", xml.GetValue("PortName", "COM1"));
        Assert.Equal("COM1", xml.GetValue("PortName"));
        xml.SetValue("Empty", "");
        // A key that exists with an empty value yields the default, but its stored value stays
        // empty.
        Assert.Equal("default", xml.GetValue("Empty", "default"));
        Assert.Equal("", xml.GetValue("Empty"));
    }

    [Fact]
    public void MultiLevelNodesWritesReadsListsClearsAndRemovesThreeLevels()
    {
        string file = TempFile();
        var nodes = new MultiLevelNodes(file, "Root");
        // Second and third levels can only be written under an existing first level, so both
        // writes fail here.
        Assert.False(nodes.WriteSecondLevel("A", "B", "y", "1"));
        Assert.False(nodes.WriteThirdLevel("A", "B", "C", "z", "1"));
        Assert.True(nodes.WriteFirstLevel("A", "x", "1"));
        Assert.True(nodes.WriteFirstLevel("A", "x", "2"));
        Assert.True(nodes.WriteSecondLevel("A", "B", "y", "3"));
        Assert.True(nodes.WriteThirdLevel("A", "B", "C", "z", "4"));
        // An empty attribute name still creates node D.
        Assert.True(nodes.WriteThirdLevel("A", "B", "D", "", ""));
        Assert.True(nodes.Save());

        var read = new MultiLevelNodes(file, "Root");
        Assert.Equal("2", read.ReadFirstLevel("A", "x"));
        Assert.Equal("3", read.ReadSecondLevel("A", "B", "y"));
        Assert.Equal("4", read.ReadThirdLevel("A", "B", "C", "z"));
        // A missing node or attribute at any level reads as an empty string.
        Assert.Equal("", read.ReadThirdLevel("A", "X", "C", "z"));
        Assert.Equal("", read.ReadFirstLevel("A", "missing"));
        Assert.Equal(new[] { "A" }, read.ReadAllFirstLevel());
        Assert.Equal(new[] { "B" }, read.ReadAllSecondLevel("A"));
        Assert.Equal(new[] { "C", "D" }, read.ReadAllThirdLevel("A", "B"));
        Assert.Empty(read.ReadAllSecondLevel("Z"));
        Assert.Empty(read.ReadAllThirdLevel("Z", "B"));
        // The four nodes are A, B, C and D.
        Assert.Equal(4, read.NodeCount);

        Assert.True(read.ClearAllThirdLevel("A", "B"));
        Assert.Empty(read.ReadAllThirdLevel("A", "B"));
        // Clear and Remove return false when their target does not exist, so removing the same
        // node twice fails the second time.
        Assert.False(read.ClearAllSecondLevel("Z"));
        Assert.True(read.RemoveSecondLevel("A", "B"));
        Assert.False(read.RemoveSecondLevel("A", "B"));
        Assert.True(read.RemoveFirstLevel("A"));
        Assert.False(read.RemoveFirstLevel("A"));
        // E is added so that the first level is not empty when it is cleared.
        read.WriteFirstLevel("E", "", "");
        Assert.True(read.ClearAllFirstLevel());
        Assert.Equal(0, read.NodeCount);
    }

    [Fact]
    public void MultiNodesRelocatesCreatesAndDeletesNodesAlongAPath()
    {
        string file = TempFile();
        string path = "A" + Path.DirectorySeparatorChar + "B";
        var nodes = new MultiNodes(file, "Root");
        nodes.RelocatePath(path);
        // RelocatePath creates the file and the nodes along the path.
        Assert.True(File.Exists(file));
        nodes.SetCurrentNodeValue("v", 5);
        Assert.Equal("5", nodes.GetCurrentNodeValue("v"));
        Assert.Equal("", nodes.GetCurrentNodeValue("missing"));
        nodes.AddNode("C");
        // The test relocates after each AddNode, so every addition lands under A/B.
        nodes.RelocatePath(path);
        nodes.AddNode("D");
        nodes.RelocatePath(path);
        Assert.Equal(new[] { "C", "D" }, nodes.GetSubNodeNames());
        Assert.True(nodes.DeleteNode("C"));
        Assert.False(nodes.DeleteNode("C"));
        nodes.AddNode("E");
        nodes.RelocatePath(path);
        nodes.DeleteAllSubNode();
        Assert.Equal(0, nodes.GetSubNodeCount());

        // A fresh instance shows that the value and the deletions were written to the file.
        var read = new MultiNodes(file, "Root");
        read.RelocatePath(path);
        Assert.Equal("5", read.GetCurrentNodeValue("v"));
        Assert.Empty(read.GetSubNodeNames());
        read.RelocateToParentPath();
        Assert.Equal("A", read.CurrentPath);
        Assert.Equal(new[] { "B" }, read.GetSubNodeNames());
        read.RelocateToRoot();
        Assert.Equal(new[] { "A" }, read.GetSubNodeNames());
    }

    [Fact]
    public void RegexChecksNumbersAndCharactersAndFormatsBytes()
    {
        Assert.True(Regex.IsDecimalNumber("-1.5"));
        // A decimal needs a point: a plain integer fails, as does text before or after the number.
        Assert.False(Regex.IsDecimalNumber("12"));
        Assert.False(Regex.IsDecimalNumber("abc"));
        Assert.False(Regex.IsDecimalNumber("6.85x"));
        Assert.False(Regex.IsDecimalNumber("x6.85"));
        Assert.True(Regex.IsAllNumber("0123"));
        Assert.False(Regex.IsAllNumber("12a"));
        Assert.False(Regex.IsAllNumber(""));
        // A negative decimal needs a leading minus and a point, and the digits on either side of
        // the point may be missing.
        Assert.True(new[] { "-1.5", "-.5", "-12." }.All(Regex.IsNegativeDecimal));
        Assert.DoesNotContain(new[] { "5", "-3", "1.5", "+2.0", "-1.5x" }, Regex.IsNegativeDecimal);
        Assert.True(Regex.IsNumberChar('7'));
        // Backspace counts as a number character, while the point counts only as a decimal
        // character.
        Assert.True(Regex.IsNumberChar('\b'));
        Assert.False(Regex.IsNumberChar('.'));
        Assert.True(Regex.IsDecimalChar('.'));
        Assert.False(Regex.IsDecimalChar('a'));
        // Each byte becomes two uppercase hex digits followed by a space.
        Assert.Equal("0A FF ", Regex.BytesToString(new byte[] { 0x0A, 0xFF }));
    }
}
