/*
 * Drives the printer settings dialog end to end through its private controls, read with Ui.Field.
 * Printer.xml beside the executable is deleted first so that a fresh dialog shows its built-in
 * defaults. Edited values are saved with OK, a second dialog must load them back from that file,
 * and the defaults button must reset its controls. The file is deleted again at the end so that
 * later runs also start from defaults.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DGVPrinterHelper;
using Xunit;

public class PrinterSettingsTests
{
    /// <summary>
    /// Fetches a private control field by its exact name as declared in the dialog, odd spellings
    /// included.
    /// </summary>
    static T Get<T>(FrmPrinterSettings dialog, string name) => Ui.Field<T>(dialog, name);

    [Fact]
    public void DialogShowsDefaultsSavesChoicesToPrinterXmlAndRestoresDefaults()
    {
        string printer = Path.Combine(Application.StartupPath, "Printer.xml");
        File.Delete(printer);
        var dialog = new FrmPrinterSettings();
        dialog.Show();
        Assert.Equal("60", Get<TextBox>(dialog, "txtMaginLeft").Text);
        Assert.Equal("40", Get<TextBox>(dialog, "txtMaginTop").Text);
        Assert.True(Get<RadioButton>(dialog, "rbtMainTitleAlignCenter").Checked);
        Assert.True(Get<RadioButton>(dialog, "rbtColumnWidthData").Checked);
        Assert.Equal(Color.White.ToArgb(), Get<PictureBox>(dialog, "picMainTitleBackColor").BackColor.ToArgb());
        Assert.Equal(12f, Get<PanelEx>(dialog, "pnlFooterFont").Font.Size);

        var serif = new Font(FontFamily.GenericSerif, 14f, FontStyle.Bold | FontStyle.Italic);
        Get<TextBox>(dialog, "txtMainTitle").Text = "Rates";
        Get<PictureBox>(dialog, "picSubTitleForeColor").BackColor = Color.Red;
        Get<PanelEx>(dialog, "pnlFooterFont").Font = serif;
        Get<RadioButton>(dialog, "rbtFooterAlignRight").Checked = true;
        Get<RadioButton>(dialog, "rbtColumnWidthCell").Checked = true;
        Get<CheckBox>(dialog, "chkShowCurrentPageNumber").Checked = true;
        Get<TextBox>(dialog, "txtPageNumber").Text = "Page";
        Get<TextBox>(dialog, "txtMaginLeft").Text = "25";
        // The watcher is armed before the click because the OK handler blocks inside the message
        // box's own loop. The timer ticks inside that loop, records the box's text, closes it, and
        // saved() then returns that text.
        var saved = Ui.OnModal(Ui.CloseModal);
        Get<Button>(dialog, "btnOK").PerformClick();
        Assert.Contains("保存成功", saved());
        Assert.True(File.Exists(printer));

        var again = new FrmPrinterSettings();
        again.Show();
        Assert.Equal("Rates", Get<TextBox>(again, "txtMainTitle").Text);
        Assert.Equal(Color.Red.ToArgb(), Get<PictureBox>(again, "picSubTitleForeColor").BackColor.ToArgb());
        Font footer = Get<PanelEx>(again, "pnlFooterFont").Font;
        // Name, size and style go into one array so that a single assertion compares all three
        // font properties read back from the file.
        Assert.Equal(new object[] { serif.Name, 14f, FontStyle.Bold | FontStyle.Italic }, new object[] { footer.Name, footer.Size, footer.Style });
        Assert.True(Get<RadioButton>(again, "rbtFooterAlignRight").Checked);
        Assert.True(Get<RadioButton>(again, "rbtColumnWidthCell").Checked);
        Assert.True(Get<CheckBox>(again, "chkShowCurrentPageNumber").Checked);
        Assert.Equal("Page", Get<TextBox>(again, "txtPageNumber").Text);
        Assert.Equal("25", Get<TextBox>(again, "txtMaginLeft").Text);

        Get<Button>(again, "btnDefaultSettings").PerformClick();
        Assert.Equal("", Get<TextBox>(again, "txtMainTitle").Text);
        Assert.Equal("60", Get<TextBox>(again, "txtMaginLeft").Text);
        Assert.True(Get<RadioButton>(again, "rbtFooterAlignCenter").Checked);
        // After the reset, only the title, the left margin, the footer alignment and the footer
        // font style are checked.
        Assert.Equal(FontStyle.Regular, Get<PanelEx>(again, "pnlFooterFont").Font.Style);
        Get<Button>(again, "btnCancel").PerformClick();
        File.Delete(printer);
    }
}
