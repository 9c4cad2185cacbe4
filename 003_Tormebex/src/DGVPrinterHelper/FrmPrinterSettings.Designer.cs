namespace DGVPrinterHelper
{
    partial class FrmPrinterSettings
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMainCaption = new System.Windows.Forms.Label();
            this.txtMainTitle = new System.Windows.Forms.TextBox();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.picMainTitleBackColor = new System.Windows.Forms.PictureBox();
            this.lblPageNumber = new System.Windows.Forms.Label();
            this.txtPageNumber = new System.Windows.Forms.TextBox();
            this.gbxTableAlign = new System.Windows.Forms.GroupBox();
            this.rbtTableAlignRight = new System.Windows.Forms.RadioButton();
            this.rbtTableAlignCenter = new System.Windows.Forms.RadioButton();
            this.rbtTableAlignLeft = new System.Windows.Forms.RadioButton();
            this.gbxColumnWidthMode = new System.Windows.Forms.GroupBox();
            this.rbtColumnWidthAuto = new System.Windows.Forms.RadioButton();
            this.rbtColumnWidthCell = new System.Windows.Forms.RadioButton();
            this.rbtColumnWidthData = new System.Windows.Forms.RadioButton();
            this.chkShowTotalPageNumber = new System.Windows.Forms.CheckBox();
            this.chkShowCurrentPageNumber = new System.Windows.Forms.CheckBox();
            this.gbxMainTitleSettings = new System.Windows.Forms.GroupBox();
            this.btnMainTitleFontSet = new System.Windows.Forms.Button();
            this.pnlMaintitleFont = new DevComponents.DotNetBar.PanelEx();
            this.lblMainTitleForeColor = new System.Windows.Forms.Label();
            this.lblMainTitleBackColor = new System.Windows.Forms.Label();
            this.gbxMainTitleAlign = new System.Windows.Forms.GroupBox();
            this.rbtMainTitleAlignRight = new System.Windows.Forms.RadioButton();
            this.rbtMainTitleAlignCenter = new System.Windows.Forms.RadioButton();
            this.rbtMainTitleAlignLeft = new System.Windows.Forms.RadioButton();
            this.picMainTitleForeColor = new System.Windows.Forms.PictureBox();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.gbxSubTitle = new System.Windows.Forms.GroupBox();
            this.btnlSubTitleFontSet = new System.Windows.Forms.Button();
            this.lblSubTitleForeColor = new System.Windows.Forms.Label();
            this.pnlSubTitleFont = new DevComponents.DotNetBar.PanelEx();
            this.lblSubTitleBackColor = new System.Windows.Forms.Label();
            this.txtSubTitle = new System.Windows.Forms.TextBox();
            this.gbxSubTitleAlign = new System.Windows.Forms.GroupBox();
            this.rbtSubTitleAlignRight = new System.Windows.Forms.RadioButton();
            this.rbtSubTitleAlignCenter = new System.Windows.Forms.RadioButton();
            this.rbtSubTitleAlignLeft = new System.Windows.Forms.RadioButton();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.picSubTitleForeColor = new System.Windows.Forms.PictureBox();
            this.picSubTitleBackColor = new System.Windows.Forms.PictureBox();
            this.gbxFooter = new System.Windows.Forms.GroupBox();
            this.btnFooterFontSet = new System.Windows.Forms.Button();
            this.pnlFooterFont = new DevComponents.DotNetBar.PanelEx();
            this.lblFooterForColor = new System.Windows.Forms.Label();
            this.lblFooterBackColor = new System.Windows.Forms.Label();
            this.txtFooter = new System.Windows.Forms.TextBox();
            this.gbxFooterAlign = new System.Windows.Forms.GroupBox();
            this.rbtFooterAlignRight = new System.Windows.Forms.RadioButton();
            this.rbtFooterAlignCenter = new System.Windows.Forms.RadioButton();
            this.rbtFooterAlignLeft = new System.Windows.Forms.RadioButton();
            this.lblFooter = new System.Windows.Forms.Label();
            this.picFooterForeColor = new System.Windows.Forms.PictureBox();
            this.picFooterBackColor = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxMagins = new System.Windows.Forms.GroupBox();
            this.txtMaginBottom = new System.Windows.Forms.TextBox();
            this.txtMaginTop = new System.Windows.Forms.TextBox();
            this.txtMaginRight = new System.Windows.Forms.TextBox();
            this.txtMaginLeft = new System.Windows.Forms.TextBox();
            this.lblMaginBottom = new System.Windows.Forms.Label();
            this.lblMaginTop = new System.Windows.Forms.Label();
            this.lblMaginRight = new System.Windows.Forms.Label();
            this.lblMaginLeft = new System.Windows.Forms.Label();
            this.btnDefaultSettings = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picMainTitleBackColor)).BeginInit();
            this.gbxTableAlign.SuspendLayout();
            this.gbxColumnWidthMode.SuspendLayout();
            this.gbxMainTitleSettings.SuspendLayout();
            this.gbxMainTitleAlign.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMainTitleForeColor)).BeginInit();
            this.gbxSubTitle.SuspendLayout();
            this.gbxSubTitleAlign.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSubTitleForeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSubTitleBackColor)).BeginInit();
            this.gbxFooter.SuspendLayout();
            this.gbxFooterAlign.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFooterForeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFooterBackColor)).BeginInit();
            this.gbxMagins.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMainCaption
            // 
            this.lblMainCaption.AutoSize = true;
            this.lblMainCaption.Location = new System.Drawing.Point(6, 23);
            this.lblMainCaption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMainCaption.Name = "lblMainCaption";
            this.lblMainCaption.Size = new System.Drawing.Size(56, 16);
            this.lblMainCaption.TabIndex = 0;
            this.lblMainCaption.Text = "主标题";
            // 
            // txtMainTitle
            // 
            this.txtMainTitle.Location = new System.Drawing.Point(69, 18);
            this.txtMainTitle.Name = "txtMainTitle";
            this.txtMainTitle.Size = new System.Drawing.Size(222, 26);
            this.txtMainTitle.TabIndex = 1;
            // 
            // picMainTitleBackColor
            // 
            this.picMainTitleBackColor.BackColor = System.Drawing.Color.White;
            this.picMainTitleBackColor.Location = new System.Drawing.Point(355, 19);
            this.picMainTitleBackColor.Name = "picMainTitleBackColor";
            this.picMainTitleBackColor.Size = new System.Drawing.Size(24, 24);
            this.picMainTitleBackColor.TabIndex = 2;
            this.picMainTitleBackColor.TabStop = false;
            this.picMainTitleBackColor.Click += new System.EventHandler(this.picMainTitleColor_Click);
            // 
            // lblPageNumber
            // 
            this.lblPageNumber.AutoSize = true;
            this.lblPageNumber.Location = new System.Drawing.Point(503, 167);
            this.lblPageNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPageNumber.Name = "lblPageNumber";
            this.lblPageNumber.Size = new System.Drawing.Size(80, 16);
            this.lblPageNumber.TabIndex = 0;
            this.lblPageNumber.Text = "页码文本:";
            // 
            // txtPageNumber
            // 
            this.txtPageNumber.Location = new System.Drawing.Point(582, 162);
            this.txtPageNumber.Name = "txtPageNumber";
            this.txtPageNumber.Size = new System.Drawing.Size(235, 26);
            this.txtPageNumber.TabIndex = 1;
            // 
            // gbxTableAlign
            // 
            this.gbxTableAlign.Controls.Add(this.rbtTableAlignRight);
            this.gbxTableAlign.Controls.Add(this.rbtTableAlignCenter);
            this.gbxTableAlign.Controls.Add(this.rbtTableAlignLeft);
            this.gbxTableAlign.Location = new System.Drawing.Point(502, 12);
            this.gbxTableAlign.Name = "gbxTableAlign";
            this.gbxTableAlign.Size = new System.Drawing.Size(315, 50);
            this.gbxTableAlign.TabIndex = 3;
            this.gbxTableAlign.TabStop = false;
            this.gbxTableAlign.Text = "数据表对齐方式";
            // 
            // rbtTableAlignRight
            // 
            this.rbtTableAlignRight.AutoSize = true;
            this.rbtTableAlignRight.Location = new System.Drawing.Point(220, 22);
            this.rbtTableAlignRight.Name = "rbtTableAlignRight";
            this.rbtTableAlignRight.Size = new System.Drawing.Size(74, 20);
            this.rbtTableAlignRight.TabIndex = 4;
            this.rbtTableAlignRight.Text = "右对齐";
            this.rbtTableAlignRight.UseVisualStyleBackColor = true;
            // 
            // rbtTableAlignCenter
            // 
            this.rbtTableAlignCenter.AutoSize = true;
            this.rbtTableAlignCenter.Location = new System.Drawing.Point(108, 22);
            this.rbtTableAlignCenter.Name = "rbtTableAlignCenter";
            this.rbtTableAlignCenter.Size = new System.Drawing.Size(90, 20);
            this.rbtTableAlignCenter.TabIndex = 4;
            this.rbtTableAlignCenter.Text = "居中对齐";
            this.rbtTableAlignCenter.UseVisualStyleBackColor = true;
            // 
            // rbtTableAlignLeft
            // 
            this.rbtTableAlignLeft.AutoSize = true;
            this.rbtTableAlignLeft.Checked = true;
            this.rbtTableAlignLeft.Location = new System.Drawing.Point(12, 22);
            this.rbtTableAlignLeft.Name = "rbtTableAlignLeft";
            this.rbtTableAlignLeft.Size = new System.Drawing.Size(74, 20);
            this.rbtTableAlignLeft.TabIndex = 4;
            this.rbtTableAlignLeft.TabStop = true;
            this.rbtTableAlignLeft.Text = "左对齐";
            this.rbtTableAlignLeft.UseVisualStyleBackColor = true;
            // 
            // gbxColumnWidthMode
            // 
            this.gbxColumnWidthMode.Controls.Add(this.rbtColumnWidthAuto);
            this.gbxColumnWidthMode.Controls.Add(this.rbtColumnWidthCell);
            this.gbxColumnWidthMode.Controls.Add(this.rbtColumnWidthData);
            this.gbxColumnWidthMode.Location = new System.Drawing.Point(502, 68);
            this.gbxColumnWidthMode.Name = "gbxColumnWidthMode";
            this.gbxColumnWidthMode.Size = new System.Drawing.Size(315, 50);
            this.gbxColumnWidthMode.TabIndex = 3;
            this.gbxColumnWidthMode.TabStop = false;
            this.gbxColumnWidthMode.Text = "列宽模式";
            // 
            // rbtColumnWidthAuto
            // 
            this.rbtColumnWidthAuto.AutoSize = true;
            this.rbtColumnWidthAuto.Location = new System.Drawing.Point(220, 25);
            this.rbtColumnWidthAuto.Name = "rbtColumnWidthAuto";
            this.rbtColumnWidthAuto.Size = new System.Drawing.Size(90, 20);
            this.rbtColumnWidthAuto.TabIndex = 4;
            this.rbtColumnWidthAuto.Text = "自动扩展";
            this.rbtColumnWidthAuto.UseVisualStyleBackColor = true;
            // 
            // rbtColumnWidthCell
            // 
            this.rbtColumnWidthCell.AutoSize = true;
            this.rbtColumnWidthCell.Location = new System.Drawing.Point(108, 25);
            this.rbtColumnWidthCell.Name = "rbtColumnWidthCell";
            this.rbtColumnWidthCell.Size = new System.Drawing.Size(106, 20);
            this.rbtColumnWidthCell.TabIndex = 4;
            this.rbtColumnWidthCell.Text = "单元格对齐";
            this.rbtColumnWidthCell.UseVisualStyleBackColor = true;
            // 
            // rbtColumnWidthData
            // 
            this.rbtColumnWidthData.AutoSize = true;
            this.rbtColumnWidthData.Checked = true;
            this.rbtColumnWidthData.Location = new System.Drawing.Point(12, 25);
            this.rbtColumnWidthData.Name = "rbtColumnWidthData";
            this.rbtColumnWidthData.Size = new System.Drawing.Size(90, 20);
            this.rbtColumnWidthData.TabIndex = 4;
            this.rbtColumnWidthData.TabStop = true;
            this.rbtColumnWidthData.Text = "数据对齐";
            this.rbtColumnWidthData.UseVisualStyleBackColor = true;
            // 
            // chkShowTotalPageNumber
            // 
            this.chkShowTotalPageNumber.AutoSize = true;
            this.chkShowTotalPageNumber.Location = new System.Drawing.Point(634, 133);
            this.chkShowTotalPageNumber.Name = "chkShowTotalPageNumber";
            this.chkShowTotalPageNumber.Size = new System.Drawing.Size(107, 20);
            this.chkShowTotalPageNumber.TabIndex = 4;
            this.chkShowTotalPageNumber.Text = "显示总页数";
            this.chkShowTotalPageNumber.UseVisualStyleBackColor = true;
            // 
            // chkShowCurrentPageNumber
            // 
            this.chkShowCurrentPageNumber.AutoSize = true;
            this.chkShowCurrentPageNumber.Location = new System.Drawing.Point(505, 133);
            this.chkShowCurrentPageNumber.Name = "chkShowCurrentPageNumber";
            this.chkShowCurrentPageNumber.Size = new System.Drawing.Size(123, 20);
            this.chkShowCurrentPageNumber.TabIndex = 4;
            this.chkShowCurrentPageNumber.Text = "显示当前页码";
            this.chkShowCurrentPageNumber.UseVisualStyleBackColor = true;
            // 
            // gbxMainTitleSettings
            // 
            this.gbxMainTitleSettings.Controls.Add(this.btnMainTitleFontSet);
            this.gbxMainTitleSettings.Controls.Add(this.pnlMaintitleFont);
            this.gbxMainTitleSettings.Controls.Add(this.lblMainTitleForeColor);
            this.gbxMainTitleSettings.Controls.Add(this.lblMainTitleBackColor);
            this.gbxMainTitleSettings.Controls.Add(this.txtMainTitle);
            this.gbxMainTitleSettings.Controls.Add(this.gbxMainTitleAlign);
            this.gbxMainTitleSettings.Controls.Add(this.lblMainCaption);
            this.gbxMainTitleSettings.Controls.Add(this.picMainTitleForeColor);
            this.gbxMainTitleSettings.Controls.Add(this.picMainTitleBackColor);
            this.gbxMainTitleSettings.Location = new System.Drawing.Point(8, 9);
            this.gbxMainTitleSettings.Name = "gbxMainTitleSettings";
            this.gbxMainTitleSettings.Size = new System.Drawing.Size(488, 105);
            this.gbxMainTitleSettings.TabIndex = 5;
            this.gbxMainTitleSettings.TabStop = false;
            this.gbxMainTitleSettings.Text = "主标题设置";
            // 
            // btnMainTitleFontSet
            // 
            this.btnMainTitleFontSet.Location = new System.Drawing.Point(398, 57);
            this.btnMainTitleFontSet.Name = "btnMainTitleFontSet";
            this.btnMainTitleFontSet.Size = new System.Drawing.Size(85, 31);
            this.btnMainTitleFontSet.TabIndex = 9;
            this.btnMainTitleFontSet.Text = "字体设置";
            this.btnMainTitleFontSet.UseVisualStyleBackColor = true;
            this.btnMainTitleFontSet.Click += new System.EventHandler(this.BtnMainTitleFontSetClick);
            // 
            // pnlMaintitleFont
            // 
            this.pnlMaintitleFont.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlMaintitleFont.Location = new System.Drawing.Point(344, 47);
            this.pnlMaintitleFont.Name = "pnlMaintitleFont";
            this.pnlMaintitleFont.Size = new System.Drawing.Size(48, 48);
            this.pnlMaintitleFont.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlMaintitleFont.Style.BackColor1.Alpha = ((byte)(0));
            this.pnlMaintitleFont.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlMaintitleFont.Style.BackColor2.Alpha = ((byte)(0));
            this.pnlMaintitleFont.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlMaintitleFont.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlMaintitleFont.Style.ForeColor.Color = System.Drawing.Color.Black;
            this.pnlMaintitleFont.Style.GradientAngle = 90;
            this.pnlMaintitleFont.TabIndex = 8;
            this.pnlMaintitleFont.Text = "A";
            // 
            // lblMainTitleForeColor
            // 
            this.lblMainTitleForeColor.AutoSize = true;
            this.lblMainTitleForeColor.Location = new System.Drawing.Point(396, 23);
            this.lblMainTitleForeColor.Name = "lblMainTitleForeColor";
            this.lblMainTitleForeColor.Size = new System.Drawing.Size(56, 16);
            this.lblMainTitleForeColor.TabIndex = 6;
            this.lblMainTitleForeColor.Text = "前景色";
            // 
            // lblMainTitleBackColor
            // 
            this.lblMainTitleBackColor.AutoSize = true;
            this.lblMainTitleBackColor.Location = new System.Drawing.Point(297, 23);
            this.lblMainTitleBackColor.Name = "lblMainTitleBackColor";
            this.lblMainTitleBackColor.Size = new System.Drawing.Size(56, 16);
            this.lblMainTitleBackColor.TabIndex = 6;
            this.lblMainTitleBackColor.Text = "背景色";
            // 
            // gbxMainTitleAlign
            // 
            this.gbxMainTitleAlign.Controls.Add(this.rbtMainTitleAlignRight);
            this.gbxMainTitleAlign.Controls.Add(this.rbtMainTitleAlignCenter);
            this.gbxMainTitleAlign.Controls.Add(this.rbtMainTitleAlignLeft);
            this.gbxMainTitleAlign.Location = new System.Drawing.Point(6, 47);
            this.gbxMainTitleAlign.Name = "gbxMainTitleAlign";
            this.gbxMainTitleAlign.Size = new System.Drawing.Size(324, 48);
            this.gbxMainTitleAlign.TabIndex = 3;
            this.gbxMainTitleAlign.TabStop = false;
            this.gbxMainTitleAlign.Text = "对齐方式";
            // 
            // rbtMainTitleAlignRight
            // 
            this.rbtMainTitleAlignRight.AutoSize = true;
            this.rbtMainTitleAlignRight.Location = new System.Drawing.Point(220, 21);
            this.rbtMainTitleAlignRight.Name = "rbtMainTitleAlignRight";
            this.rbtMainTitleAlignRight.Size = new System.Drawing.Size(74, 20);
            this.rbtMainTitleAlignRight.TabIndex = 4;
            this.rbtMainTitleAlignRight.Text = "右对齐";
            this.rbtMainTitleAlignRight.UseVisualStyleBackColor = true;
            // 
            // rbtMainTitleAlignCenter
            // 
            this.rbtMainTitleAlignCenter.AutoSize = true;
            this.rbtMainTitleAlignCenter.Location = new System.Drawing.Point(108, 21);
            this.rbtMainTitleAlignCenter.Name = "rbtMainTitleAlignCenter";
            this.rbtMainTitleAlignCenter.Size = new System.Drawing.Size(90, 20);
            this.rbtMainTitleAlignCenter.TabIndex = 4;
            this.rbtMainTitleAlignCenter.Text = "居中对齐";
            this.rbtMainTitleAlignCenter.UseVisualStyleBackColor = true;
            // 
            // rbtMainTitleAlignLeft
            // 
            this.rbtMainTitleAlignLeft.AutoSize = true;
            this.rbtMainTitleAlignLeft.Checked = true;
            this.rbtMainTitleAlignLeft.Location = new System.Drawing.Point(12, 21);
            this.rbtMainTitleAlignLeft.Name = "rbtMainTitleAlignLeft";
            this.rbtMainTitleAlignLeft.Size = new System.Drawing.Size(74, 20);
            this.rbtMainTitleAlignLeft.TabIndex = 4;
            this.rbtMainTitleAlignLeft.TabStop = true;
            this.rbtMainTitleAlignLeft.Text = "左对齐";
            this.rbtMainTitleAlignLeft.UseVisualStyleBackColor = true;
            // 
            // picMainTitleForeColor
            // 
            this.picMainTitleForeColor.BackColor = System.Drawing.Color.White;
            this.picMainTitleForeColor.Location = new System.Drawing.Point(453, 19);
            this.picMainTitleForeColor.Name = "picMainTitleForeColor";
            this.picMainTitleForeColor.Size = new System.Drawing.Size(24, 24);
            this.picMainTitleForeColor.TabIndex = 2;
            this.picMainTitleForeColor.TabStop = false;
            this.picMainTitleForeColor.Click += new System.EventHandler(this.picMainTitleColor_Click);
            // 
            // gbxSubTitle
            // 
            this.gbxSubTitle.Controls.Add(this.btnlSubTitleFontSet);
            this.gbxSubTitle.Controls.Add(this.lblSubTitleForeColor);
            this.gbxSubTitle.Controls.Add(this.pnlSubTitleFont);
            this.gbxSubTitle.Controls.Add(this.lblSubTitleBackColor);
            this.gbxSubTitle.Controls.Add(this.txtSubTitle);
            this.gbxSubTitle.Controls.Add(this.gbxSubTitleAlign);
            this.gbxSubTitle.Controls.Add(this.lblSubTitle);
            this.gbxSubTitle.Controls.Add(this.picSubTitleForeColor);
            this.gbxSubTitle.Controls.Add(this.picSubTitleBackColor);
            this.gbxSubTitle.Location = new System.Drawing.Point(8, 231);
            this.gbxSubTitle.Name = "gbxSubTitle";
            this.gbxSubTitle.Size = new System.Drawing.Size(488, 105);
            this.gbxSubTitle.TabIndex = 5;
            this.gbxSubTitle.TabStop = false;
            this.gbxSubTitle.Text = "副标题设置";
            // 
            // btnlSubTitleFontSet
            // 
            this.btnlSubTitleFontSet.Location = new System.Drawing.Point(398, 61);
            this.btnlSubTitleFontSet.Name = "btnlSubTitleFontSet";
            this.btnlSubTitleFontSet.Size = new System.Drawing.Size(85, 31);
            this.btnlSubTitleFontSet.TabIndex = 9;
            this.btnlSubTitleFontSet.Text = "字体设置";
            this.btnlSubTitleFontSet.UseVisualStyleBackColor = true;
            this.btnlSubTitleFontSet.Click += new System.EventHandler(this.BtnlSubTitleFontSetClick);
            // 
            // lblSubTitleForeColor
            // 
            this.lblSubTitleForeColor.AutoSize = true;
            this.lblSubTitleForeColor.Location = new System.Drawing.Point(402, 25);
            this.lblSubTitleForeColor.Name = "lblSubTitleForeColor";
            this.lblSubTitleForeColor.Size = new System.Drawing.Size(56, 16);
            this.lblSubTitleForeColor.TabIndex = 6;
            this.lblSubTitleForeColor.Text = "前景色";
            // 
            // pnlSubTitleFont
            // 
            this.pnlSubTitleFont.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlSubTitleFont.Location = new System.Drawing.Point(344, 51);
            this.pnlSubTitleFont.Name = "pnlSubTitleFont";
            this.pnlSubTitleFont.Size = new System.Drawing.Size(48, 48);
            this.pnlSubTitleFont.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlSubTitleFont.Style.BackColor1.Alpha = ((byte)(0));
            this.pnlSubTitleFont.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlSubTitleFont.Style.BackColor2.Alpha = ((byte)(0));
            this.pnlSubTitleFont.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlSubTitleFont.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlSubTitleFont.Style.ForeColor.Color = System.Drawing.Color.Black;
            this.pnlSubTitleFont.Style.GradientAngle = 90;
            this.pnlSubTitleFont.TabIndex = 8;
            this.pnlSubTitleFont.Text = "A";
            // 
            // lblSubTitleBackColor
            // 
            this.lblSubTitleBackColor.AutoSize = true;
            this.lblSubTitleBackColor.Location = new System.Drawing.Point(297, 24);
            this.lblSubTitleBackColor.Name = "lblSubTitleBackColor";
            this.lblSubTitleBackColor.Size = new System.Drawing.Size(56, 16);
            this.lblSubTitleBackColor.TabIndex = 6;
            this.lblSubTitleBackColor.Text = "背景色";
            // 
            // txtSubTitle
            // 
            this.txtSubTitle.Location = new System.Drawing.Point(69, 19);
            this.txtSubTitle.Name = "txtSubTitle";
            this.txtSubTitle.Size = new System.Drawing.Size(222, 26);
            this.txtSubTitle.TabIndex = 1;
            // 
            // gbxSubTitleAlign
            // 
            this.gbxSubTitleAlign.Controls.Add(this.rbtSubTitleAlignRight);
            this.gbxSubTitleAlign.Controls.Add(this.rbtSubTitleAlignCenter);
            this.gbxSubTitleAlign.Controls.Add(this.rbtSubTitleAlignLeft);
            this.gbxSubTitleAlign.Location = new System.Drawing.Point(6, 51);
            this.gbxSubTitleAlign.Name = "gbxSubTitleAlign";
            this.gbxSubTitleAlign.Size = new System.Drawing.Size(324, 48);
            this.gbxSubTitleAlign.TabIndex = 3;
            this.gbxSubTitleAlign.TabStop = false;
            this.gbxSubTitleAlign.Text = "对齐方式";
            // 
            // rbtSubTitleAlignRight
            // 
            this.rbtSubTitleAlignRight.AutoSize = true;
            this.rbtSubTitleAlignRight.Location = new System.Drawing.Point(220, 20);
            this.rbtSubTitleAlignRight.Name = "rbtSubTitleAlignRight";
            this.rbtSubTitleAlignRight.Size = new System.Drawing.Size(74, 20);
            this.rbtSubTitleAlignRight.TabIndex = 4;
            this.rbtSubTitleAlignRight.Text = "右对齐";
            this.rbtSubTitleAlignRight.UseVisualStyleBackColor = true;
            // 
            // rbtSubTitleAlignCenter
            // 
            this.rbtSubTitleAlignCenter.AutoSize = true;
            this.rbtSubTitleAlignCenter.Location = new System.Drawing.Point(108, 20);
            this.rbtSubTitleAlignCenter.Name = "rbtSubTitleAlignCenter";
            this.rbtSubTitleAlignCenter.Size = new System.Drawing.Size(90, 20);
            this.rbtSubTitleAlignCenter.TabIndex = 4;
            this.rbtSubTitleAlignCenter.Text = "居中对齐";
            this.rbtSubTitleAlignCenter.UseVisualStyleBackColor = true;
            // 
            // rbtSubTitleAlignLeft
            // 
            this.rbtSubTitleAlignLeft.AutoSize = true;
            this.rbtSubTitleAlignLeft.Checked = true;
            this.rbtSubTitleAlignLeft.Location = new System.Drawing.Point(12, 20);
            this.rbtSubTitleAlignLeft.Name = "rbtSubTitleAlignLeft";
            this.rbtSubTitleAlignLeft.Size = new System.Drawing.Size(74, 20);
            this.rbtSubTitleAlignLeft.TabIndex = 4;
            this.rbtSubTitleAlignLeft.TabStop = true;
            this.rbtSubTitleAlignLeft.Text = "左对齐";
            this.rbtSubTitleAlignLeft.UseVisualStyleBackColor = true;
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.AutoSize = true;
            this.lblSubTitle.Location = new System.Drawing.Point(6, 24);
            this.lblSubTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new System.Drawing.Size(56, 16);
            this.lblSubTitle.TabIndex = 0;
            this.lblSubTitle.Text = "副标题";
            // 
            // picSubTitleForeColor
            // 
            this.picSubTitleForeColor.BackColor = System.Drawing.Color.White;
            this.picSubTitleForeColor.Location = new System.Drawing.Point(459, 21);
            this.picSubTitleForeColor.Name = "picSubTitleForeColor";
            this.picSubTitleForeColor.Size = new System.Drawing.Size(24, 24);
            this.picSubTitleForeColor.TabIndex = 2;
            this.picSubTitleForeColor.TabStop = false;
            this.picSubTitleForeColor.Click += new System.EventHandler(this.picMainTitleColor_Click);
            // 
            // picSubTitleBackColor
            // 
            this.picSubTitleBackColor.BackColor = System.Drawing.Color.White;
            this.picSubTitleBackColor.Location = new System.Drawing.Point(355, 20);
            this.picSubTitleBackColor.Name = "picSubTitleBackColor";
            this.picSubTitleBackColor.Size = new System.Drawing.Size(24, 24);
            this.picSubTitleBackColor.TabIndex = 2;
            this.picSubTitleBackColor.TabStop = false;
            this.picSubTitleBackColor.Click += new System.EventHandler(this.picMainTitleColor_Click);
            // 
            // gbxFooter
            // 
            this.gbxFooter.Controls.Add(this.btnFooterFontSet);
            this.gbxFooter.Controls.Add(this.pnlFooterFont);
            this.gbxFooter.Controls.Add(this.lblFooterForColor);
            this.gbxFooter.Controls.Add(this.lblFooterBackColor);
            this.gbxFooter.Controls.Add(this.txtFooter);
            this.gbxFooter.Controls.Add(this.gbxFooterAlign);
            this.gbxFooter.Controls.Add(this.lblFooter);
            this.gbxFooter.Controls.Add(this.picFooterForeColor);
            this.gbxFooter.Controls.Add(this.picFooterBackColor);
            this.gbxFooter.Location = new System.Drawing.Point(8, 120);
            this.gbxFooter.Name = "gbxFooter";
            this.gbxFooter.Size = new System.Drawing.Size(488, 105);
            this.gbxFooter.TabIndex = 5;
            this.gbxFooter.TabStop = false;
            this.gbxFooter.Text = "页脚设置";
            // 
            // btnFooterFontSet
            // 
            this.btnFooterFontSet.Location = new System.Drawing.Point(398, 61);
            this.btnFooterFontSet.Name = "btnFooterFontSet";
            this.btnFooterFontSet.Size = new System.Drawing.Size(85, 31);
            this.btnFooterFontSet.TabIndex = 9;
            this.btnFooterFontSet.Text = "字体设置";
            this.btnFooterFontSet.UseVisualStyleBackColor = true;
            this.btnFooterFontSet.Click += new System.EventHandler(this.BtnFooterFontSetClick);
            // 
            // pnlFooterFont
            // 
            this.pnlFooterFont.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlFooterFont.Location = new System.Drawing.Point(344, 50);
            this.pnlFooterFont.Name = "pnlFooterFont";
            this.pnlFooterFont.Size = new System.Drawing.Size(48, 48);
            this.pnlFooterFont.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlFooterFont.Style.BackColor1.Alpha = ((byte)(0));
            this.pnlFooterFont.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlFooterFont.Style.BackColor2.Alpha = ((byte)(0));
            this.pnlFooterFont.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlFooterFont.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlFooterFont.Style.ForeColor.Color = System.Drawing.Color.Black;
            this.pnlFooterFont.Style.GradientAngle = 90;
            this.pnlFooterFont.TabIndex = 8;
            this.pnlFooterFont.Text = "A";
            // 
            // lblFooterForColor
            // 
            this.lblFooterForColor.AutoSize = true;
            this.lblFooterForColor.Location = new System.Drawing.Point(397, 25);
            this.lblFooterForColor.Name = "lblFooterForColor";
            this.lblFooterForColor.Size = new System.Drawing.Size(56, 16);
            this.lblFooterForColor.TabIndex = 6;
            this.lblFooterForColor.Text = "前景色";
            // 
            // lblFooterBackColor
            // 
            this.lblFooterBackColor.AutoSize = true;
            this.lblFooterBackColor.Location = new System.Drawing.Point(298, 25);
            this.lblFooterBackColor.Name = "lblFooterBackColor";
            this.lblFooterBackColor.Size = new System.Drawing.Size(56, 16);
            this.lblFooterBackColor.TabIndex = 6;
            this.lblFooterBackColor.Text = "背景色";
            // 
            // txtFooter
            // 
            this.txtFooter.Location = new System.Drawing.Point(69, 20);
            this.txtFooter.Name = "txtFooter";
            this.txtFooter.Size = new System.Drawing.Size(222, 26);
            this.txtFooter.TabIndex = 1;
            // 
            // gbxFooterAlign
            // 
            this.gbxFooterAlign.Controls.Add(this.rbtFooterAlignRight);
            this.gbxFooterAlign.Controls.Add(this.rbtFooterAlignCenter);
            this.gbxFooterAlign.Controls.Add(this.rbtFooterAlignLeft);
            this.gbxFooterAlign.Location = new System.Drawing.Point(6, 50);
            this.gbxFooterAlign.Name = "gbxFooterAlign";
            this.gbxFooterAlign.Size = new System.Drawing.Size(324, 48);
            this.gbxFooterAlign.TabIndex = 3;
            this.gbxFooterAlign.TabStop = false;
            this.gbxFooterAlign.Text = "对齐方式";
            // 
            // rbtFooterAlignRight
            // 
            this.rbtFooterAlignRight.AutoSize = true;
            this.rbtFooterAlignRight.Location = new System.Drawing.Point(220, 18);
            this.rbtFooterAlignRight.Name = "rbtFooterAlignRight";
            this.rbtFooterAlignRight.Size = new System.Drawing.Size(74, 20);
            this.rbtFooterAlignRight.TabIndex = 4;
            this.rbtFooterAlignRight.Text = "右对齐";
            this.rbtFooterAlignRight.UseVisualStyleBackColor = true;
            // 
            // rbtFooterAlignCenter
            // 
            this.rbtFooterAlignCenter.AutoSize = true;
            this.rbtFooterAlignCenter.Location = new System.Drawing.Point(108, 18);
            this.rbtFooterAlignCenter.Name = "rbtFooterAlignCenter";
            this.rbtFooterAlignCenter.Size = new System.Drawing.Size(90, 20);
            this.rbtFooterAlignCenter.TabIndex = 4;
            this.rbtFooterAlignCenter.Text = "居中对齐";
            this.rbtFooterAlignCenter.UseVisualStyleBackColor = true;
            // 
            // rbtFooterAlignLeft
            // 
            this.rbtFooterAlignLeft.AutoSize = true;
            this.rbtFooterAlignLeft.Checked = true;
            this.rbtFooterAlignLeft.Location = new System.Drawing.Point(12, 18);
            this.rbtFooterAlignLeft.Name = "rbtFooterAlignLeft";
            this.rbtFooterAlignLeft.Size = new System.Drawing.Size(74, 20);
            this.rbtFooterAlignLeft.TabIndex = 4;
            this.rbtFooterAlignLeft.TabStop = true;
            this.rbtFooterAlignLeft.Text = "左对齐";
            this.rbtFooterAlignLeft.UseVisualStyleBackColor = true;
            // 
            // lblFooter
            // 
            this.lblFooter.AutoSize = true;
            this.lblFooter.Location = new System.Drawing.Point(22, 25);
            this.lblFooter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.Size = new System.Drawing.Size(40, 16);
            this.lblFooter.TabIndex = 0;
            this.lblFooter.Text = "页脚";
            // 
            // picFooterForeColor
            // 
            this.picFooterForeColor.BackColor = System.Drawing.Color.White;
            this.picFooterForeColor.Location = new System.Drawing.Point(454, 21);
            this.picFooterForeColor.Name = "picFooterForeColor";
            this.picFooterForeColor.Size = new System.Drawing.Size(24, 24);
            this.picFooterForeColor.TabIndex = 2;
            this.picFooterForeColor.TabStop = false;
            this.picFooterForeColor.Click += new System.EventHandler(this.picMainTitleColor_Click);
            // 
            // picFooterBackColor
            // 
            this.picFooterBackColor.BackColor = System.Drawing.Color.White;
            this.picFooterBackColor.Location = new System.Drawing.Point(356, 21);
            this.picFooterBackColor.Name = "picFooterBackColor";
            this.picFooterBackColor.Size = new System.Drawing.Size(24, 24);
            this.picFooterBackColor.TabIndex = 2;
            this.picFooterBackColor.TabStop = false;
            this.picFooterBackColor.Click += new System.EventHandler(this.picMainTitleColor_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(368, 343);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(93, 34);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOKClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(467, 343);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 34);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // gbxMagins
            // 
            this.gbxMagins.Controls.Add(this.txtMaginBottom);
            this.gbxMagins.Controls.Add(this.txtMaginTop);
            this.gbxMagins.Controls.Add(this.txtMaginRight);
            this.gbxMagins.Controls.Add(this.txtMaginLeft);
            this.gbxMagins.Controls.Add(this.lblMaginBottom);
            this.gbxMagins.Controls.Add(this.lblMaginTop);
            this.gbxMagins.Controls.Add(this.lblMaginRight);
            this.gbxMagins.Controls.Add(this.lblMaginLeft);
            this.gbxMagins.Location = new System.Drawing.Point(503, 200);
            this.gbxMagins.Name = "gbxMagins";
            this.gbxMagins.Size = new System.Drawing.Size(309, 78);
            this.gbxMagins.TabIndex = 7;
            this.gbxMagins.TabStop = false;
            this.gbxMagins.Text = "边距设置";
            // 
            // txtMaginBottom
            // 
            this.txtMaginBottom.Location = new System.Drawing.Point(226, 47);
            this.txtMaginBottom.Name = "txtMaginBottom";
            this.txtMaginBottom.Size = new System.Drawing.Size(69, 26);
            this.txtMaginBottom.TabIndex = 1;
            this.txtMaginBottom.Text = "40";
            // 
            // txtMaginTop
            // 
            this.txtMaginTop.Location = new System.Drawing.Point(83, 48);
            this.txtMaginTop.Name = "txtMaginTop";
            this.txtMaginTop.Size = new System.Drawing.Size(69, 26);
            this.txtMaginTop.TabIndex = 1;
            this.txtMaginTop.Text = "40";
            // 
            // txtMaginRight
            // 
            this.txtMaginRight.Location = new System.Drawing.Point(226, 16);
            this.txtMaginRight.Name = "txtMaginRight";
            this.txtMaginRight.Size = new System.Drawing.Size(69, 26);
            this.txtMaginRight.TabIndex = 1;
            this.txtMaginRight.Text = "60";
            // 
            // txtMaginLeft
            // 
            this.txtMaginLeft.Location = new System.Drawing.Point(83, 16);
            this.txtMaginLeft.Name = "txtMaginLeft";
            this.txtMaginLeft.Size = new System.Drawing.Size(69, 26);
            this.txtMaginLeft.TabIndex = 1;
            this.txtMaginLeft.Text = "60";
            // 
            // lblMaginBottom
            // 
            this.lblMaginBottom.AutoSize = true;
            this.lblMaginBottom.Location = new System.Drawing.Point(157, 52);
            this.lblMaginBottom.Name = "lblMaginBottom";
            this.lblMaginBottom.Size = new System.Drawing.Size(64, 16);
            this.lblMaginBottom.TabIndex = 0;
            this.lblMaginBottom.Text = "下边距:";
            // 
            // lblMaginTop
            // 
            this.lblMaginTop.AutoSize = true;
            this.lblMaginTop.Location = new System.Drawing.Point(16, 52);
            this.lblMaginTop.Name = "lblMaginTop";
            this.lblMaginTop.Size = new System.Drawing.Size(64, 16);
            this.lblMaginTop.TabIndex = 0;
            this.lblMaginTop.Text = "上边距:";
            // 
            // lblMaginRight
            // 
            this.lblMaginRight.AutoSize = true;
            this.lblMaginRight.Location = new System.Drawing.Point(157, 21);
            this.lblMaginRight.Name = "lblMaginRight";
            this.lblMaginRight.Size = new System.Drawing.Size(64, 16);
            this.lblMaginRight.TabIndex = 0;
            this.lblMaginRight.Text = "右边距:";
            // 
            // lblMaginLeft
            // 
            this.lblMaginLeft.AutoSize = true;
            this.lblMaginLeft.Location = new System.Drawing.Point(14, 21);
            this.lblMaginLeft.Name = "lblMaginLeft";
            this.lblMaginLeft.Size = new System.Drawing.Size(64, 16);
            this.lblMaginLeft.TabIndex = 0;
            this.lblMaginLeft.Text = "左边距:";
            // 
            // btnDefaultSettings
            // 
            this.btnDefaultSettings.Location = new System.Drawing.Point(269, 343);
            this.btnDefaultSettings.Name = "btnDefaultSettings";
            this.btnDefaultSettings.Size = new System.Drawing.Size(93, 34);
            this.btnDefaultSettings.TabIndex = 6;
            this.btnDefaultSettings.Text = "默认设置";
            this.btnDefaultSettings.UseVisualStyleBackColor = true;
            this.btnDefaultSettings.Click += new System.EventHandler(this.BtnDefaultSettingsClick);
            // 
            // FrmPrinterSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(828, 382);
            this.Controls.Add(this.gbxMagins);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDefaultSettings);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbxSubTitle);
            this.Controls.Add(this.gbxFooter);
            this.Controls.Add(this.gbxMainTitleSettings);
            this.Controls.Add(this.chkShowCurrentPageNumber);
            this.Controls.Add(this.chkShowTotalPageNumber);
            this.Controls.Add(this.gbxColumnWidthMode);
            this.Controls.Add(this.gbxTableAlign);
            this.Controls.Add(this.txtPageNumber);
            this.Controls.Add(this.lblPageNumber);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrinterSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印格式设置";
            ((System.ComponentModel.ISupportInitialize)(this.picMainTitleBackColor)).EndInit();
            this.gbxTableAlign.ResumeLayout(false);
            this.gbxTableAlign.PerformLayout();
            this.gbxColumnWidthMode.ResumeLayout(false);
            this.gbxColumnWidthMode.PerformLayout();
            this.gbxMainTitleSettings.ResumeLayout(false);
            this.gbxMainTitleSettings.PerformLayout();
            this.gbxMainTitleAlign.ResumeLayout(false);
            this.gbxMainTitleAlign.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMainTitleForeColor)).EndInit();
            this.gbxSubTitle.ResumeLayout(false);
            this.gbxSubTitle.PerformLayout();
            this.gbxSubTitleAlign.ResumeLayout(false);
            this.gbxSubTitleAlign.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSubTitleForeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSubTitleBackColor)).EndInit();
            this.gbxFooter.ResumeLayout(false);
            this.gbxFooter.PerformLayout();
            this.gbxFooterAlign.ResumeLayout(false);
            this.gbxFooterAlign.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFooterForeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFooterBackColor)).EndInit();
            this.gbxMagins.ResumeLayout(false);
            this.gbxMagins.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblMainCaption;
        private System.Windows.Forms.TextBox txtMainTitle;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.PictureBox picMainTitleBackColor;
        private System.Windows.Forms.Label lblPageNumber;
        private System.Windows.Forms.TextBox txtPageNumber;
        private System.Windows.Forms.GroupBox gbxTableAlign;
        private System.Windows.Forms.RadioButton rbtTableAlignRight;
        private System.Windows.Forms.RadioButton rbtTableAlignCenter;
        private System.Windows.Forms.RadioButton rbtTableAlignLeft;
        private System.Windows.Forms.GroupBox gbxColumnWidthMode;
        private System.Windows.Forms.RadioButton rbtColumnWidthAuto;
        private System.Windows.Forms.RadioButton rbtColumnWidthCell;
        private System.Windows.Forms.RadioButton rbtColumnWidthData;
        private System.Windows.Forms.CheckBox chkShowTotalPageNumber;
        private System.Windows.Forms.CheckBox chkShowCurrentPageNumber;
        private System.Windows.Forms.GroupBox gbxMainTitleSettings;
        private System.Windows.Forms.Label lblMainTitleForeColor;
        private System.Windows.Forms.Label lblMainTitleBackColor;
        private System.Windows.Forms.PictureBox picMainTitleForeColor;
        private System.Windows.Forms.GroupBox gbxMainTitleAlign;
        private System.Windows.Forms.RadioButton rbtMainTitleAlignRight;
        private System.Windows.Forms.RadioButton rbtMainTitleAlignCenter;
        private System.Windows.Forms.RadioButton rbtMainTitleAlignLeft;
        private DevComponents.DotNetBar.PanelEx pnlMaintitleFont;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.GroupBox gbxSubTitle;
        private System.Windows.Forms.Label lblSubTitleForeColor;
        private DevComponents.DotNetBar.PanelEx pnlSubTitleFont;
        private DevComponents.DotNetBar.PanelEx pnlFooterFont;
        private System.Windows.Forms.Label lblSubTitleBackColor;
        private System.Windows.Forms.TextBox txtSubTitle;
        private System.Windows.Forms.GroupBox gbxSubTitleAlign;
        private System.Windows.Forms.RadioButton rbtSubTitleAlignRight;
        private System.Windows.Forms.RadioButton rbtSubTitleAlignCenter;
        private System.Windows.Forms.RadioButton rbtSubTitleAlignLeft;
        private System.Windows.Forms.Label lblSubTitle;
        private System.Windows.Forms.PictureBox picSubTitleForeColor;
        private System.Windows.Forms.PictureBox picSubTitleBackColor;
        private System.Windows.Forms.GroupBox gbxFooter;
        private System.Windows.Forms.Label lblFooterForColor;
        private System.Windows.Forms.Label lblFooterBackColor;
        private System.Windows.Forms.TextBox txtFooter;
        private System.Windows.Forms.GroupBox gbxFooterAlign;
        private System.Windows.Forms.RadioButton rbtFooterAlignRight;
        private System.Windows.Forms.RadioButton rbtFooterAlignCenter;
        private System.Windows.Forms.RadioButton rbtFooterAlignLeft;
        private System.Windows.Forms.Label lblFooter;
        private System.Windows.Forms.PictureBox picFooterForeColor;
        private System.Windows.Forms.PictureBox picFooterBackColor;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbxMagins;
        private System.Windows.Forms.TextBox txtMaginBottom;
        private System.Windows.Forms.TextBox txtMaginTop;
        private System.Windows.Forms.TextBox txtMaginRight;
        private System.Windows.Forms.TextBox txtMaginLeft;
        private System.Windows.Forms.Label lblMaginBottom;
        private System.Windows.Forms.Label lblMaginTop;
        private System.Windows.Forms.Label lblMaginRight;
        private System.Windows.Forms.Label lblMaginLeft;
        private System.Windows.Forms.Button btnDefaultSettings;
        private System.Windows.Forms.Button btnMainTitleFontSet;
        private System.Windows.Forms.Button btnlSubTitleFontSet;
        private System.Windows.Forms.Button btnFooterFontSet;
    }
}
