namespace JALRATO
{
    partial class frmMain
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
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAppend = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveFirstDerivative = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAverage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRename = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnalysis = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAreaCharacteristics = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAreaCharacteristicsFromFile = new System.Windows.Forms.ToolStripMenuItem();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.lstCurves = new System.Windows.Forms.ListBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabChart = new System.Windows.Forms.TabPage();
            this.zgcChart = new ZedGraph.ZedGraphControl();
            this.tabData = new System.Windows.Forms.TabPage();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.tabResult = new System.Windows.Forms.TabPage();
            this.dgvResult = new System.Windows.Forms.DataGridView();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.dlgArea = new System.Windows.Forms.OpenFileDialog();
            this.mnuMain.SuspendLayout();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabChart.SuspendLayout();
            this.tabData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.tabResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuCurve,
            this.mnuAnalysis});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(784, 24);
            this.mnuMain.TabIndex = 0;
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpen,
            this.mnuAppend,
            this.mnuSave,
            this.mnuSaveFirstDerivative,
            this.mnuFileSeparator,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "文件(&F)";
            // 
            // mnuOpen
            // 
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.Text = "打开(&O)...";
            this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
            // 
            // mnuAppend
            // 
            this.mnuAppend.Name = "mnuAppend";
            this.mnuAppend.Text = "追加(&A)...";
            this.mnuAppend.Click += new System.EventHandler(this.mnuAppend_Click);
            // 
            // mnuSave
            // 
            this.mnuSave.Name = "mnuSave";
            this.mnuSave.Text = "保存(&S)...";
            this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
            // 
            // mnuSaveFirstDerivative
            // 
            this.mnuSaveFirstDerivative.Name = "mnuSaveFirstDerivative";
            this.mnuSaveFirstDerivative.Text = "保存一阶微分(&D)...";
            this.mnuSaveFirstDerivative.Click += new System.EventHandler(this.mnuSaveFirstDerivative_Click);
            // 
            // mnuFileSeparator
            // 
            this.mnuFileSeparator.Name = "mnuFileSeparator";
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "退出(&X)";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuCurve
            // 
            this.mnuCurve.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAverage,
            this.mnuRemove,
            this.mnuRename});
            this.mnuCurve.Name = "mnuCurve";
            this.mnuCurve.Text = "曲线(&C)";
            // 
            // mnuAverage
            // 
            this.mnuAverage.Name = "mnuAverage";
            this.mnuAverage.Text = "平均(&V)";
            this.mnuAverage.Click += new System.EventHandler(this.mnuAverage_Click);
            // 
            // mnuRemove
            // 
            this.mnuRemove.Name = "mnuRemove";
            this.mnuRemove.Text = "移除(&R)";
            this.mnuRemove.Click += new System.EventHandler(this.mnuRemove_Click);
            // 
            // mnuRename
            // 
            this.mnuRename.Name = "mnuRename";
            this.mnuRename.Text = "重命名(&N)";
            this.mnuRename.Click += new System.EventHandler(this.mnuRename_Click);
            // 
            // mnuAnalysis
            // 
            this.mnuAnalysis.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAreaCharacteristics,
            this.mnuAreaCharacteristicsFromFile});
            this.mnuAnalysis.Name = "mnuAnalysis";
            this.mnuAnalysis.Text = "分析(&T)";
            // 
            // mnuAreaCharacteristics
            // 
            this.mnuAreaCharacteristics.Name = "mnuAreaCharacteristics";
            this.mnuAreaCharacteristics.Text = "区域特征(&A)";
            this.mnuAreaCharacteristics.Click += new System.EventHandler(this.mnuAreaCharacteristics_Click);
            // 
            // mnuAreaCharacteristicsFromFile
            // 
            this.mnuAreaCharacteristicsFromFile.Name = "mnuAreaCharacteristicsFromFile";
            this.mnuAreaCharacteristicsFromFile.Text = "从文件读取区域特征(&L)...";
            this.mnuAreaCharacteristicsFromFile.Click += new System.EventHandler(this.mnuAreaCharacteristicsFromFile_Click);
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Location = new System.Drawing.Point(0, 24);
            this.splitMain.Name = "splitMain";
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.lstCurves);
            this.splitMain.Panel1.Controls.Add(this.txtName);
            this.splitMain.Panel1.Controls.Add(this.lblName);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.tabMain);
            this.splitMain.Size = new System.Drawing.Size(784, 538);
            this.splitMain.SplitterDistance = 180;
            this.splitMain.TabIndex = 1;
            // 
            // lstCurves
            // 
            this.lstCurves.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstCurves.Location = new System.Drawing.Point(0, 34);
            this.lstCurves.Name = "lstCurves";
            this.lstCurves.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstCurves.Size = new System.Drawing.Size(180, 504);
            this.lstCurves.TabIndex = 2;
            // 
            // txtName
            // 
            this.txtName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtName.Location = new System.Drawing.Point(0, 13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(180, 21);
            this.txtName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblName.Location = new System.Drawing.Point(0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(65, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "新曲线名称(&M):";
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabChart);
            this.tabMain.Controls.Add(this.tabData);
            this.tabMain.Controls.Add(this.tabResult);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(600, 538);
            this.tabMain.TabIndex = 0;
            // 
            // tabChart
            // 
            this.tabChart.Controls.Add(this.zgcChart);
            this.tabChart.Location = new System.Drawing.Point(4, 22);
            this.tabChart.Name = "tabChart";
            this.tabChart.Size = new System.Drawing.Size(592, 512);
            this.tabChart.TabIndex = 0;
            this.tabChart.Text = "曲线图";
            // 
            // zgcChart
            // 
            this.zgcChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zgcChart.Location = new System.Drawing.Point(0, 0);
            this.zgcChart.Name = "zgcChart";
            this.zgcChart.Size = new System.Drawing.Size(592, 512);
            this.zgcChart.TabIndex = 0;
            // 
            // tabData
            // 
            this.tabData.Controls.Add(this.dgvData);
            this.tabData.Location = new System.Drawing.Point(4, 22);
            this.tabData.Name = "tabData";
            this.tabData.Size = new System.Drawing.Size(592, 512);
            this.tabData.TabIndex = 1;
            this.tabData.Text = "数据";
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(0, 0);
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.Size = new System.Drawing.Size(592, 512);
            this.dgvData.TabIndex = 0;
            // 
            // tabResult
            // 
            this.tabResult.Controls.Add(this.dgvResult);
            this.tabResult.Location = new System.Drawing.Point(4, 22);
            this.tabResult.Name = "tabResult";
            this.tabResult.Size = new System.Drawing.Size(592, 512);
            this.tabResult.TabIndex = 2;
            this.tabResult.Text = "分析结果";
            // 
            // dgvResult
            // 
            this.dgvResult.AllowUserToAddRows = false;
            this.dgvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvResult.Location = new System.Drawing.Point(0, 0);
            this.dgvResult.Name = "dgvResult";
            this.dgvResult.ReadOnly = true;
            this.dgvResult.Size = new System.Drawing.Size(592, 512);
            this.dgvResult.TabIndex = 0;
            // 
            // dlgOpen
            // 
            this.dlgOpen.Filter = "制表符分隔(*.txt)|*.txt|逗号分隔(*.csv)|*.csv|分号分隔(*.txt)|*.txt";
            // 
            // dlgSave
            // 
            this.dlgSave.Filter = "制表符分隔(*.txt)|*.txt";
            // 
            // dlgArea
            // 
            this.dlgArea.Filter = "分析区域(*.xml)|*.xml";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.mnuMain);
            this.MainMenuStrip = this.mnuMain;
            this.Name = "frmMain";
            this.Text = "JALRATO";
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel1.PerformLayout();
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabChart.ResumeLayout(false);
            this.tabData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.tabResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuAppend;
        private System.Windows.Forms.ToolStripMenuItem mnuSave;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveFirstDerivative;
        private System.Windows.Forms.ToolStripSeparator mnuFileSeparator;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuCurve;
        private System.Windows.Forms.ToolStripMenuItem mnuAverage;
        private System.Windows.Forms.ToolStripMenuItem mnuRemove;
        private System.Windows.Forms.ToolStripMenuItem mnuRename;
        private System.Windows.Forms.ToolStripMenuItem mnuAnalysis;
        private System.Windows.Forms.ToolStripMenuItem mnuAreaCharacteristics;
        private System.Windows.Forms.ToolStripMenuItem mnuAreaCharacteristicsFromFile;
        private System.Windows.Forms.SplitContainer splitMain;
        private System.Windows.Forms.ListBox lstCurves;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabChart;
        private ZedGraph.ZedGraphControl zgcChart;
        private System.Windows.Forms.TabPage tabData;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.TabPage tabResult;
        private System.Windows.Forms.DataGridView dgvResult;
        private System.Windows.Forms.OpenFileDialog dlgOpen;
        private System.Windows.Forms.SaveFileDialog dlgSave;
        private System.Windows.Forms.OpenFileDialog dlgArea;
    }
}
