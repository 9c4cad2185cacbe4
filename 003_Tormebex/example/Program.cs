// 示例：一个窗体用 MultiLanguage 生成语言菜单并切换语言，用 MovableController 拖动和改变面板大小，
// 并打开 DGVPrinterHelper 的打印格式设置对话框（设置保存在程序目录的 Printer.xml）。
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DGVPrinterHelper;

namespace LibrariesExample
{
    class FrmExample : Form
    {
        readonly MenuStrip menuStrip = new MenuStrip { Name = "menuStrip" };
        readonly Panel pnlMovable = new Panel { Name = "pnlMovable", Location = new Point(20, 50), Size = new Size(200, 100), BorderStyle = BorderStyle.FixedSingle };
        readonly Label lblMovable = new Label { Name = "lblMovable", Location = new Point(15, 40), AutoSize = true };
        readonly Button btnPrintSettings = new Button { Name = "btnPrintSettings", Location = new Point(20, 180), AutoSize = true };
        readonly MovableController.MovableController movable = new MovableController.MovableController();

        public FrmExample()
        {
            // As the MultiLanguage tests show, the language file is keyed by form and control
            // names, so these Name values must match its elements.
            Name = "FrmExample";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(480, 240);
            pnlMovable.Controls.Add(lblMovable);
            Controls.AddRange(new Control[] { pnlMovable, btnPrintSettings, menuStrip });
            MainMenuStrip = menuStrip;
            // From here on the panel can be dragged and resized with the mouse. A control smaller
            // than the controller's minimum is enlarged when attached.
            movable.Attach(pnlMovable);

            // The third argument names the section of Language.xml that holds this program's
            // forms.
            var language = new MultiLanguage.MultiLanguage(this, Path.Combine(Application.StartupPath, "Language.xml"), "LibrariesExample");
            // The menu is built before LoadLanguage, the order the tests use, so the menu's own
            // texts are translated as well.
            language.CreateLanguageMenu(menuStrip);
            language.LoadLanguage();

            btnPrintSettings.Click += (sender, e) =>
            {
                // ShowDialog blocks until the dialog closes, and the using block then disposes it,
                // so each click opens a new settings form.
                using (var settings = new FrmPrinterSettings()) settings.ShowDialog(this);
            };
        }

        /// <summary>
        /// Windows Forms needs the UI thread in a single-threaded COM apartment for its dialogs and
        /// the clipboard.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FrmExample());
        }
    }
}
