/*
 * Lets the user edit print-layout settings and stores them as key/value entries in Printer.xml in
 * the application's startup folder. The settings cover title, subtitle and footer text, their
 * colors, fonts and alignment, table alignment, column width mode, page number options and
 * margins. The constructor builds the controls, then LoadSettings fills them from the file,
 * falling back to a default for each missing key. Edits live only in the controls until OK, where
 * BtnOKClick writes every key back and closes; Cancel closes without writing. Colors are kept as
 * the BackColor of the swatch PictureBoxes and fonts as the Font of the preview panels. Alignments
 * are kept as the checked radio button, whose name suffix is the stored value, so control names
 * and stored strings must stay in step.
 */
namespace DGVPrinterHelper
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Tormebex.Utils;

    /// <summary>
    /// 打印页面设置窗体
    /// </summary>
    internal partial class FrmPrinterSettings : Form
    {
        #region 构造函数
        /// <summary>
        /// InitializeComponent must run first, because LoadSettings writes into controls that exist
        /// only after it.
        /// </summary>
        public FrmPrinterSettings()
        {
            InitializeComponent();
            LoadSettings();
        }

        #endregion

        #region 颜色

        /// <summary>
        /// Shared Click handler for all six color swatches; sender tells which swatch gets the
        /// color. A cancelled dialog leaves the swatch as it was. The swatch's BackColor is the
        /// value BtnOKClick later saves.
        /// </summary>
        private void picMainTitleColor_Click(object sender, EventArgs e)
        {
            var picColor = sender as PictureBox;
            if (colorDialog.ShowDialog(this) == DialogResult.Cancel)
                return;
            picColor.BackColor = colorDialog.Color;
        }

        #endregion


        #region 加载工程设置

        /// <summary>
        /// Colors are stored as signed ARGB integers. The default -1 is 0xFFFFFFFF, opaque white,
        /// and -16777216 is 0xFF000000, opaque black. These are the same values
        /// BtnDefaultSettingsClick sets.
        /// </summary>
        private void LoadSettings()
        {
            string strFont = "";
            string strFontName = "";
            string strFontAlign = "";
            float fontSize = 0;
            var fs = FontStyle.Regular;
            string[] strFullFont = new string[0];
            var xml = new XmlFiles(Application.StartupPath + "\\Printer.xml");
            txtMainTitle.Text = xml.GetValue("MainTitle", "");
            picMainTitleBackColor.BackColor = Color.FromArgb(Convert.ToInt32(xml.GetValue("MainTitleBackColor", "-1")));
            picMainTitleForeColor.BackColor = Color.FromArgb(Convert.ToInt32(xml.GetValue("MainTitleForeColor", "-16777216")));
            // Fonts are stored as "name,style,size", with the style part coming from
            // FontStyle.ToString. For Bold plus Italic at 10.5 the value is "Arial,Bold,
            // Italic,10.5". It splits into four parts: the first is the name, the last is the
            // size, and the middle ones ("Bold", " Italic") are the style words.
            strFont = xml.GetValue("MainTitleFont", "宋体,Regular,12");
            strFullFont = strFont.Split(',');
            // A value with no comma yields one part, and the panel then keeps its designer font.
            if (strFullFont.Length > 1)
            {
                strFontName = strFullFont[0];
                fontSize = Convert.ToSingle(strFullFont[strFullFont.Length - 1]);
                // Skip(1).Take(Length - 2) takes everything between name and size. With the
                // default "宋体,Regular,12" that is just "Regular".
                fs = StringToStyle(strFullFont.Skip(1).Take(strFullFont.Length - 2).ToArray());
                pnlMaintitleFont.Font = new Font(strFontName, fontSize, fs);
            }
            // The stored alignment is appended to the radio button name. "Center" selects
            // rbtMainTitleAlignCenter, so the value has to be Left, Center or Right.
            strFontAlign = xml.GetValue("MainTitleAlign", "Center");
            (gbxMainTitleAlign.Controls["rbtMainTitleAlign" + strFontAlign] as RadioButton).Checked = true;

            txtSubTitle.Text = xml.GetValue("SubTitle", "");
            picSubTitleBackColor.BackColor = Color.FromArgb(Convert.ToInt32(xml.GetValue("SubTitleBackColor", "-1")));
            picSubTitleForeColor.BackColor = Color.FromArgb(Convert.ToInt32(xml.GetValue("SubTitleForeColor", "-16777216")));
            strFont = xml.GetValue("SubTitleFont", "宋体,Regular,12");
            strFullFont = strFont.Split(',');
            if (strFullFont.Length > 1)
            {
                strFontName = strFullFont[0];
                fontSize = Convert.ToSingle(strFullFont[strFullFont.Length - 1]);
                fs = StringToStyle(strFullFont.Skip(1).Take(strFullFont.Length - 2).ToArray());
                pnlSubTitleFont.Font = new Font(strFontName, fontSize, fs);
            }
            strFontAlign = xml.GetValue("SubTitleAlign", "Center");
            (gbxSubTitleAlign.Controls["rbtSubTitleAlign" + strFontAlign] as RadioButton).Checked = true;

            txtFooter.Text = xml.GetValue("Footer", "");
            picFooterBackColor.BackColor = Color.FromArgb(Convert.ToInt32(xml.GetValue("FooterBackColor", "-1")));
            picFooterForeColor.BackColor = Color.FromArgb(Convert.ToInt32(xml.GetValue("FooterForeColor", "-16777216")));
            strFont = xml.GetValue("FooterFont", "宋体,Regular,12");
            strFullFont = strFont.Split(',');
            if (strFullFont.Length > 1)
            {
                strFontName = strFullFont[0];
                fontSize = Convert.ToSingle(strFullFont[strFullFont.Length - 1]);
                fs = StringToStyle(strFullFont.Skip(1).Take(strFullFont.Length - 2).ToArray());
                pnlFooterFont.Font = new Font(strFontName, fontSize, fs);
            }
            strFontAlign = xml.GetValue("FooterAlign", "Center");
            (gbxFooterAlign.Controls["rbtFooterAlign" + strFontAlign] as RadioButton).Checked = true;
            strFontAlign = xml.GetValue("TableAlign", "Center");
            (gbxTableAlign.Controls["rbtTableAlign" + strFontAlign] as RadioButton).Checked = true;
            // Column width modes map to the suffixes Data, Cell and Auto of the rbtColumnWidth
            // buttons.
            strFontAlign = xml.GetValue("ColumnWidthMode", "Data");
            (gbxColumnWidthMode.Controls["rbtColumnWidth" + strFontAlign] as RadioButton).Checked = true;
            // Convert.ToBoolean accepts the "True"/"False" text that bool.ToString produces in
            // BtnOKClick.
            chkShowCurrentPageNumber.Checked = Convert.ToBoolean(xml.GetValue("ShowCurrentPageNumber", "False"));
            chkShowTotalPageNumber.Checked = Convert.ToBoolean(xml.GetValue("ShowTotalPageNumber", "False"));
            txtPageNumber.Text = xml.GetValue("PageNumberText", "");
            // Margins are kept as raw text here and are not parsed or range-checked in this form.
            txtMaginBottom.Text = xml.GetValue("MaginBottom", "40");
            txtMaginTop.Text = xml.GetValue("MaginTop", "40");
            txtMaginLeft.Text = xml.GetValue("MaginLeft", "60");
            txtMaginRight.Text = xml.GetValue("MaginRight", "60");
        }
        #endregion


        #region 字体设置
        private void TxtFontClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The dialog is seeded with the panel's current font. On Cancel it keeps that font, so
        /// assigning it back leaves the panel unchanged.
        /// </summary>
        private void BtnMainTitleFontSetClick(object sender, EventArgs e)
        {
            fontDialog.Font = pnlMaintitleFont.Font;
            fontDialog.ShowDialog(this);
            pnlMaintitleFont.Font = fontDialog.Font;
        }
        #endregion


        private void BtnCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnOKClick(object sender, EventArgs e)
        {
            // One array per radio group; the order inside each array does not matter because the
            // checked button is found by its state.
            RadioButton[] rbtMainTitleAlign = { rbtMainTitleAlignLeft, rbtMainTitleAlignCenter, rbtMainTitleAlignRight };
            RadioButton[] rbtSubTitleAlign = { rbtSubTitleAlignLeft, rbtSubTitleAlignCenter, rbtSubTitleAlignRight };
            RadioButton[] rbtFooterAlign = { rbtFooterAlignLeft, rbtFooterAlignCenter, rbtFooterAlignRight };
            RadioButton[] rbtTableAlign = { rbtTableAlignLeft, rbtTableAlignCenter, rbtTableAlignRight };
            RadioButton[] rbtColumnWidthMode = { rbtColumnWidthAuto, rbtColumnWidthData, rbtColumnWidthCell };

            // Each group starts with one button checked, from the designer or LoadSettings, and
            // radio buttons in a group exclude each other. First therefore finds exactly one.
            // Removing the name prefix gives the stored value: rbtTableAlignRight becomes "Right",
            // which LoadSettings turns back into the same control name.
            string rbtMainTitleAlignText = rbtMainTitleAlign.Where(k => k.Checked).First().Name.Replace("rbtMainTitleAlign", "");
            string rbtSubTitleAlignText = rbtSubTitleAlign.Where(k => k.Checked).First().Name.Replace("rbtSubTitleAlign", "");
            string rbtFooterAlignText = rbtFooterAlign.Where(k => k.Checked).First().Name.Replace("rbtFooterAlign", "");
            string rbtTableAlignText = rbtTableAlign.Where(k => k.Checked).First().Name.Replace("rbtTableAlign", "");
            string rbtColumnWidthModeText = rbtColumnWidthMode.Where(k => k.Checked).First().Name.Replace("rbtColumnWidth", "");

            var xml = new XmlFiles(Application.StartupPath + "\\Printer.xml");
            xml.SetValue("MainTitle", txtMainTitle.Text);
            // ToArgb keeps alpha, so opaque white is written as -1, matching the format
            // LoadSettings reads.
            xml.SetValue("MainTitleBackColor", picMainTitleBackColor.BackColor.ToArgb().ToString());
            xml.SetValue("MainTitleForeColor", picMainTitleForeColor.BackColor.ToArgb().ToString());
            // Writes the "name,style,size" form that LoadSettings splits. Combined styles become
            // "Bold, Italic", and the space after the comma is why StringToStyle trims each part.
            xml.SetValue("MainTitleFont", pnlMaintitleFont.Font.FontFamily.Name + "," + pnlMaintitleFont.Font.Style + "," + (pnlMaintitleFont.Font.Size));
            xml.SetValue("MainTitleAlign", rbtMainTitleAlignText);

            xml.SetValue("SubTitle", txtSubTitle.Text);
            xml.SetValue("SubTitleBackColor", picSubTitleBackColor.BackColor.ToArgb().ToString());
            xml.SetValue("SubTitleForeColor", picSubTitleForeColor.BackColor.ToArgb().ToString());
            xml.SetValue("SubTitleFont", pnlSubTitleFont.Font.FontFamily.Name + "," + pnlSubTitleFont.Font.Style + "," + (pnlSubTitleFont.Font.Size));
            xml.SetValue("SubTitleAlign", rbtSubTitleAlignText);

            xml.SetValue("Footer", txtFooter.Text);
            xml.SetValue("FooterBackColor", picFooterBackColor.BackColor.ToArgb().ToString());
            xml.SetValue("FooterForeColor", picFooterForeColor.BackColor.ToArgb().ToString());
            xml.SetValue("FooterFont", pnlFooterFont.Font.FontFamily.Name + "," + pnlFooterFont.Font.Style + "," + (pnlFooterFont.Font.Size));
            xml.SetValue("FooterAlign", rbtFooterAlignText);
            xml.SetValue("TableAlign", rbtTableAlignText);
            xml.SetValue("ColumnWidthMode", rbtColumnWidthModeText);
            // bool.ToString writes "True" or "False", which Convert.ToBoolean reads back on the
            // next load.
            xml.SetValue("ShowCurrentPageNumber", chkShowCurrentPageNumber.Checked.ToString());
            xml.SetValue("ShowTotalPageNumber", chkShowTotalPageNumber.Checked.ToString());
            xml.SetValue("PageNumberText", txtPageNumber.Text);
            xml.SetValue("MaginBottom", txtMaginBottom.Text);
            xml.SetValue("MaginTop", txtMaginTop.Text);
            xml.SetValue("MaginLeft", txtMaginLeft.Text);
            xml.SetValue("MaginRight", txtMaginRight.Text);
            // The form closes only after the confirmation box is dismissed.
            MessageBox.Show("保存成功", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();

        }

        private void BtnFooterFontSetClick(object sender, EventArgs e)
        {
            // Same seeding pattern as the main title: the footer panel's font goes into the shared
            // dialog before it is shown.
            fontDialog.Font = pnlFooterFont.Font;
            fontDialog.ShowDialog(this);
            pnlFooterFont.Font = fontDialog.Font;
        }

        private void BtnlSubTitleFontSetClick(object sender, EventArgs e)
        {
            // The shared fontDialog is reseeded on every use, so a font picked for one section
            // does not carry into another.
            fontDialog.Font = pnlSubTitleFont.Font;
            fontDialog.ShowDialog(this);
            pnlSubTitleFont.Font = fontDialog.Font;
        }


        /// <summary>
        /// Resets only the controls, to the same values LoadSettings falls back to. Nothing reaches
        /// Printer.xml until OK is pressed.
        /// </summary>
        private void BtnDefaultSettingsClick(object sender, EventArgs e)
        {
            txtMainTitle.Text = "";
            picMainTitleBackColor.BackColor = Color.White;
            picMainTitleForeColor.BackColor = Color.Black;
            pnlMaintitleFont.Font = new Font("宋体", 12, FontStyle.Regular);
            rbtMainTitleAlignCenter.Checked = true;

            txtSubTitle.Text = "";
            picSubTitleBackColor.BackColor = Color.White;
            picSubTitleForeColor.BackColor = Color.Black;
            pnlSubTitleFont.Font = new Font("宋体", 12, FontStyle.Regular);
            rbtSubTitleAlignCenter.Checked = true;

            txtFooter.Text = "";
            picFooterBackColor.BackColor = Color.White;
            picFooterForeColor.BackColor = Color.Black;
            pnlFooterFont.Font = new Font("宋体", 12, FontStyle.Regular);
            rbtFooterAlignCenter.Checked = true;
            rbtTableAlignCenter.Checked = true;
            rbtColumnWidthData.Checked = true;

            chkShowCurrentPageNumber.Checked = false;
            chkShowTotalPageNumber.Checked = false;
            txtPageNumber.Text = "";
            txtMaginBottom.Text = "40";
            txtMaginTop.Text = "40";
            txtMaginLeft.Text = "60";
            txtMaginRight.Text = "60";
        }


        /// <summary>
        /// Combines style words with bitwise OR, starting from Regular, which is zero. An empty
        /// array gives Regular, and ["Bold", " Italic"] gives Bold | Italic.
        /// </summary>
        private FontStyle StringToStyle(string[] strFonts)
        {
            FontStyle fs = FontStyle.Regular;
            foreach (string item in strFonts)
            {
                fs |= StringToStyle(item.Trim());
            }
            return fs;
        }

        /// <summary>
        /// Each word is matched exactly and case-sensitively. Any unrecognised word maps to
        /// Regular, which adds nothing to the OR in the array overload.
        /// </summary>
        private FontStyle StringToStyle(string strFont)
        {
            switch (strFont)
            {
                case "Bold":
                    return FontStyle.Bold;
                case "Italic":
                    return FontStyle.Italic;
                case "Regular":
                    return FontStyle.Regular;
                case "Strikeout":
                    return FontStyle.Strikeout;
                case "Underline":
                    return FontStyle.Underline;
                default:
                    return FontStyle.Regular;
            }
        }

    }
}
