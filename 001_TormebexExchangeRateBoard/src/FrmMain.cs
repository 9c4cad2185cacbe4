/*
 * Edits a table of exchange rates whose row 0 serves as an editable header row, and sends rows to
 * boards through FrmSelectBoard with a chosen command. The constructor runs InitEvents and then
 * LoadData, which reads Data.xml through XmlFiles. LoadData restores the communication mode, extra
 * columns, rows, header texts, font, language file and window size. Only then is the static Send
 * created, so it picks up the loaded mode. The language menu is filled from the Languages folder.
 * Save writes the same keys back whenever the form closes and after a column is deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tormebex.Utils;

namespace Tormebex.ExchangeRateBoard
{
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Separates cells within a saved row; a cell value that contains this character is split
		/// into extra cells on reload.
		/// </summary>
		private static char _cellSeparator = '|';
		/// <summary>
		/// Ends each saved row; LoadData also accepts the fullwidth semicolon as a row end.
		/// </summary>
		private static char _rowSeparator = ';';
		/// <summary>
		/// Relative file name used by both LoadData and Save.
		/// </summary>
		private string _strXmlFile = "Data.xml";

		/// <summary>
		/// Created in the constructor after LoadData, so it uses the communication mode read from
		/// the file.
		/// </summary>
		public static SendCmd Send;
		/// <summary>
		/// Defaults to Tcpip and is overwritten by LoadData.
		/// </summary>
		public static CommunicationMode _CommunicationMode = CommunicationMode.Tcpip;
		public enum CommunicationMode
		{
			Comm, Tcpip, Other
		}
		public FrmMain()
		{
			InitializeComponent();
			InitEvents();
			panelMain.Dock = DockStyle.Bottom;
			// Set before LoadData, which replaces it when a FormSize entry was saved.
			Width = 710;
			LoadData();
			Send = new SendCmd(_CommunicationMode);
			InitLanguages();
		}

		private void InitLanguages()
		{
			// Searches a folder relative to the working directory; Directory.GetFiles throws if
			// that folder does not exist.
			var files = Directory.GetFiles("Languages", "*.xml");
			foreach (var fileName in files)
			{
				var f = new FileInfo(fileName);
				var xmlFile = new XmlFiles(fileName);
				var languageName = xmlFile.GetValue("LanguageName");
				// Files without a LanguageName entry get no menu item.
				if (string.IsNullOrEmpty(languageName)) continue;
				var menuItem = languageToolStripMenuItem.DropDownItems.Add(languageName);
				// Tag carries the full path that languageToolStrip_Click hands to Language.
				menuItem.Tag = f.FullName;
				menuItem.Click += languageToolStrip_Click;
			}
		}

		private void languageToolStrip_Click(object sender, EventArgs e)
		{
			// The chosen path stays in Language.LanguageFile, and Save persists it so LoadData
			// reapplies it on the next start.
			Language.LanguageFile = (((ToolStripItem)sender).Tag).ToString();
			Language.LoadLanguage(this);
		}

		private void InitEvents()
		{
			this.SizeChanged += (object sender, EventArgs e) =>
			{
				// panelMain is docked to the bottom rather than filled, so its height is
				// recomputed to cover everything below the menu.
				this.panelMain.Height = this.ClientSize.Height - this.menuStripMain.Height;
			};
			this.dgvBoardModel.SelectionChanged += (object sender, EventArgs e) =>
			{
				//第一行（列名行）始终不被选中
				this.dgvBoardModel.Rows[0].Selected = false;
			};
			Closing += (object sender, CancelEventArgs e) =>
			{
				// Every edit is persisted on close without an explicit save step.
				Save();
			};
		}
		private void ResetIndex()
		{
			// Starts at 1 to skip the header row, so data row i shows index i.
			for (int i = 1; i < this.dgvBoardModel.RowCount; i++)
			{
				this.dgvBoardModel.Rows[i].Cells["Index"].Value = i;
			}
		}
		private void settingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var frm = new FrmBoardsManage() { StartPosition = FormStartPosition.CenterParent, Font = this.Font };
			frm.ShowDialog();
		}
		private void AddColumn(string headerText)
		{
			// The name comes from the current column count; for example, with 4 columns the new
			// column is named column4.
			string columnName = string.Format("column{0}", dgvBoardModel.ColumnCount);
			dgvBoardModel.Columns.Add(columnName, headerText);
		}
		private void AddColumn()
		{
			string columnName = string.Format("column{0}", dgvBoardModel.ColumnCount);
			dgvBoardModel.Columns.Add(columnName, columnName);
			// Also puts the name into the header row. The string overload skips this because
			// LoadData builds the header row after adding columns.
			this.dgvBoardModel.Rows[0].Cells[columnName].Value = columnName;
		}
		/// <summary>
		/// 保存修改的数据
		/// </summary>
		private void Save()
		{
			// Model holds the data rows, joined by '|' in column order and ended by ';'. For
			// example, cells 1, USD, 6.5 and 6.6 give "1|USD|6.5|6.6;". TrimEnd removes every
			// trailing '|', so "1|USD||" is stored as "1|USD". The earlier ';' stops the trim from
			// reaching previous rows.
			string strModel = "";
			for (int i = 1; i < dgvBoardModel.Rows.Count; i++)
			{
				foreach (DataGridViewColumn item in dgvBoardModel.Columns)
				{
					strModel += string.Format("{0}{1}", dgvBoardModel.Rows[i].Cells[item.Name].Value, _cellSeparator);
				}
				strModel = strModel.TrimEnd(_cellSeparator);
				strModel += _rowSeparator.ToString();
			}
			string newColumns = "";
			// Only columns from index 4 onward are user-added. Each header text is followed by
			// '|', and LoadData ignores the empty pieces.
			for (int i = 4; i < dgvBoardModel.ColumnCount; i++)
				newColumns += string.Format("{0}{1}", dgvBoardModel.Columns[i].HeaderText, _cellSeparator);

			string headerTexts = "";
			// Stores row 0's value for every column with a trailing '|'. For example, 4 columns
			// give "a|b|c|d|", which splits into 5 pieces on load.
			for (int i = 0; i < dgvBoardModel.ColumnCount; i++)
				headerTexts += string.Format("{0}{1}", dgvBoardModel.Rows[0].Cells[i].Value, _cellSeparator);

			// Saved as "Name|Size", for example "Arial|9".
			string strFont = string.Format("{0}{1}{2}", Font.Name, _cellSeparator, Font.Size);

			XmlFiles xmlFile = new XmlFiles(_strXmlFile);
			xmlFile.SetValue("Font", strFont);
			xmlFile.SetValue("Model", strModel);
			xmlFile.SetValue("NewColumns", newColumns);
			xmlFile.SetValue("HeaderTexts", headerTexts);
			xmlFile.SetValue("CommunicationMode", _CommunicationMode.ToString());
			xmlFile.SetValue("LanguageFile", Language.LanguageFile);
			xmlFile.SetValue("FormSize", string.Format("{0},{1}", Width, Height));
		}
		/// <summary>
		/// 加载数据
		/// </summary>
		private void LoadData()
		{
			XmlFiles xmlFile = new XmlFiles(_strXmlFile);
			string strValue = xmlFile.GetValue("CommunicationMode");
			// Matching ignores case and surrounding spaces, and an empty value falls back to
			// Tcpip. Any other value shows a message and ends the process with exit code 1.
			switch (strValue.Trim().ToLower())
			{
				case "comm":
				case "serialport":
				case "com":
					_CommunicationMode = CommunicationMode.Comm;
					break;
				case "tcp/ip":
				case "tcpip":
				case "tcp":
				case "":
					_CommunicationMode = CommunicationMode.Tcpip;
					break;
				default:
					MessageBox.Show("Unsupported communication mode!\t Only Comm and Tcp/Ip mode supported.");
					Environment.Exit(1);
					break;
			}

			string newColumns = xmlFile.GetValue("NewColumns");
			// Extra columns are recreated before the rows are added, so saved rows line up with
			// all their columns.
			string[] columns = newColumns.Split(_cellSeparator);
			foreach (var item in columns)
			{
				if (!string.IsNullOrEmpty(item.Trim()))
				{
					AddColumn(item);
				}
			}
			List<object> headerTexts = dgvBoardModel.Columns.Cast<DataGridViewColumn>().Select(column => column.HeaderText).Cast<object>().ToList();
			// This header row becomes row 0, initially holding each column's HeaderText.
			dgvBoardModel.Rows.Add(headerTexts.ToArray());

			string strModel = xmlFile.GetValue("Model");
			if (!string.IsNullOrEmpty(strModel))
			{
				string[] rows = strModel.Split(_rowSeparator, '；');
				foreach (var item in rows)
				{
					// The trailing ';' leaves an empty last piece, which is skipped here.
					if (string.IsNullOrEmpty(item)) continue;
					string[] row = item.Split(_cellSeparator);
					// A row with fewer pieces than columns leaves the remaining cells empty.
					dgvBoardModel.Rows.Add(row);
				}
			}
			strModel = xmlFile.GetValue("HeaderTexts");
			if (!string.IsNullOrEmpty(strModel.Trim()))
			{
				string[] HeaderTexts = strModel.Split(_cellSeparator);
				// Saved texts are applied only when they cover every column; the trailing '|'
				// supplies one extra empty piece.
				if (HeaderTexts.Length >= this.dgvBoardModel.ColumnCount)
				{
					for (int i = 0; i < this.dgvBoardModel.ColumnCount; i++)
						this.dgvBoardModel.Rows[0].Cells[i].Value = HeaderTexts[i];
				}
			}
			strModel = xmlFile.GetValue("Font");
			if (!string.IsNullOrEmpty(strModel.Trim()))
			{
				string[] fontArr = strModel.Split(_cellSeparator);
				// A bad family name or size is ignored by the empty catch, and the current font is
				// kept.
				if (fontArr.Length == 2)
				{
					try
					{
						Font = new Font(new FontFamily(fontArr[0]), Convert.ToSingle(fontArr[1]));
						PerformLayout();
						// The new font rescales the form, so the panel height is recomputed to fit
						// below the menu.
						panelMain.Height = ClientSize.Height - menuStripMain.Height;
					}
					catch { }
				}
			}
			strModel = xmlFile.GetValue("LanguageFile");
			if (!string.IsNullOrEmpty(strModel.Trim()))
			{
				Language.LanguageFile = strModel;
				Language.LoadLanguage(this);
			}
			strModel = xmlFile.GetValue("FormSize");
			if (!string.IsNullOrEmpty(strModel.Trim()))
			{
				string[] size = strModel.Split(',');
				// Expects "width,height"; Convert.ToInt32 throws on non-numeric parts, and nothing
				// here catches it.
				if (size.Length == 2)
				{
					this.Width = Convert.ToInt32(size[0]);
					this.Height = Convert.ToInt32(size[1]);
				}
			}

			UpdateNewColumnsMenuStrip();
		}
		private void UpdateNewColumnsMenuStrip()
		{
			deleteColumnToolStripMenuItem.DropDownItems.Clear();
			// Each item's Tag is the column index when the menu was built. The menu is rebuilt
			// after every add or delete, so the indexes match the grid.
			for (int i = 4; i < dgvBoardModel.ColumnCount; i++)
			{
				string headerText = dgvBoardModel.Columns[i].HeaderText;
				var menuItem = deleteColumnToolStripMenuItem.DropDownItems.Add(headerText);
				menuItem.Tag = i;
				menuItem.Click += deleteToolStrip_Click;
			}
		}
		private void deleteToolStrip_Click(object sender, EventArgs e)
		{
			int index = (int)((ToolStripItem)sender).Tag;
			dgvBoardModel.Columns.RemoveAt(index);
			UpdateNewColumnsMenuStrip();
			// The deletion is saved immediately instead of waiting for the form to close.
			Save();
		}
		/// <summary>
		/// 在列表里新增一行
		/// </summary>
		private void AddRow()
		{
			this.dgvBoardModel.Rows.Add();
			ResetIndex();
		}
		private void addRowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.dgvBoardModel.Rows.Add();
			ResetIndex();
		}
		private void deleteRowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// With no current row there is nothing selected to remove.
			if (dgvBoardModel.CurrentRow == null) return;
			foreach (DataGridViewRow item in dgvBoardModel.SelectedRows)
			{
				dgvBoardModel.Rows.Remove(item);
			}
			ResetIndex();
		}
		private void addColumnToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The cap is 12 columns in total, which is the 4 fixed columns plus 8 added ones. The
			// message comes from the language file and falls back to English.
			if (dgvBoardModel.ColumnCount == 12)
			{
				var strMessage = Language.GetXmlValue("MaxColumnReachedInfo");
				MessageBox.Show(!string.IsNullOrEmpty(strMessage) ? strMessage : "Max Column Count Reached!");
				return;
			}
			AddColumn();
			UpdateNewColumnsMenuStrip();
		}
		private void deleteColumnToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// When delete entries exist, the click just opens the submenu; otherwise it explains
			// that no column can be deleted.
			if (deleteColumnToolStripMenuItem.DropDownItems.Count > 0) return;
			var strInfo = Language.GetXmlValue("DeleteColumnInfo");
			MessageBox.Show(!string.IsNullOrEmpty(strInfo) ? strInfo : "No column can be delete!");
		}
		private void btnSelToBoard_Click(object sender, EventArgs e)
		{
			// Only the selected data rows go to the dialog with UpdateValues; the dialog result is
			// not acted on.
			if (dgvBoardModel.SelectedRows.Count == 0) return;
			FrmSelectBoard frmSend = new FrmSelectBoard(this.Font);
			List<DataGridViewRow> selRows = dgvBoardModel.SelectedRows.Cast<DataGridViewRow>().ToList();
			frmSend.ChangeRows = selRows;
			frmSend.Command = FrmSelectBoard.CommandType.UpdateValues;
			if (frmSend.ShowDialog() == DialogResult.OK)
			{
			}
		}
		private void btnAllToBoard_Click(object sender, EventArgs e)
		{
			FrmSelectBoard frmSend = new FrmSelectBoard(this.Font);
			List<DataGridViewRow> selRows = new List<DataGridViewRow>();
			// Starts at 1 so the header row is never sent.
			for (int i = 1; i < dgvBoardModel.RowCount; i++)
				selRows.Add(dgvBoardModel.Rows[i]);
			frmSend.ChangeRows = selRows;
			frmSend.Command = FrmSelectBoard.CommandType.UpdateValues;
			if (frmSend.ShowDialog() == DialogResult.OK)
			{
			}
		}

		private void fontToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var fontDialog = new FontDialog();
			fontDialog.Font = this.Font;
			if (fontDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.Font = fontDialog.Font;
				panelMain.Height = ClientSize.Height - menuStripMain.Height;
			}
		}

		private void resetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Font = Control.DefaultFont;
			// With an empty language file, Save stores nothing and LoadData skips loading a
			// language on the next start.
			Language.LanguageFile = "";
			panelMain.Height = ClientSize.Height - menuStripMain.Height;
			var strInfo = Language.GetXmlValue("RestartInfo");
			MessageBox.Show(!string.IsNullOrEmpty(strInfo) ? strInfo : "Restart software to apply all Changes");
		}

		private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Copyright © Example Corp.");
		}

		private void btnGetBoardData_Click(object sender, EventArgs e)
		{
			FrmSelectBoard frmSend = new FrmSelectBoard(this.Font);
			List<DataGridViewRow> selRows = new List<DataGridViewRow>();
			for (int i = 1; i < dgvBoardModel.RowCount; i++)
				selRows.Add(dgvBoardModel.Rows[i]);
			frmSend.ChangeRows = selRows;
			frmSend.Command = FrmSelectBoard.CommandType.GetValues;
			// Nothing is written back unless the dialog returns OK.
			if (frmSend.ShowDialog() != DialogResult.OK) return;
			for (int index = 0; index < frmSend.BoardValues.Count; ++index)
			{
				if (frmSend.BoardValues[index] == null) continue;
				// Each returned value fills the row at RowIndex, starting at cell 2 (WeBuy). For
				// example, two values fill WeBuy and WeSell, and any further values go into the
				// added columns.
				for (int i = 0; i < frmSend.BoardValues[index].Values.Length; i++)
					dgvBoardModel.Rows[frmSend.BoardValues[index].RowIndex].Cells[i + 2].Value = frmSend.BoardValues[index].Values[i];
			}
		}

		private void updateBoardsDateTimeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FrmSelectBoard frmSend = new FrmSelectBoard(this.Font);
			// Sends no rows and only sets the UpdateTime command.
			frmSend.Command = FrmSelectBoard.CommandType.UpdateTime;
			if (frmSend.ShowDialog() == DialogResult.OK)
			{
			}
		}
	}
}
