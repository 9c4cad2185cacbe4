/*
 * Opens FrmMain in the directory Ui.WorkDir gives and works its grid and menus through private
 * fields: header row, rows, columns, font, language and reset. Close writes Data.xml, and a second
 * FrmMain is checked for what it restores from that file. Start clears Language.LanguageFile
 * before each form, so English texts are expected unless a test picks a language. Message boxes
 * and the font dialog are caught by Ui.OnModal(Ui.CloseModal), set up before the click. Its
 * returned function gives what the test then checks.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tormebex.ExchangeRateBoard;
using Tormebex.Utils;
using Xunit;

public class MainFormTests
{
    static FrmMain Start()
    {
        Language.LanguageFile = "";
        var frm = new FrmMain();
        frm.Show();
        return frm;
    }

    static DataGridView Grid(FrmMain frm) => Ui.Field<DataGridView>(frm, "dgvBoardModel");
    static ToolStripMenuItem Menu(Form frm, string name) => Ui.Field<ToolStripMenuItem>(frm, name);

    [Fact]
    public void StartShowsTheHeaderRowAndListsTheShippedLanguage()
    {
        Ui.WorkDir();
        var frm = Start();
        var grid = Grid(frm);
        // A fresh start has only row 0, which holds the column names as cell values rather than as
        // headers.
        Assert.Equal(1, grid.RowCount);
        Assert.Equal(new object[] { "Index", "Country", "WeBuy", "WeSell" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray());
        Assert.Contains("中文", Menu(frm, "languageToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
        frm.Close();

        // 保存的字体（没有 FormSize）：表格区域不能盖住菜单
        File.WriteAllText("Data.xml", "<?xml version=\"1.0\"?><appSettings><add key=\"Font\" value=\"DejaVu Serif|11\" /></appSettings>");
        // The font is stored as "family|size" and no FormSize is saved, so the form must lay out
        // the panel below the menu by itself.
        frm = Start();
        // Lets pending layout messages run before the bounds are compared.
        Application.DoEvents();
        Assert.Equal(11f, frm.Font.Size);
        Assert.True(Ui.Field<Panel>(frm, "panelMain").Top >= Ui.Field<MenuStrip>(frm, "menuStripMain").Bottom);
        frm.Close();
    }

    [Fact]
    public void RowsColumnsHeaderFontLanguageAndSizeAreSavedOnCloseAndComeBack()
    {
        string dir = Ui.WorkDir();
        var frm = Start();
        var grid = Grid(frm);
        for (int i = 0; i < 3; i++) Menu(frm, "addRowToolStripMenuItem").PerformClick();
        Assert.Equal(new object[] { 1, 2, 3 }, Enumerable.Range(1, 3).Select(i => grid.Rows[i].Cells["Index"].Value).ToArray());
        grid.ClearSelection();
        grid.Rows[2].Selected = true;
        grid.CurrentCell = grid.Rows[2].Cells[1];
        // The row to delete is the selected row with the current cell on it.
        Menu(frm, "deleteRowToolStripMenuItem").PerformClick();
        Assert.Equal(3, grid.RowCount);
        // After Index 2 is deleted, the remaining rows are renumbered, so the old row 3 now shows
        // Index 2.
        Assert.Equal(2, grid.Rows[2].Cells["Index"].Value);

        grid.Rows[1].Cells["Country"].Value = "USD";
        grid.Rows[1].Cells["WeBuy"].Value = "6.85";
        // A comma decimal is kept as the text typed, as the saved Model below shows.
        grid.Rows[2].Cells["WeBuy"].Value = "7,05";
        grid.Rows[2].Cells["WeSell"].Value = "7.1";
        Menu(frm, "addColumnToolStripMenuItem").PerformClick();
        grid.Rows[0].Cells[4].Value = "Cash";
        grid.Rows[1].Cells[4].Value = "6.9";
        frm.Font = new System.Drawing.Font("DejaVu Sans", 11f);
        Menu(frm, "languageToolStripMenuItem").DropDownItems[0].PerformClick();
        frm.Size = new System.Drawing.Size(800, 400);
        frm.Close();

        var xml = new XmlFiles(Path.Combine(dir, "Data.xml"));
        // Only data rows are kept in Model. Row 1's empty WeSell stays as "||" before the added
        // column. Row 2's empty fifth cell leaves no trailing '|'.
        Assert.Equal("1|USD|6.85||6.9;2||7,05|7.1;", xml.GetValue("Model"));
        Assert.EndsWith("Chinese.xml", xml.GetValue("LanguageFile"));

        var again = Start();
        grid = Grid(again);
        // The added column and its header "Cash" come back even though Model holds no header row.
        Assert.Equal(5, grid.ColumnCount);
        Assert.Equal(3, grid.RowCount);
        Assert.Equal("Cash", grid.Rows[0].Cells[4].Value);
        Assert.Equal("6.9", grid.Rows[1].Cells[4].Value);
        Assert.Equal("7,05", grid.Rows[2].Cells["WeBuy"].Value);
        Assert.Equal("7.1", grid.Rows[2].Cells["WeSell"].Value);
        Assert.Equal(11f, again.Font.Size);
        Assert.Equal("汇率板", Menu(again, "boardsToolStripMenuItem").Text);
        Assert.Equal(new System.Drawing.Size(800, 400), again.Size);
        again.Close();
    }

    [Fact]
    public void ColumnsAreAddedUpToTwelveAndDeletedFromTheirMenu()
    {
        Ui.WorkDir();
        var frm = Start();
        var grid = Grid(frm);
        var deleteMenu = Menu(frm, "deleteColumnToolStripMenuItem");
        // The handler must be registered before the click that shows the message box.
        var noColumn = Ui.OnModal(Ui.CloseModal);
        deleteMenu.PerformClick();
        Assert.Contains("No column can be delete!", noColumn());

        // Four fixed columns plus eight added make the maximum of 12. Only the eight added columns
        // appear in the delete menu.
        for (int i = 0; i < 8; i++) Menu(frm, "addColumnToolStripMenuItem").PerformClick();
        Assert.Equal(12, grid.ColumnCount);
        Assert.Equal(8, deleteMenu.DropDownItems.Count);
        var max = Ui.OnModal(Ui.CloseModal);
        Menu(frm, "addColumnToolStripMenuItem").PerformClick();
        Assert.Contains("Max Column Count Reached!", max());
        Assert.Equal(12, grid.ColumnCount);

        // Deleting the last added column removes both the column and its delete-menu entry.
        deleteMenu.DropDownItems[7].PerformClick();
        Assert.Equal(11, grid.ColumnCount);
        Assert.Equal(7, deleteMenu.DropDownItems.Count);
        frm.Close();
    }

    [Fact]
    public void FontMenuLanguageMenuAndResetChangeTheForms()
    {
        string dir = Ui.WorkDir();
        File.WriteAllText(Path.Combine(dir, "Data.xml"), "<?xml version=\"1.0\"?><appSettings><add key=\"Boards\" value=\"127.0.0.9:Nine;\" /></appSettings>");
        var frm = Start();
        var fontDialog = Ui.OnModal(Ui.CloseModal);
        Menu(frm, "fontToolStripMenuItem").PerformClick();
        Assert.NotNull(fontDialog());

        // Choosing Chinese translates the open form, and forms built after this point
        // (FrmBoardsManage, FrmSelectBoard) start translated.
        Menu(frm, "languageToolStripMenuItem").DropDownItems[0].PerformClick();
        Assert.Equal("发送全部", Ui.Field<Button>(frm, "btnAllToBoard").Text);
        Assert.Equal("汇率板设置软件", frm.Text);
        Assert.Equal("添加行", Menu(frm, "addRowToolStripMenuItem").Text);
        var manage = new FrmBoardsManage();
        Assert.Equal("批量添加", Ui.Field<Button>(manage, "btnMultiAdd").Text);
        Assert.Equal("地址", Ui.Field<DataGridViewColumn>(manage, "Address").HeaderText);
        var select = new FrmSelectBoard(frm.Font);
        Assert.Equal("确定", Ui.Field<Button>(select, "btnOK").Text);
        Assert.Equal("已选数量：", Ui.Field<ToolStripStatusLabel>(select, "statusLblInfo").Text);
        var message = Ui.OnModal(Ui.CloseModal);
        Menu(frm, "deleteColumnToolStripMenuItem").PerformClick();
        Assert.Contains("没有可以删除的列！", message());

        frm.Font = new System.Drawing.Font("DejaVu Sans", 14f);
        var restart = Ui.OnModal(Ui.CloseModal);
        // Reset brings back Control.DefaultFont and clears LanguageFile. The restart notice is
        // still matched in English.
        Menu(frm, "resetToolStripMenuItem").PerformClick();
        Assert.Contains("Restart software to apply all Changes", restart());
        Assert.Equal(Control.DefaultFont, frm.Font);
        Assert.Equal("", Language.LanguageFile);
        frm.Close();
    }
}
