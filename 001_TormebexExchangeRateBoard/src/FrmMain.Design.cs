/*
 * Builds the main window: a menu strip with Board and View menus above a panel docked to the
 * bottom. The panel holds a one-column table layout. Its top row, sized at 100 percent, holds the
 * rate grid, and its bottom row is a fixed 42 pixels for the buttons. The grid starts with four
 * text columns, of which Index is read-only. It hides its built-in column headers, selects whole
 * rows, and does not let the user add or delete rows directly. Menu items and buttons are wired to
 * handlers in the other part of this partial class, and the GetBoardValues button starts hidden.
 */
namespace Tormebex.ExchangeRateBoard
{
	partial class FrmMain
	{
		/// <summary>
		/// Container for designer-created components; InitializeComponent never assigns it, so it
		/// stays null unless set elsewhere.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			// The null check lets Dispose run when no components container was created.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
			this.menuStripMain = new System.Windows.Forms.MenuStrip();
			this.boardsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.addColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panelMain = new System.Windows.Forms.Panel();
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.dgvBoardModel = new System.Windows.Forms.DataGridView();
			this.Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Country = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.WeBuy = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.WeSell = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.btnAllToBoard = new System.Windows.Forms.Button();
			this.btnSelToBoard = new System.Windows.Forms.Button();
			this.fontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btnGetBoardData = new System.Windows.Forms.Button();
			this.updateBoardsDateTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuStripMain.SuspendLayout();
			this.panelMain.SuspendLayout();
			this.tlpMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvBoardModel)).BeginInit();
			this.panelBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStripMain
			// 
			this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.boardsToolStripMenuItem,
            this.viewToolStripMenuItem});
			this.menuStripMain.Location = new System.Drawing.Point(0, 0);
			this.menuStripMain.Name = "menuStripMain";
			this.menuStripMain.Padding = new System.Windows.Forms.Padding(4, 1, 0, 1);
			this.menuStripMain.Size = new System.Drawing.Size(416, 24);
			this.menuStripMain.TabIndex = 0;
			this.menuStripMain.Text = "menuStrip1";
			// 
			// boardsToolStripMenuItem
			// 
			this.boardsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addRowToolStripMenuItem,
            this.deleteRowToolStripMenuItem,
            this.toolStripSeparator1,
            this.addColumnToolStripMenuItem,
            this.deleteColumnToolStripMenuItem,
            this.toolStripSeparator2,
            this.updateBoardsDateTimeToolStripMenuItem,
            this.toolStripSeparator3,
            this.settingToolStripMenuItem});
			this.boardsToolStripMenuItem.Name = "boardsToolStripMenuItem";
			this.boardsToolStripMenuItem.Size = new System.Drawing.Size(56, 22);
			this.boardsToolStripMenuItem.Text = "&Board";
			// 
			// addRowToolStripMenuItem
			// 
			this.addRowToolStripMenuItem.Name = "addRowToolStripMenuItem";
			this.addRowToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.addRowToolStripMenuItem.Text = "&Add Row";
			this.addRowToolStripMenuItem.Click += new System.EventHandler(this.addRowToolStripMenuItem_Click);
			// 
			// deleteRowToolStripMenuItem
			// 
			this.deleteRowToolStripMenuItem.Name = "deleteRowToolStripMenuItem";
			this.deleteRowToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.deleteRowToolStripMenuItem.Text = "&Delete Row";
			this.deleteRowToolStripMenuItem.Click += new System.EventHandler(this.deleteRowToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(221, 6);
			// 
			// addColumnToolStripMenuItem
			// 
			this.addColumnToolStripMenuItem.Name = "addColumnToolStripMenuItem";
			this.addColumnToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.addColumnToolStripMenuItem.Text = "Add Column";
			this.addColumnToolStripMenuItem.Click += new System.EventHandler(this.addColumnToolStripMenuItem_Click);
			// 
			// deleteColumnToolStripMenuItem
			// 
			this.deleteColumnToolStripMenuItem.Name = "deleteColumnToolStripMenuItem";
			this.deleteColumnToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.deleteColumnToolStripMenuItem.Text = "Delete Column";
			this.deleteColumnToolStripMenuItem.Click += new System.EventHandler(this.deleteColumnToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(221, 6);
			// 
			// settingToolStripMenuItem
			// 
			this.settingToolStripMenuItem.Name = "settingToolStripMenuItem";
			this.settingToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.settingToolStripMenuItem.Text = "&Boards Manage";
			this.settingToolStripMenuItem.Click += new System.EventHandler(this.settingToolStripMenuItem_Click);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fontToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.resetToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(47, 22);
			this.viewToolStripMenuItem.Text = "&View";
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.tlpMain);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelMain.Location = new System.Drawing.Point(0, 25);
			this.panelMain.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(416, 268);
			this.panelMain.TabIndex = 1;
			// 
			// tlpMain
			// 
			this.tlpMain.ColumnCount = 1;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.Controls.Add(this.dgvBoardModel, 0, 0);
			this.tlpMain.Controls.Add(this.panelBottom, 0, 1);
			this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMain.Location = new System.Drawing.Point(0, 0);
			this.tlpMain.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 2;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
			this.tlpMain.Size = new System.Drawing.Size(416, 268);
			this.tlpMain.TabIndex = 0;
			// 
			// dgvBoardModel
			// 
			this.dgvBoardModel.AllowUserToAddRows = false;
			this.dgvBoardModel.AllowUserToDeleteRows = false;
			this.dgvBoardModel.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvBoardModel.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dgvBoardModel.ColumnHeadersVisible = false;
			this.dgvBoardModel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Index,
            this.Country,
            this.WeBuy,
            this.WeSell});
			this.dgvBoardModel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvBoardModel.Location = new System.Drawing.Point(2, 2);
			this.dgvBoardModel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.dgvBoardModel.Name = "dgvBoardModel";
			this.dgvBoardModel.RowTemplate.Height = 23;
			this.dgvBoardModel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvBoardModel.Size = new System.Drawing.Size(412, 222);
			this.dgvBoardModel.TabIndex = 0;
			// 
			// Index
			// 
			this.Index.HeaderText = "Index";
			this.Index.Name = "Index";
			this.Index.ReadOnly = true;
			// 
			// Country
			// 
			this.Country.HeaderText = "Country";
			this.Country.Name = "Country";
			// 
			// WeBuy
			// 
			this.WeBuy.HeaderText = "WeBuy";
			this.WeBuy.Name = "WeBuy";
			// 
			// WeSell
			// 
			this.WeSell.HeaderText = "WeSell";
			this.WeSell.Name = "WeSell";
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.btnGetBoardData);
			this.panelBottom.Controls.Add(this.btnAllToBoard);
			this.panelBottom.Controls.Add(this.btnSelToBoard);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBottom.Location = new System.Drawing.Point(2, 228);
			this.panelBottom.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(412, 38);
			this.panelBottom.TabIndex = 1;
			// 
			// btnAllToBoard
			// 
			this.btnAllToBoard.Location = new System.Drawing.Point(139, 2);
			this.btnAllToBoard.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btnAllToBoard.Name = "btnAllToBoard";
			this.btnAllToBoard.Size = new System.Drawing.Size(103, 30);
			this.btnAllToBoard.TabIndex = 0;
			this.btnAllToBoard.Text = "AllToBoard";
			this.btnAllToBoard.UseVisualStyleBackColor = true;
			this.btnAllToBoard.Click += new System.EventHandler(this.btnAllToBoard_Click);
			// 
			// btnSelToBoard
			// 
			this.btnSelToBoard.Location = new System.Drawing.Point(6, 2);
			this.btnSelToBoard.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btnSelToBoard.Name = "btnSelToBoard";
			this.btnSelToBoard.Size = new System.Drawing.Size(129, 30);
			this.btnSelToBoard.TabIndex = 0;
			this.btnSelToBoard.Text = "UpdateRowsToBoard";
			this.btnSelToBoard.UseVisualStyleBackColor = true;
			this.btnSelToBoard.Click += new System.EventHandler(this.btnSelToBoard_Click);
			// 
			// fontToolStripMenuItem
			// 
			this.fontToolStripMenuItem.Name = "fontToolStripMenuItem";
			this.fontToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.fontToolStripMenuItem.Text = "&Font";
			this.fontToolStripMenuItem.Click += new System.EventHandler(this.fontToolStripMenuItem_Click);
			// 
			// languageToolStripMenuItem
			// 
			this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
			this.languageToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.languageToolStripMenuItem.Text = "&Language";
			// 
			// resetToolStripMenuItem
			// 
			this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
			this.resetToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.resetToolStripMenuItem.Text = "&Reset";
			this.resetToolStripMenuItem.Click += new System.EventHandler(this.resetToolStripMenuItem_Click);
			// 
			// btnGetBoardData
			// 
			this.btnGetBoardData.Location = new System.Drawing.Point(247, 2);
			this.btnGetBoardData.Name = "btnGetBoardData";
			this.btnGetBoardData.Size = new System.Drawing.Size(113, 30);
			this.btnGetBoardData.TabIndex = 1;
			this.btnGetBoardData.Text = "GetBoardValues";
			this.btnGetBoardData.UseVisualStyleBackColor = true;
			this.btnGetBoardData.Visible = false;
			this.btnGetBoardData.Click += new System.EventHandler(this.btnGetBoardData_Click);
			// 
			// updateBoardsDateTimeToolStripMenuItem
			// 
			this.updateBoardsDateTimeToolStripMenuItem.Name = "updateBoardsDateTimeToolStripMenuItem";
			this.updateBoardsDateTimeToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.updateBoardsDateTimeToolStripMenuItem.Text = "Update Boards DateTime";
			this.updateBoardsDateTimeToolStripMenuItem.Click += new System.EventHandler(this.updateBoardsDateTimeToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(221, 6);
			// 
			// FrmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(416, 293);
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.menuStripMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStripMain;
			this.Name = "FrmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Exchange Rates Board Set Software";
			this.menuStripMain.ResumeLayout(false);
			this.menuStripMain.PerformLayout();
			this.panelMain.ResumeLayout(false);
			this.tlpMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvBoardModel)).EndInit();
			this.panelBottom.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
				
		#endregion

		private System.Windows.Forms.MenuStrip menuStripMain;
		private System.Windows.Forms.ToolStripMenuItem boardsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem settingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.TableLayoutPanel tlpMain;
		/// <summary>
		/// Column headers are hidden, so the form code keeps editable header texts in row 0 of this
		/// grid, and data rows start at index 1.
		/// </summary>
		private System.Windows.Forms.DataGridView dgvBoardModel;
		/// <summary>
		/// Read-only; its values are rewritten by ResetIndex after rows are added or removed.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn Index;
		private System.Windows.Forms.DataGridViewTextBoxColumn Country;
		private System.Windows.Forms.DataGridViewTextBoxColumn WeBuy;
		private System.Windows.Forms.DataGridViewTextBoxColumn WeSell;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem addRowToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteRowToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem addColumnToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteColumnToolStripMenuItem;
		private System.Windows.Forms.Button btnSelToBoard;
		private System.Windows.Forms.Button btnAllToBoard;
		private System.Windows.Forms.ToolStripMenuItem fontToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem;
		private System.Windows.Forms.Button btnGetBoardData;
		private System.Windows.Forms.ToolStripMenuItem updateBoardsDateTimeToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
	}
}
