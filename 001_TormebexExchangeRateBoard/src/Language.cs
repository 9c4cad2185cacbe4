/*
 * Translates a control tree in place. Each visible text is used as a key in the XML file named by
 * LanguageFile and replaced when a non-empty value is found. LoadLanguage walks child controls
 * recursively, and menus, status strips and grids have their own setters. Forms are keyed by their
 * Name, and other childless controls by their Text with leading and trailing '&' removed. Nothing
 * happens unless LanguageFile names an existing file, and any error is shown in a message box
 * rather than thrown.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Tormebex.Utils;

namespace Tormebex.ExchangeRateBoard
{
    class Language
    {
        public static void LoadLanguage(Control con)
        {
            if (!File.Exists(LanguageFile)) return;
            try
            {
                LoadLanguageFile(con, LanguageFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The type checks are exact, so subclasses of MenuStrip, StatusStrip or DataGridView are
        /// walked as ordinary controls, and only a plain TextBox is skipped. A control that has
        /// children never has its own Text translated, so a GroupBox title stays as it is.
        /// </summary>
        private static void LoadLanguageFile(Control con, string strXmlFile)
        {
            if (con == null) return;
            if (con.GetType() == typeof(TextBox)) return;
            if (con is Form)
            {
                // A form's title is keyed by its Name, not its Text, and its child controls are
                // then translated below.
                string formname = GetXmlValue(con.Name.Trim('&'), strXmlFile);
                if (formname != null) con.Text = formname;
            }

            if (con.GetType() == typeof(MenuStrip)) SetMenuText(con as MenuStrip, strXmlFile);
            else if (con.GetType() == typeof(StatusStrip)) SetStatusStripText(con, strXmlFile);
            else if (con.GetType() == typeof(DataGridView)) SetDataGridViewText(con, strXmlFile);
            else if (con.Controls.Count > 0)
            {
                for (int i = 0; i < con.Controls.Count; i++)
                {
                    LoadLanguageFile(con.Controls[i], strXmlFile);
                }
            }
            else
            {
                // Trim('&') strips only the ends, so "&OK" looks up "OK". The translated text then
                // replaces the original without a mnemonic unless the stored value contains one.
                string constr = GetXmlValue(con.Text.Trim('&'), strXmlFile);
                if (constr != null) con.Text = constr;
            }
        }

        /// <summary>
        /// An empty value counts as missing, so the caller keeps the existing text. A new XmlFiles
        /// is opened for every lookup.
        /// </summary>
        private static string GetXmlValue(string key, string strXmlFile)
        {
            XmlFiles xml = new XmlFiles(strXmlFile);
            string val = xml.GetValue(key);
            if (!string.IsNullOrEmpty(val)) return val;
            return null;
        }

        /// <summary>
        /// Does the same lookup against LanguageFile, for callers that translate single strings.
        /// </summary>
        public static string GetXmlValue(string key)
        {
            XmlFiles xml = new XmlFiles(LanguageFile);
            string val = xml.GetValue(key);
            if (!string.IsNullOrEmpty(val)) return val;
            return null;
        }

        private static void SetDataGridViewText(Control con, string strXmlFile)
        {
            if (con == null) return;
            if (con.GetType() == typeof(DataGridView))
            {
                DataGridView dgv = con as DataGridView;
                if (dgv == null) return;
                foreach (DataGridViewColumn dgvc in dgv.Columns)
                {
                    // Header text is used as the key without trimming.
                    string constr = GetXmlValue(dgvc.HeaderText, strXmlFile);
                    if (constr != null) dgvc.HeaderText = constr;
                }
            }
        }

        private static void SetStatusStripText(object obj, string strXmlFile)
        {
            if (obj == null) return;
            if (obj.GetType() == typeof(StatusStrip))
            {
                StatusStrip status = obj as StatusStrip;
                if (status == null) return;
                for (int i = 0; i < status.Items.Count; i++)
                {
                    string constr = GetXmlValue(status.Items[i].Text.Trim('&'), strXmlFile);
                    if (constr != null) status.Items[i].Text = constr;
                }
            }
        }

        /// <summary>
        /// Recurses into the drop-down items of each ToolStripMenuItem, so submenus at any depth
        /// are translated.
        /// </summary>
        private static void SetMenuText(object obj, string strXmlFile)
        {
            if (obj == null) return;
            if (obj.GetType() == typeof(MenuStrip))
            {
                MenuStrip mnu = obj as MenuStrip;
                for (int i = 0; i < mnu.Items.Count; i++)
                {
                    string constr = GetXmlValue(mnu.Items[i].Text.Trim('&'), strXmlFile);
                    if (constr != null) mnu.Items[i].Text = constr;
                    ToolStripMenuItem track = mnu.Items[i] as ToolStripMenuItem;
                    if (track != null && track.DropDownItems.Count > 0)
                        SetMenuText(track, strXmlFile);
                }
            }
            else if (obj.GetType() == typeof(ToolStripMenuItem))
            {
                ToolStripMenuItem toolMenu = obj as ToolStripMenuItem;
                for (int i = 0; i < toolMenu.DropDownItems.Count; i++)
                {
                    string constr = GetXmlValue(toolMenu.DropDownItems[i].Text.Trim('&'), strXmlFile);
                    if (constr != null) toolMenu.DropDownItems[i].Text = constr;
                    ToolStripMenuItem track = toolMenu.DropDownItems[i] as ToolStripMenuItem;
                    if (track?.DropDownItems.Count > 0)
                        SetMenuText(track, strXmlFile);
                }
            }
        }

        /// <summary>
        /// Must be set before forms are built, because a form such as FrmSelectBoard translates
        /// itself during construction.
        /// </summary>
        public static string LanguageFile = "";
    }
}
