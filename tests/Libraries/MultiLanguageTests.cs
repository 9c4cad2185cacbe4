/*
 * Runs MultiLanguage over a hand-written Language.xml. Two languages are listed under
 * SupportLanguage, and per-form elements under Demo are named after controls, with one attribute
 * per language code. LanguageFile writes the starting choice to CurrentLanguage.dat beside the
 * executable, and Current reads back what MultiLanguage saved there. The tests cover the texts of
 * forms, menus, buttons, grid and list columns, status items, list items and tree nodes. They also
 * cover the menus built for a MenuStrip, a DotNetBar Bar and a ButtonX, and a form shown after the
 * switch.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

public class MultiLanguageTests
{
    /// <summary>
    /// mnuItemDisplayLanguage gives the text of the created language menu, and LanguageENG and
    /// LanguageSCN give its two choices.
    /// </summary>
    const string LanguageXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Root>
  <SupportLanguage><Language AttribName=""ENG"" Coding=""UTF-8"" /><Language AttribName=""SCN"" Coding=""GB2312"" /></SupportLanguage>
  <Demo>
    <FrmDemo>
      <this ENG=""Demo"" SCN=""演示"" />
      <mnuItemDisplayLanguage ENG=""Language"" SCN=""语言"" />
      <LanguageENG ENG=""English"" SCN=""English"" />
      <LanguageSCN ENG=""Chinese"" SCN=""中文"" />
      <mnuFile ENG=""File"" SCN=""文件"" />
      <mnuOpen ENG=""Open"" SCN=""打开"" />
      <btnGo ENG=""Go"" SCN=""开始"" />
      <colName ENG=""Name"" SCN=""名称"" />
      <lblStatus ENG=""Ready"" SCN=""就绪"" />
      <colTitle ENG=""Title"" SCN=""标题"" />
      <itemOne ENG=""One"" SCN=""一"" />
      <nodeRoot ENG=""Root"" SCN=""根"" />
      <nodeChild ENG=""Child"" SCN=""子"" />
      <msgHello ENG=""Hello"" SCN=""你好"" />
    </FrmDemo>
    <FrmLater><btnLater ENG=""Later"" SCN=""稍后"" /></FrmLater>
  </Demo>
</Root>";

    static string LanguageFile(string language)
    {
        // The starting language is written before MultiLanguage is built, so each test starts in
        // English.
        File.WriteAllText(Path.Combine(Application.StartupPath, "CurrentLanguage.dat"), language);
        string file = Path.Combine(Ui.TempDir(), "Language.xml");
        File.WriteAllText(file, LanguageXml);
        return file;
    }

    static string Current() => File.ReadAllText(Path.Combine(Application.StartupPath, "CurrentLanguage.dat"));

    [Fact]
    public void LanguageMenuTranslatesOpenAndLaterFormsAndKeepsTheChoice()
    {
        string file = LanguageFile("ENG");
        var form = new Form { Name = "FrmDemo" };
        var menu = new MenuStrip();
        var open = new ToolStripMenuItem { Name = "mnuOpen" };
        var fileMenu = new ToolStripMenuItem { Name = "mnuFile" };
        fileMenu.DropDownItems.Add(open);
        // 分隔符、运行时加的无名项、顶层文本框和无名节点都不能打断翻译
        fileMenu.DropDownItems.Add(new ToolStripSeparator());
        fileMenu.DropDownItems.Add("recent.txt");
        menu.Items.Add(fileMenu);
        menu.Items.Add(new ToolStripTextBox());
        var panel = new Panel();
        var go = new Button { Name = "btnGo" };
        panel.Controls.Add(go);
        var grid = new DataGridView();
        grid.Columns.Add("colName", "colName");
        var status = new StatusStrip();
        status.Items.Add(new ToolStripStatusLabel { Name = "lblStatus" });
        var list = new ListView();
        list.Columns.Add(new ColumnHeader { Name = "colTitle" });
        list.Items.Add(new ListViewItem { Name = "itemOne" });
        var tree = new TreeView();
        tree.Nodes.Add("nodeRoot", "").Nodes.Add("nodeChild", "");
        // A node with no name is expected to be skipped without stopping the translation of the
        // named nodes.
        tree.Nodes.Add("added at run time");
        form.Controls.AddRange(new Control[] { panel, grid, status, list, tree, menu });

        var language = new MultiLanguage.MultiLanguage(form, file, "Demo");
        int changedTo = -1;
        language.ChangeLanguage += (sender, e) => changedTo = e.LanguageIndex;
        language.CreateLanguageMenu(menu);
        form.Show();
        language.LoadLanguage();
        var choices = ((ToolStripMenuItem)menu.Items["mnuItemDisplayLanguage"]).DropDownItems.Cast<ToolStripMenuItem>().ToArray();
        Assert.Equal(new[] { "English", "Chinese" }, choices.Select(c => c.Text));
        // The choice for the language in use is disabled.
        Assert.False(choices[0].Enabled);
        Assert.Equal(new[] { "Demo", "Go", "File", "Open", "Name", "Ready", "Title", "One", "Root", "Child" },
            new[] { form.Text, go.Text, fileMenu.Text, open.Text, grid.Columns[0].HeaderText, status.Items[0].Text, list.Columns[0].Text, list.Items[0].Text, tree.Nodes[0].Text, tree.Nodes[0].Nodes[0].Text });

        // Clicking Chinese translates every listed text and saves "SCN". The ChangeLanguage event
        // reports 2 for this second SupportLanguage entry.
        choices[1].PerformClick();
        Assert.Equal(new[] { "演示", "开始", "文件", "打开", "名称", "就绪", "标题", "一", "根", "子" },
            new[] { form.Text, go.Text, fileMenu.Text, open.Text, grid.Columns[0].HeaderText, status.Items[0].Text, list.Columns[0].Text, list.Items[0].Text, tree.Nodes[0].Text, tree.Nodes[0].Nodes[0].Text });
        Assert.Equal("SCN", Current());
        Assert.Equal(2, changedTo);
        Assert.False(choices[1].Enabled);
        Assert.True(choices[0].Enabled);
        Assert.Equal("你好", language.GetMsgString("FrmDemo", "msgHello"));
        // A key missing from the file gives an empty string.
        Assert.Equal("", language.GetMsgString("FrmDemo", "missing"));

        var later = new Form { Name = "FrmLater" };
        var laterButton = new Button { Name = "btnLater" };
        later.Controls.Add(laterButton);
        later.Show();
        // FrmLater is only shown after the switch, yet it must pick up Chinese. PumpUntil keeps
        // pumping until its button shows the text.
        Assert.True(Ui.PumpUntil(() => laterButton.Text == "稍后"));
        later.Close();
        form.Close();
    }

    [Fact]
    public void BarAndButtonXLanguageMenusSwitchTheLanguageWhenAnItemIsClicked()
    {
        string file = LanguageFile("ENG");
        var form = new Form { Name = "FrmDemo" };
        var bar = new Bar();
        var button = new ButtonX();
        var go = new Button { Name = "btnGo" };
        form.Controls.AddRange(new Control[] { bar, button, go });
        var language = new MultiLanguage.MultiLanguage(form, file, "Demo");
        language.CreateLanguageMenu(bar);
        language.CreateLanguageMenu(button);
        form.Show();
        language.LoadLanguage();
        // The Bar's first item is the language menu, and its SubItems are the choices.
        BaseItem barMenu = bar.Items[0];
        Assert.Equal("Language", barMenu.Text);
        Assert.Equal(new[] { "English", "Chinese" }, barMenu.SubItems.Select(i => i.Text));
        Assert.Equal(new[] { "English", "Chinese" }, button.SubItems.Select(i => i.Text));

        ((ButtonItem)barMenu.SubItems[1]).PerformClick();
        // The click in the Bar menu also relabels the ButtonX menu, whose second entry then reads
        // 中文.
        Assert.Equal("SCN", Current());
        Assert.Equal("语言", barMenu.Text);
        Assert.Equal("开始", go.Text);
        Assert.False(barMenu.SubItems[1].Enabled);
        Assert.Equal("中文", button.SubItems[1].Text);

        ((ButtonItem)button.SubItems[0]).PerformClick();
        // Clicking the first ButtonX choice switches back to English everywhere.
        Assert.Equal("ENG", Current());
        Assert.Equal("Go", go.Text);
        Assert.Equal("Language", barMenu.Text);
        form.Close();
    }
}
