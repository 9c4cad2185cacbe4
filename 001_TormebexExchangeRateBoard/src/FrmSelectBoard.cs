/*
 * Shows the boards listed in a settings file and runs one of three jobs against the rows the user
 * selects: pushing changed rows, reading rows back, or setting board clocks. The caller sets
 * Command and fills ChangeRows, then shows the form. OK copies the selected addresses into
 * SelectedAddresses, disables itself and starts a background thread. That thread talks to each
 * board through SendCmd and steps the progress bar through Invoke, and at the end re-enables OK.
 * OK's EnabledChanged handler then sets DialogResult to OK, which ends the dialog. A read leaves
 * its results in BoardValues for the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using Tormebex.Utils;

namespace Tormebex.ExchangeRateBoard
{
    public class FrmSelectBoard : System.Windows.Forms.Form
    {
        private TableLayoutPanel tlpMain;
        private DataGridView dgvSelectedBoards;
        private Panel panelBottom;
        private Button btnCancel;
        private Button btnOK;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusLblInfo;
        private ToolStripStatusLabel statusLblSelectedCount;
        private DataGridViewTextBoxColumn BoardName;
        private DataGridViewTextBoxColumn Address;
        private ToolStripProgressBar toolStripProgressBar1;

        private string _strXmlFile = "Data.xml";

        /// <summary>
        /// Rebuilt from the grid's Address cells on each OK click and then read by the worker
        /// thread, so it must not change while a job runs.
        /// </summary>
        public List<string> SelectedAddresses = new List<string>();
        /// <summary>
        /// Supplied by the caller. Uploads send each row's cells from column 2 onward under the
        /// row's Index, and reads use each row's "Index" cell as the board row number.
        /// </summary>
        public List<DataGridViewRow> ChangeRows = new List<DataGridViewRow>();

        private CommandType _commandType = CommandType.UpdateValues;
        /// <summary>
        /// Holds one entry per board and row after a read, in address-then-row order. An entry is
        /// null when that board did not reply, since GetRowValues returns null then.
        /// </summary>
        public List<SendCmd.BoardRow> BoardValues = new List<SendCmd.BoardRow>();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because InitData adds rows to the grid it creates.
        /// </summary>
        public FrmSelectBoard(System.Drawing.Font font)
        {
            InitializeComponent();
            this.Font = font;
            InitEvents();
            InitData();
        }

        private void InitEvents()
        {
            this.dgvSelectedBoards.SelectionChanged += (sender, e) =>
            {
                statusLblSelectedCount.Text = dgvSelectedBoards.SelectedRows.Count.ToString();
            };

            Shown += (sender, e) =>
            {
                if (this.Parent != null) Font = this.Parent.Font;
            };
        }

        /// <summary>
        /// "Boards" holds pairs such as "1:Front;2:Back", and commas also separate pairs. Each pair
        /// becomes a row with Address then BoardName, matching the column order. A pair that
        /// doesn't split into exactly two parts is dropped. Translation runs on both paths, even
        /// when no boards are listed.
        /// </summary>
        private void InitData()
        {
            XmlFiles xml = new XmlFiles(_strXmlFile);
            string strBoardsInfo = xml.GetValue("Boards");
            if (string.IsNullOrEmpty(strBoardsInfo))
            {
                Language.LoadLanguage(this);
                return;
            }

            string[] arrBoardsInfo = strBoardsInfo.Split(',',';');
            foreach (string info in arrBoardsInfo)
            {
                string[] arrBoardInfo = info.Split(':');
                if (arrBoardInfo.Length == 2) {
                    dgvSelectedBoards.Rows.Add(arrBoardInfo);
                }
            }

            Language.LoadLanguage(this);
        }

        /// <summary>
        /// Set this before showing the form, because it switches the grid's selection mode: reading
        /// allows one selected board and every other mode allows several.
        /// </summary>
        public CommandType Command {
            get { return _commandType; }
            set { 
                _commandType = value;
                switch (value)
                {
                    case CommandType.GetValues:
                        this.dgvSelectedBoards.MultiSelect = false;
                        break;

                    default:
                        this.dgvSelectedBoards.MultiSelect = true;
                        break;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            switch (Command)
            {
                case CommandType.UpdateValues:
                    UpdateValuesToBoards();
                    break;

                case CommandType.GetValues:
                    GetBoardValues();
                    break;

                case CommandType.UpdateTime:
                    UpdateTime();
                    break;
            }
        }

        /// <summary>
        /// Each board is one progress step, so three selected boards give a maximum of 3. OK stays
        /// disabled until HideProgress runs, so a second click cannot start another thread.
        /// </summary>
        private void UpdateTime()
        {
            SelectedAddresses.Clear();
            foreach (DataGridViewRow row in dgvSelectedBoards.SelectedRows)
            {
                SelectedAddresses.Add(row.Cells["Address"].Value.ToString());
            }

            toolStripProgressBar1.Maximum = SelectedAddresses.Count;
            toolStripProgressBar1.Value = 0;
            toolStripProgressBar1.Visible = true;
            btnOK.Enabled = false;
            new Thread(new ThreadStart(UpdateBoardsTime)) { IsBackground=true}.Start();
        }

        /// <summary>
        /// Runs on the worker thread. Invoke marshals each progress step to the UI thread, and the
        /// handle/disposed check skips the step once the form is gone.
        /// </summary>
        private void UpdateBoardsTime()
        {
            foreach (string ip in SelectedAddresses)
            {
                SendCmd.UpdateDateTime(ip);
                if (IsHandleCreated && !IsDisposed) Invoke(new DeleUpdateProgress(UpdateProgress));
            }
            if (IsHandleCreated && !IsDisposed) Invoke(new DeleUpdateProgress(HideProgress));
        }

        private void GetBoardValues()
        {
            SelectedAddresses.Clear();
            foreach (DataGridViewRow row in dgvSelectedBoards.SelectedRows)
            {
                SelectedAddresses.Add(row.Cells["Address"].Value.ToString());
            }

            toolStripProgressBar1.Maximum = ChangeRows.Count;
            toolStripProgressBar1.Value = 0;
            toolStripProgressBar1.Visible = true;
            btnOK.Enabled = false;
            new Thread(new ThreadStart(GetValues)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// With an empty ChangeRows the loops are skipped and HideProgress runs at once, so the
        /// dialog still closes with OK and an empty BoardValues.
        /// </summary>
        private void GetValues()
        {
            BoardValues.Clear();
            if (ChangeRows != null && ChangeRows.Count != 0)
            {
                foreach (string ip in SelectedAddresses)
                {
                    foreach (DataGridViewRow row in ChangeRows)
                    {
                        SendCmd.BoardRow values = SendCmd.GetRowValues(ip,Convert.ToInt32(row.Cells["Index"].Value));
                        BoardValues.Add(values);
                        if (IsHandleCreated && !IsDisposed) Invoke(new DeleUpdateProgress(UpdateProgress));
                    }
                }
            }
            if (IsHandleCreated && !IsDisposed) Invoke(new DeleUpdateProgress(HideProgress));
        }

        /// <summary>
        /// The progress maximum is boards times rows, so 3 boards and 4 changed rows give 12 steps.
        /// A null ChangeRows returns before the thread starts, leaving OK enabled and the dialog
        /// open.
        /// </summary>
        private void UpdateValuesToBoards()
        {
            SelectedAddresses.Clear();
            foreach (DataGridViewRow row in dgvSelectedBoards.SelectedRows)
            {
                SelectedAddresses.Add(row.Cells["Address"].Value.ToString());
            }
            if (ChangeRows==null) return;

            toolStripProgressBar1.Maximum = SelectedAddresses.Count * ChangeRows.Count;
            toolStripProgressBar1.Value = 0;
            toolStripProgressBar1.Visible = true;
            btnOK.Enabled = false;
            new Thread(new ThreadStart(ActionChanges)) { IsBackground = true }.Start();
         }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Sends each changed row to each selected board as one frame, with the row's grid index as
        /// the row byte and cells from column 2 onward as fields. A null cell converts to an empty
        /// string, which SendCmd pads to six filler bytes. A cell whose conversion throws is left
        /// out instead of stopping the upload.
        /// </summary>
        private void ActionChanges()
        {
            if (ChangeRows != null && ChangeRows.Count != 0)
            {
                foreach (string ip in SelectedAddresses)
                {
                    foreach (DataGridViewRow row in ChangeRows)
                    {
                        List<string> datas = new List<string>();
                        for (int i = 2; i < row.Cells.Count; i++)
                        {
                            try
                            {
                                datas.Add(Convert.ToString(row.Cells[i].Value));
                            }
                            catch { }
                        }
                        SendCmd.Action(ip, (byte)row.Index, datas.ToArray());
                        if (InvokeRequired) Invoke(new DeleUpdateProgress(UpdateProgress));
                    }
                }
            }
            if (IsHandleCreated && !IsDisposed) Invoke(new DeleUpdateProgress(HideProgress));
        }

        #region ProcessBar

        private delegate void DeleUpdateProgress();

        private void UpdateProgress()
        {
            toolStripProgressBar1.Increment(1);
        }

        /// <summary>
        /// Re-enabling OK fires btnOK_EnabledChanged, which sets DialogResult to OK and so closes a
        /// modally shown form.
        /// </summary>
        private void HideProgress()
        {
            toolStripProgressBar1.Visible = false;
            btnOK.Enabled = true;
        }

        #endregion

        private void btnOK_EnabledChanged(object sender, EventArgs e)
        {
            if (btnOK.Enabled) DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectBoard));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.dgvSelectedBoards = new System.Windows.Forms.DataGridView();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BoardName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLblInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLblSelectedCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectedBoards)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.dgvSelectedBoards, 0, 0);
            this.tlpMain.Controls.Add(this.panelBottom, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpMain.Size = new System.Drawing.Size(346, 335);
            this.tlpMain.TabIndex = 0;
            // 
            // dgvSelectedBoards
            // 
            this.dgvSelectedBoards.AllowUserToAddRows = false;
            this.dgvSelectedBoards.AllowUserToDeleteRows = false;
            this.dgvSelectedBoards.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSelectedBoards.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSelectedBoards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSelectedBoards.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Address,
            this.BoardName});
            this.dgvSelectedBoards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSelectedBoards.Location = new System.Drawing.Point(3, 3);
            this.dgvSelectedBoards.Name = "dgvSelectedBoards";
            this.dgvSelectedBoards.ReadOnly = true;
            this.dgvSelectedBoards.RowTemplate.Height = 23;
            this.dgvSelectedBoards.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSelectedBoards.Size = new System.Drawing.Size(340, 273);
            this.dgvSelectedBoards.TabIndex = 0;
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
            this.BoardName.ReadOnly = true;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.statusStrip1);
            this.panelBottom.Controls.Add(this.btnOK);
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(3, 282);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(340, 50);
            this.panelBottom.TabIndex = 1;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLblInfo,
            this.statusLblSelectedCount,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 28);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 9, 0);
            this.statusStrip1.Size = new System.Drawing.Size(340, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLblInfo
            // 
            this.statusLblInfo.Name = "statusLblInfo";
            this.statusLblInfo.Size = new System.Drawing.Size(98, 17);
            this.statusLblInfo.Text = "SelectedCount: ";
            // 
            // statusLblSelectedCount
            // 
            this.statusLblSelectedCount.Name = "statusLblSelectedCount";
            this.statusLblSelectedCount.Size = new System.Drawing.Size(232, 17);
            this.statusLblSelectedCount.Spring = true;
            this.statusLblSelectedCount.Text = "0";
            this.statusLblSelectedCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripProgressBar1.Size = new System.Drawing.Size(67, 16);
            this.toolStripProgressBar1.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(9, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.EnabledChanged += new System.EventHandler(this.btnOK_EnabledChanged);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(100, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmSelectBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 335);
            this.Controls.Add(this.tlpMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSelectBoard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Boards";
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectedBoards)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Chooses the job btnOK_Click starts; Other starts none.
        /// </summary>
        public enum CommandType
        { 
            UpdateValues,
            GetValues,
            UpdateTime,
            Other
        }
    }
}
