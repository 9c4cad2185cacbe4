/*
 * Drives the exchange-rate board forms from the outside. Each test writes Data.xml into the
 * directory Ui.WorkDir returns, opens FrmMain or FrmBoardsManage, and presses their private
 * buttons and menus. It then checks what was saved, or which frames arrived on UdpClient sockets
 * bound at SendCmd.Port on loopback addresses that stand in for boards. SendThrough answers the
 * board-selection dialog and Frames drains the datagrams already queued. The serial-mode test
 * reads the built frame from SendCmd's static _commCmd, because no socket is involved there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Tormebex;
using Tormebex.ExchangeRateBoard;
using Tormebex.Utils;
using Xunit;

public class BoardsTests
{
    /// <summary>
    /// Model rows are separated by ';' and their cells by '|': index, country, buy, sell. Row 2 has
    /// an empty sell value.
    /// </summary>
    const string Rows = "1|USD|6.85|6.9;2|EUR|7.5|;";

    /// <summary>
    /// Clears Language.LanguageFile so that a language picked in an earlier test does not change
    /// the texts these tests press or expect.
    /// </summary>
    static string WorkDir(string settings)
    {
        string dir = Ui.WorkDir();
        File.WriteAllText(Path.Combine(dir, "Data.xml"), "<?xml version=\"1.0\"?><appSettings>" + settings + "</appSettings>");
        Language.LanguageFile = "";
        return dir;
    }

    static UdpClient Board(string address)
    {
        return new UdpClient(new IPEndPoint(IPAddress.Parse(address), SendCmd.Port));
    }

    /// <summary>
    /// Reads only what Available reports as already queued and never waits. It gives an empty list
    /// when nothing has arrived, so the sends must have finished before it is called.
    /// </summary>
    static List<byte[]> Frames(UdpClient board)
    {
        var frames = new List<byte[]>();
        var from = new IPEndPoint(IPAddress.Any, 0);
        while (board.Available > 0) frames.Add(board.Receive(ref from));
        return frames;
    }

    /// <summary>点击按钮或菜单，在打开的选板窗口里选中给出的板子并按确定</summary>
    static void SendThrough(Action click, params string[] addresses)
    {
        // The handler is handed to Ui.OnModal before click() runs, so it is in place when the
        // click opens the selection dialog.
        Ui.OnModal(dialog =>
        {
            var grid = Ui.Field<DataGridView>(dialog, "dgvSelectedBoards");
            // Every row is set, so boards that are not named end up deselected.
            foreach (DataGridViewRow row in grid.Rows) row.Selected = addresses.Contains(row.Cells["Address"].Value);
            Ui.Field<Button>(dialog, "btnOK").PerformClick();
        });
        click();
    }

    /// <summary>
    /// Two 6-byte values: 0x0A is a blank and 0x16 is 6 followed by a point, so they read 6.85 and
    /// 6.9.
    /// </summary>
    static readonly byte[] Usd = { 0x0A, 0x0A, 0x0A, 0x16, 8, 5, 0x0A, 0x0A, 0x0A, 0x0A, 0x16, 9 };

    [Fact]
    public void BoardsManageAddsDeletesClearsAndSavesTheList()
    {
        string dir = WorkDir("");
        FrmMain._CommunicationMode = FrmMain.CommunicationMode.Tcpip;
        var manage = new FrmBoardsManage();
        manage.Show();
        var grid = Ui.Field<DataGridView>(manage, "dgvAddBoards");
        Ui.Field<TextBox>(manage, "tbStartIP").Text = "127.0.0.";
        Ui.Field<NumericUpDown>(manage, "numAddress").Value = 2;
        Ui.Field<TextBox>(manage, "tbBoardName").Text = "Two";
        Ui.Field<Button>(manage, "btnAddOne").PerformClick();
        Ui.Field<Button>(manage, "btnAddOne").PerformClick();
        Ui.Field<CheckBox>(manage, "cbIsIPAddress").Checked = false;
        Ui.Field<NumericUpDown>(manage, "numAddress").Value = 5;
        Ui.Field<Button>(manage, "btnAddOne").PerformClick();
        Ui.Field<CheckBox>(manage, "cbIsIPAddress").Checked = true;
        Ui.Field<NumericUpDown>(manage, "numStartAddress").Value = 1;
        Ui.Field<NumericUpDown>(manage, "numEndAddress").Value = 3;
        Ui.Field<Button>(manage, "btnMultiAdd").PerformClick();
        // The second click with the same IP adds nothing. Unchecking cbIsIPAddress adds the bare
        // address "5". The range 1–3 adds .1 and .3 and skips .2, which is already listed.
        Assert.Equal(new[] { "127.0.0.2", "5", "127.0.0.1", "127.0.0.3" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));

        grid.ClearSelection();
        grid.Rows[1].Selected = true;
        Ui.Field<Button>(manage, "btnDelete").PerformClick();
        Ui.Field<Button>(manage, "btnSave").PerformClick();
        // Each board is saved as "address:name;". Boards added as a range get the name "n#Board".
        Assert.Equal("127.0.0.2:Two;127.0.0.1:1#Board;127.0.0.3:3#Board;", new XmlFiles(Path.Combine(dir, "Data.xml")).GetValue("Boards"));
        var select = new FrmSelectBoard(manage.Font);
        // A new FrmSelectBoard lists the three saved boards, so the save reached Data.xml.
        Assert.Equal(3, Ui.Field<DataGridView>(select, "dgvSelectedBoards").RowCount);

        Ui.Field<Button>(manage, "btnReset").PerformClick();
        // Reset empties the grid.
        Assert.Equal(0, grid.RowCount);
        manage.Close();
    }

    [Fact]
    public void SelectedRowsAndAllRowsGoToEachSelectedBoardOverUdp()
    {
        WorkDir("<add key=\"Boards\" value=\"127.0.0.21:A;127.0.0.22:B;\" /><add key=\"Model\" value=\"" + Rows + "\" />");
        using (var first = Board("127.0.0.21"))
        using (var second = Board("127.0.0.22"))
        {
            var frm = new FrmMain();
            frm.Show();
            var grid = Ui.Field<DataGridView>(frm, "dgvBoardModel");
            grid.ClearSelection();
            // Row 0 of the grid is the header row, so Rows[2] is the EUR row.
            grid.Rows[2].Selected = true;
            // 空单元格（null）也占一个值的位置
            grid.Rows[2].Cells["WeBuy"].Value = null;
            // Expected: the null buy value becomes six 0x0A blanks. 7.5 becomes four blanks, then
            // 0x17 (7 with a point), then 5.
            grid.Rows[2].Cells["WeSell"].Value = "7.5";
            SendThrough(Ui.Field<Button>(frm, "btnSelToBoard").PerformClick, "127.0.0.21");
            var sent = Frames(first);
            Assert.Single(sent);
            // Only the first 17 bytes are compared: start, address, command, 13, row 2 and 12
            // value bytes. Checksum and end byte are not checked.
            Assert.Equal(new byte[] { 0x3A, 1, 0x63, 13, 2, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x17, 5 }, sent[0].Take(17));
            Assert.Empty(Frames(second));

            SendThrough(Ui.Field<Button>(frm, "btnAllToBoard").PerformClick, "127.0.0.21", "127.0.0.22");
            foreach (var board in new[] { first, second })
            {
                sent = Frames(board);
                // f[4] is the row byte. Sending all rows gives each board one frame per data row,
                // 1 and 2, and no frame for the header.
                Assert.Equal(new byte[] { 1, 2 }, sent.Select(f => f[4]));
                Assert.Equal(Usd, sent[0].Skip(5).Take(12));
            }
            frm.Close();
        }
    }

    [Fact]
    public void UpdateBoardsDateTimeSendsTheCurrentTimeToTheSelectedBoards()
    {
        WorkDir("<add key=\"Boards\" value=\"127.0.0.21:A;127.0.0.22:B;\" />");
        using (var first = Board("127.0.0.21"))
        using (var second = Board("127.0.0.22"))
        {
            var frm = new FrmMain();
            frm.Show();
            DateTime now = DateTime.Now;
            SendThrough(Ui.Field<ToolStripMenuItem>(frm, "updateBoardsDateTimeToolStripMenuItem").PerformClick, "127.0.0.22");
            Assert.Empty(Frames(first));
            byte[] frame = Frames(second).Single();
            // Day of week goes out with Sunday as 7 and other days as DayOfWeek's 1–6. The
            // comparison stops at the hour because minutes and seconds may move on between
            // DateTime.Now and the send.
            Assert.Equal(new byte[] { 0x3A, 1, 0x74, 8, (byte)(now.Year / 100), (byte)(now.Year % 100), (byte)now.Month, (byte)now.Day, (byte)(now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)now.DayOfWeek), (byte)now.Hour },
                frame.Take(10));
            frm.Close();
        }
    }

    [Fact]
    public void BoardDigitsAreReadAsWrittenAndNoAnswerGivesNoValues()
    {
        Assert.Equal(6.85f, SendCmd.BytesToFloat(Usd.Take(6).ToArray()));
        // 0x17 is 7 with a point, then 0 and 5, giving 7.05.
        Assert.Equal(7.05f, SendCmd.BytesToFloat(new byte[] { 0x0A, 0x0A, 0x0A, 0x17, 0, 5 }));
        Assert.Null(SendCmd.GetValues("127.0.0.29", 1));
    }

    [Fact]
    public void SerialModeHidesTheIpPrefixAndBuildsWriteFramesForTheBoardAddress()
    {
        WorkDir("<add key=\"CommunicationMode\" value=\"Comm\" /><add key=\"Boards\" value=\"3:Three;\" /><add key=\"Model\" value=\"" + Rows + "\" />");
        var frm = new FrmMain();
        frm.Show();
        var manage = new FrmBoardsManage();
        manage.Show();
        // In Comm mode the IP checkbox and prefix box are hidden.
        Assert.False(Ui.Field<CheckBox>(manage, "cbIsIPAddress").Visible);
        Assert.False(Ui.Field<TextBox>(manage, "tbStartIP").Visible);
        manage.Close();

        var grid = Ui.Field<DataGridView>(frm, "dgvBoardModel");
        grid.ClearSelection();
        grid.Rows[1].Selected = true;
        SendThrough(Ui.Field<Button>(frm, "btnSelToBoard").PerformClick, "3");
        // The serial command is read from SendCmd's static _commCmd instead of from a socket.
        var serial = Ui.Field<SendCommand>(typeof(SendCmd), "_commCmd");
        byte[] body = new byte[] { 3, 0x63, 13, 1 }.Concat(Usd).ToArray();
        // The checksum covers the address through the last data byte, not the 0x3A start. Here 3 +
        // 0x63 (99) + 13 + 1 + 136 for the Usd bytes = 252, which is under 256, so it stays 252.
        byte[] expected = new byte[] { 0x3A }.Concat(body).Concat(new[] { (byte)(body.Sum(b => b) % 256), (byte)0x0A }).ToArray();
        Assert.Equal(expected, serial.SendBytes);
        // After sending, the serial command is not left open.
        Assert.False(serial.IsOpen);
        frm.Close();
    }
}
