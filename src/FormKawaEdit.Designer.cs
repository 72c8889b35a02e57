namespace RobotController {
    partial class FormKawaEdit {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormKawaEdit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ftb = new FastColoredTextBoxNS.FastColoredTextBox();
            this.lb_Progs = new Abeo.Controls.FlatListBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.status = new System.Windows.Forms.ToolStripStatusLabel();
            this.progress = new System.Windows.Forms.ToolStripProgressBar();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.openProgram = new System.Windows.Forms.ToolStripButton();
            this.saveProgram = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.reloadProgramList = new System.Windows.Forms.ToolStripButton();
            this.uploadProgram = new System.Windows.Forms.ToolStripButton();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabProgram = new System.Windows.Forms.TabPage();
            this.tabPoses = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dgv_TransPoses = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.dgv_JointPoses = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.tabInt = new System.Windows.Forms.TabPage();
            this.dgv_Int = new System.Windows.Forms.DataGridView();
            this.tabReal = new System.Windows.Forms.TabPage();
            this.dgv_Real = new System.Windows.Forms.DataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ftb)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabProgram.SuspendLayout();
            this.tabPoses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_TransPoses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_JointPoses)).BeginInit();
            this.tabInt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Int)).BeginInit();
            this.tabReal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Real)).BeginInit();
            this.SuspendLayout();
            // 
            // ftb
            // 
            this.ftb.AutoCompleteBracketsList = new char[] { '(', ')', '{', '}', '[', ']', '"', '"', '\'', '\'' };
            this.ftb.AutoIndentCharsPatterns = "^\\s*[\\w\\.]+(\\s\\w+)?\\s*(?<range>=)\\s*(?<range>[^;=]+);\n^\\s*(case|default)\\s*[^:]*(?<range>:)\\s*(?<range>[^;]+);";
            this.ftb.AutoScrollMinSize = new System.Drawing.Size(51, 17);
            this.ftb.BackBrush = null;
            this.ftb.BackColor = System.Drawing.Color.FromArgb(239, 232, 213);
            this.ftb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ftb.CharHeight = 17;
            this.ftb.CharWidth = 8;
            this.ftb.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ftb.DefaultMarkerSize = 8;
            this.ftb.DisabledColor = System.Drawing.Color.FromArgb(100, 180, 180, 180);
            this.ftb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ftb.Font = new System.Drawing.Font("Consolas", 11F);
            this.ftb.IsReplaceMode = false;
            this.ftb.Location = new System.Drawing.Point(0, 0);
            this.ftb.Margin = new System.Windows.Forms.Padding(0);
            this.ftb.Name = "ftb";
            this.ftb.Paddings = new System.Windows.Forms.Padding(0);
            this.ftb.SelectionColor = System.Drawing.Color.FromArgb(60, 0, 0, 255);
            this.ftb.ServiceColors = ((FastColoredTextBoxNS.ServiceColors)(resources.GetObject("ftb.ServiceColors")));
            this.ftb.Size = new System.Drawing.Size(878, 541);
            this.ftb.TabIndex = 1;
            this.ftb.Text = "ftb";
            this.ftb.Zoom = 100;
            // 
            // lb_Progs
            // 
            this.lb_Progs.BackColor = System.Drawing.Color.FromArgb(239, 232, 213);
            this.lb_Progs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lb_Progs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Progs.Font = new System.Drawing.Font("Consolas", 11F);
            this.lb_Progs.ForeColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.lb_Progs.FormattingEnabled = true;
            this.lb_Progs.IntegralHeight = false;
            this.lb_Progs.ItemHeight = 18;
            this.lb_Progs.Location = new System.Drawing.Point(0, 0);
            this.lb_Progs.Margin = new System.Windows.Forms.Padding(0);
            this.lb_Progs.Name = "lb_Progs";
            this.lb_Progs.Size = new System.Drawing.Size(175, 541);
            this.lb_Progs.TabIndex = 0;
            this.lb_Progs.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lb_Progs_MouseDoubleClick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status,
            this.progress});
            this.statusStrip1.Location = new System.Drawing.Point(0, 613);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1071, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // status
            // 
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(954, 17);
            this.status.Spring = true;
            this.status.Text = "Status";
            this.status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progress
            // 
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(100, 16);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lb_Progs);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ftb);
            this.splitContainer1.Size = new System.Drawing.Size(1057, 541);
            this.splitContainer1.SplitterDistance = 175;
            this.splitContainer1.TabIndex = 4;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openProgram,
            this.saveProgram,
            this.toolStripSeparator1,
            this.reloadProgramList,
            this.uploadProgram});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1071, 32);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // openProgram
            // 
            this.openProgram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openProgram.Image = ((System.Drawing.Image)(resources.GetObject("openProgram.Image")));
            this.openProgram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openProgram.Name = "openProgram";
            this.openProgram.Size = new System.Drawing.Size(28, 29);
            this.openProgram.Text = "Open program";
            this.openProgram.Click += new System.EventHandler(this.openProgram_Click);
            // 
            // saveProgram
            // 
            this.saveProgram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveProgram.Image = ((System.Drawing.Image)(resources.GetObject("saveProgram.Image")));
            this.saveProgram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveProgram.Name = "saveProgram";
            this.saveProgram.Size = new System.Drawing.Size(28, 29);
            this.saveProgram.Text = "Save program";
            this.saveProgram.Click += new System.EventHandler(this.saveProgramAs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 32);
            // 
            // reloadProgramList
            // 
            this.reloadProgramList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.reloadProgramList.Image = ((System.Drawing.Image)(resources.GetObject("reloadProgramList.Image")));
            this.reloadProgramList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.reloadProgramList.Name = "reloadProgramList";
            this.reloadProgramList.Size = new System.Drawing.Size(28, 29);
            this.reloadProgramList.Text = "Relaod all programs";
            this.reloadProgramList.Click += new System.EventHandler(this.loadProgramsToolStripMenuItem_Click);
            // 
            // uploadProgram
            // 
            this.uploadProgram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uploadProgram.Image = ((System.Drawing.Image)(resources.GetObject("uploadProgram.Image")));
            this.uploadProgram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uploadProgram.Name = "uploadProgram";
            this.uploadProgram.Size = new System.Drawing.Size(28, 29);
            this.uploadProgram.Click += new System.EventHandler(this.uploadProgram_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabProgram);
            this.tabControl.Controls.Add(this.tabPoses);
            this.tabControl.Controls.Add(this.tabInt);
            this.tabControl.Controls.Add(this.tabReal);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl.Location = new System.Drawing.Point(0, 32);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1071, 581);
            this.tabControl.TabIndex = 2;
            // 
            // tabProgram
            // 
            this.tabProgram.Controls.Add(this.splitContainer1);
            this.tabProgram.Location = new System.Drawing.Point(4, 30);
            this.tabProgram.Name = "tabProgram";
            this.tabProgram.Padding = new System.Windows.Forms.Padding(3);
            this.tabProgram.Size = new System.Drawing.Size(1063, 547);
            this.tabProgram.TabIndex = 0;
            this.tabProgram.Text = "PROGRAM";
            this.tabProgram.UseVisualStyleBackColor = true;
            // 
            // tabPoses
            // 
            this.tabPoses.Controls.Add(this.splitContainer2);
            this.tabPoses.Location = new System.Drawing.Point(4, 30);
            this.tabPoses.Name = "tabPoses";
            this.tabPoses.Padding = new System.Windows.Forms.Padding(3);
            this.tabPoses.Size = new System.Drawing.Size(1063, 547);
            this.tabPoses.TabIndex = 3;
            this.tabPoses.Text = "POSES";
            this.tabPoses.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.Color.FromArgb(239, 232, 213);
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dgv_TransPoses);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.dgv_JointPoses);
            this.splitContainer2.Panel2.Controls.Add(this.label2);
            this.splitContainer2.Size = new System.Drawing.Size(1057, 541);
            this.splitContainer2.SplitterDistance = 302;
            this.splitContainer2.TabIndex = 2;
            // 
            // dgv_TransPoses
            // 
            this.dgv_TransPoses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_TransPoses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_TransPoses.Location = new System.Drawing.Point(0, 24);
            this.dgv_TransPoses.Name = "dgv_TransPoses";
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv_TransPoses.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_TransPoses.Size = new System.Drawing.Size(1057, 278);
            this.dgv_TransPoses.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1057, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "Transform pose";
            // 
            // dgv_JointPoses
            // 
            this.dgv_JointPoses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_JointPoses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_JointPoses.Location = new System.Drawing.Point(0, 24);
            this.dgv_JointPoses.Name = "dgv_JointPoses";
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv_JointPoses.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_JointPoses.Size = new System.Drawing.Size(1057, 211);
            this.dgv_JointPoses.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1057, 24);
            this.label2.TabIndex = 1;
            this.label2.Text = "Joint angle poses";
            // 
            // tabInt
            // 
            this.tabInt.Controls.Add(this.dgv_Int);
            this.tabInt.Location = new System.Drawing.Point(4, 30);
            this.tabInt.Name = "tabInt";
            this.tabInt.Padding = new System.Windows.Forms.Padding(3);
            this.tabInt.Size = new System.Drawing.Size(1063, 547);
            this.tabInt.TabIndex = 1;
            this.tabInt.Text = "INTEGER";
            this.tabInt.UseVisualStyleBackColor = true;
            // 
            // dgv_Int
            // 
            this.dgv_Int.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Int.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Int.Location = new System.Drawing.Point(3, 3);
            this.dgv_Int.Name = "dgv_Int";
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv_Int.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_Int.Size = new System.Drawing.Size(1057, 541);
            this.dgv_Int.TabIndex = 1;
            // 
            // tabReal
            // 
            this.tabReal.Controls.Add(this.dgv_Real);
            this.tabReal.Location = new System.Drawing.Point(4, 30);
            this.tabReal.Name = "tabReal";
            this.tabReal.Padding = new System.Windows.Forms.Padding(3);
            this.tabReal.Size = new System.Drawing.Size(1063, 547);
            this.tabReal.TabIndex = 2;
            this.tabReal.Text = "REAL";
            this.tabReal.UseVisualStyleBackColor = true;
            // 
            // dgv_Real
            // 
            this.dgv_Real.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Real.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Real.Location = new System.Drawing.Point(3, 3);
            this.dgv_Real.Name = "dgv_Real";
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv_Real.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_Real.Size = new System.Drawing.Size(1057, 541);
            this.dgv_Real.TabIndex = 1;
            // 
            // FormKawaEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(239, 232, 213);
            this.ClientSize = new System.Drawing.Size(1071, 635);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FormKawaEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormKawaEdit";
            ((System.ComponentModel.ISupportInitialize)(this.ftb)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabProgram.ResumeLayout(false);
            this.tabPoses.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_TransPoses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_JointPoses)).EndInit();
            this.tabInt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Int)).EndInit();
            this.tabReal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Real)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private FastColoredTextBoxNS.FastColoredTextBox ftb;
        private Abeo.Controls.FlatListBox lb_Progs;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripStatusLabel status;
        private System.Windows.Forms.ToolStripProgressBar progress;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton openProgram;
        private System.Windows.Forms.ToolStripButton saveProgram;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton reloadProgramList;
        private System.Windows.Forms.ToolStripButton uploadProgram;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabProgram;
        private System.Windows.Forms.TabPage tabInt;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabPage tabReal;
        private System.Windows.Forms.TabPage tabPoses;
        private System.Windows.Forms.DataGridView dgv_TransPoses;
        private System.Windows.Forms.DataGridView dgv_Int;
        private System.Windows.Forms.DataGridView dgv_Real;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgv_JointPoses;
        private System.Windows.Forms.Label label2;
    }
}
