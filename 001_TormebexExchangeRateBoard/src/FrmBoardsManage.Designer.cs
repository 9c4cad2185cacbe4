#pragma warning disable 1591

namespace Tormebex.ExchangeRateBoard
{
    partial class FrmBoardsManage
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBoardsManage));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.cbIsIPAddress = new System.Windows.Forms.CheckBox();
            this.tbStartIP = new System.Windows.Forms.TextBox();
            this.tbBoardName = new System.Windows.Forms.TextBox();
            this.lblEndAddress = new System.Windows.Forms.Label();
            this.lblStartAddress = new System.Windows.Forms.Label();
            this.lblBoardName = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.numEndAddress = new System.Windows.Forms.NumericUpDown();
            this.numStartAddress = new System.Windows.Forms.NumericUpDown();
            this.numAddress = new System.Windows.Forms.NumericUpDown();
            this.btnMultiAdd = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAddOne = new System.Windows.Forms.Button();
            this.dgvAddBoards = new System.Windows.Forms.DataGridView();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BoardName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlpMain.SuspendLayout();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEndAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddBoards)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F));
            this.tlpMain.Controls.Add(this.panelRight, 1, 0);
            this.tlpMain.Controls.Add(this.dgvAddBoards, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(542, 280);
            this.tlpMain.TabIndex = 0;
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.cbIsIPAddress);
            this.panelRight.Controls.Add(this.tbStartIP);
            this.panelRight.Controls.Add(this.tbBoardName);
            this.panelRight.Controls.Add(this.lblEndAddress);
            this.panelRight.Controls.Add(this.lblStartAddress);
            this.panelRight.Controls.Add(this.lblBoardName);
            this.panelRight.Controls.Add(this.lblAddress);
            this.panelRight.Controls.Add(this.numEndAddress);
            this.panelRight.Controls.Add(this.numStartAddress);
            this.panelRight.Controls.Add(this.numAddress);
            this.panelRight.Controls.Add(this.btnMultiAdd);
            this.panelRight.Controls.Add(this.btnReset);
            this.panelRight.Controls.Add(this.btnSave);
            this.panelRight.Controls.Add(this.btnDelete);
            this.panelRight.Controls.Add(this.btnAddOne);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(265, 3);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(274, 274);
            this.panelRight.TabIndex = 0;
            // 
            // cbIsIPAddress
            // 
            this.cbIsIPAddress.AutoSize = true;
            this.cbIsIPAddress.Checked = true;
            this.cbIsIPAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIsIPAddress.Location = new System.Drawing.Point(9, 9);
            this.cbIsIPAddress.Name = "cbIsIPAddress";
            this.cbIsIPAddress.Size = new System.Drawing.Size(108, 16);
            this.cbIsIPAddress.TabIndex = 9;
            this.cbIsIPAddress.Text = "StartIPAddress";
            this.cbIsIPAddress.UseVisualStyleBackColor = true;
            this.cbIsIPAddress.CheckedChanged += new System.EventHandler(this.cbIsIPAddress_CheckedChanged);
            // 
            // tbStartIP
            // 
            this.tbStartIP.Location = new System.Drawing.Point(125, 7);
            this.tbStartIP.Name = "tbStartIP";
            this.tbStartIP.Size = new System.Drawing.Size(136, 21);
            this.tbStartIP.TabIndex = 8;
            this.tbStartIP.Text = "192.168.1.";
            // 
            // tbBoardName
            // 
            this.tbBoardName.Location = new System.Drawing.Point(93, 61);
            this.tbBoardName.Name = "tbBoardName";
            this.tbBoardName.Size = new System.Drawing.Size(76, 21);
            this.tbBoardName.TabIndex = 8;
            // 
            // lblEndAddress
            // 
            this.lblEndAddress.AutoSize = true;
            this.lblEndAddress.Location = new System.Drawing.Point(10, 138);
            this.lblEndAddress.Name = "lblEndAddress";
            this.lblEndAddress.Size = new System.Drawing.Size(65, 12);
            this.lblEndAddress.TabIndex = 7;
            this.lblEndAddress.Text = "EndAddress";
            // 
            // lblStartAddress
            // 
            this.lblStartAddress.AutoSize = true;
            this.lblStartAddress.Location = new System.Drawing.Point(10, 111);
            this.lblStartAddress.Name = "lblStartAddress";
            this.lblStartAddress.Size = new System.Drawing.Size(77, 12);
            this.lblStartAddress.TabIndex = 6;
            this.lblStartAddress.Text = "StartAddress";
            // 
            // lblBoardName
            // 
            this.lblBoardName.AutoSize = true;
            this.lblBoardName.Location = new System.Drawing.Point(10, 64);
            this.lblBoardName.Name = "lblBoardName";
            this.lblBoardName.Size = new System.Drawing.Size(59, 12);
            this.lblBoardName.TabIndex = 5;
            this.lblBoardName.Text = "BoardName";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(10, 41);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(47, 12);
            this.lblAddress.TabIndex = 4;
            this.lblAddress.Text = "Address";
            // 
            // numEndAddress
            // 
            this.numEndAddress.Location = new System.Drawing.Point(93, 136);
            this.numEndAddress.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numEndAddress.Name = "numEndAddress";
            this.numEndAddress.Size = new System.Drawing.Size(76, 21);
            this.numEndAddress.TabIndex = 3;
            // 
            // numStartAddress
            // 
            this.numStartAddress.Location = new System.Drawing.Point(93, 109);
            this.numStartAddress.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numStartAddress.Name = "numStartAddress";
            this.numStartAddress.Size = new System.Drawing.Size(76, 21);
            this.numStartAddress.TabIndex = 3;
            // 
            // numAddress
            // 
            this.numAddress.Location = new System.Drawing.Point(93, 34);
            this.numAddress.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numAddress.Name = "numAddress";
            this.numAddress.Size = new System.Drawing.Size(76, 21);
            this.numAddress.TabIndex = 3;
            // 
            // btnMultiAdd
            // 
            this.btnMultiAdd.Location = new System.Drawing.Point(186, 106);
            this.btnMultiAdd.Name = "btnMultiAdd";
            this.btnMultiAdd.Size = new System.Drawing.Size(75, 51);
            this.btnMultiAdd.TabIndex = 2;
            this.btnMultiAdd.Text = "MultiAdd";
            this.btnMultiAdd.UseVisualStyleBackColor = true;
            this.btnMultiAdd.Click += new System.EventHandler(this.btnMultiAdd_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(99, 185);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 49);
            this.btnReset.TabIndex = 1;
            this.btnReset.Text = "&Clear";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(186, 185);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 49);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(12, 185);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 49);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAddOne
            // 
            this.btnAddOne.Location = new System.Drawing.Point(186, 34);
            this.btnAddOne.Name = "btnAddOne";
            this.btnAddOne.Size = new System.Drawing.Size(75, 48);
            this.btnAddOne.TabIndex = 0;
            this.btnAddOne.Text = "AddOne";
            this.btnAddOne.UseVisualStyleBackColor = true;
            this.btnAddOne.Click += new System.EventHandler(this.btnAddOne_Click);
            // 
            // dgvAddBoards
            // 
            this.dgvAddBoards.AllowUserToAddRows = false;
            this.dgvAddBoards.AllowUserToDeleteRows = false;
            this.dgvAddBoards.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAddBoards.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvAddBoards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAddBoards.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Address,
            this.BoardName});
            this.dgvAddBoards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAddBoards.Location = new System.Drawing.Point(3, 3);
            this.dgvAddBoards.Name = "dgvAddBoards";
            this.dgvAddBoards.RowTemplate.Height = 23;
            this.dgvAddBoards.Size = new System.Drawing.Size(256, 274);
            this.dgvAddBoards.TabIndex = 1;
            // 
            // Address
            // 
            this.Address.HeaderText = "Address";
            this.Address.Name = "Address";
            this.Address.ReadOnly = true;
            // 
            // BoardName
            // 
            this.BoardName.HeaderText = "BoardName";
            this.BoardName.Name = "BoardName";
            // 
            // FrmBoardsManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 280);
            this.Controls.Add(this.tlpMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBoardsManage";
            this.ShowInTaskbar = false;
            this.Text = "Boards Manage";
            this.tlpMain.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.panelRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEndAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddBoards)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Button btnMultiAdd;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAddOne;
        private System.Windows.Forms.DataGridView dgvAddBoards;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn BoardName;
        private System.Windows.Forms.NumericUpDown numAddress;
        private System.Windows.Forms.TextBox tbBoardName;
        private System.Windows.Forms.Label lblEndAddress;
        private System.Windows.Forms.Label lblStartAddress;
        private System.Windows.Forms.Label lblBoardName;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.NumericUpDown numEndAddress;
        private System.Windows.Forms.NumericUpDown numStartAddress;
        private System.Windows.Forms.CheckBox cbIsIPAddress;
        private System.Windows.Forms.TextBox tbStartIP;
    }
}
#pragma warning restore 1591
