namespace RobotController
{
    partial class FormEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditor));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.status = new System.Windows.Forms.ToolStripStatusLabel();
            this.progress = new System.Windows.Forms.ToolStripProgressBar();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lb_Progs = new Abeo.Controls.FlatListBox();
            this.editor = new ICSharpCode.TextEditor.TextEditorControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openProgram = new System.Windows.Forms.ToolStripButton();
            this.saveProgram = new System.Windows.Forms.ToolStripButton();
            this.bt_Backup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bt_GenProg = new System.Windows.Forms.ToolStripButton();
            this.reloadProgramList = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uploadProgram = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(108, 26);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status,
            this.progress});
            this.statusStrip1.Location = new System.Drawing.Point(0, 615);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1005, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // status
            // 
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(888, 17);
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
            this.splitContainer1.Location = new System.Drawing.Point(0, 32);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lb_Progs);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.editor);
            this.splitContainer1.Size = new System.Drawing.Size(1005, 583);
            this.splitContainer1.SplitterDistance = 203;
            this.splitContainer1.TabIndex = 4;
            // 
            // lb_Progs
            // 
            this.lb_Progs.BackColor = System.Drawing.Color.FromArgb(239, 232, 213);
            this.lb_Progs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lb_Progs.ContextMenuStrip = this.contextMenuStrip1;
            this.lb_Progs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Progs.Font = new System.Drawing.Font("Consolas", 11F);
            this.lb_Progs.ForeColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.lb_Progs.FormattingEnabled = true;
            this.lb_Progs.IntegralHeight = false;
            this.lb_Progs.ItemHeight = 18;
            this.lb_Progs.Location = new System.Drawing.Point(0, 0);
            this.lb_Progs.Margin = new System.Windows.Forms.Padding(0);
            this.lb_Progs.Name = "lb_Progs";
            this.lb_Progs.Size = new System.Drawing.Size(203, 583);
            this.lb_Progs.TabIndex = 0;
            this.lb_Progs.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lb_Progs_MouseDoubleClick);
            // 
            // editor
            // 
            this.editor.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.editor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.editor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editor.ForeColor = System.Drawing.Color.Black;
            this.editor.IsReadOnly = false;
            this.editor.Location = new System.Drawing.Point(0, 0);
            this.editor.Name = "editor";
            this.editor.ShowSpaces = true;
            this.editor.ShowVRuler = false;
            this.editor.Size = new System.Drawing.Size(798, 583);
            this.editor.TabIndex = 2;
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
            // bt_Backup
            // 
            this.bt_Backup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bt_Backup.Image = ((System.Drawing.Image)(resources.GetObject("bt_Backup.Image")));
            this.bt_Backup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bt_Backup.Name = "bt_Backup";
            this.bt_Backup.Size = new System.Drawing.Size(28, 29);
            this.bt_Backup.Text = "Backup";
            this.bt_Backup.Click += new System.EventHandler(this.bt_Backup_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 32);
            // 
            // bt_GenProg
            // 
            this.bt_GenProg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bt_GenProg.Image = ((System.Drawing.Image)(resources.GetObject("bt_GenProg.Image")));
            this.bt_GenProg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bt_GenProg.Name = "bt_GenProg";
            this.bt_GenProg.Size = new System.Drawing.Size(28, 29);
            this.bt_GenProg.Text = "toolStripButton1";
            this.bt_GenProg.ToolTipText = "Generate vision program";
            this.bt_GenProg.Click += new System.EventHandler(this.bt_GenProg_Click);
            // 
            // reloadProgramList
            // 
            this.reloadProgramList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.reloadProgramList.Image = ((System.Drawing.Image)(resources.GetObject("reloadProgramList.Image")));
            this.reloadProgramList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.reloadProgramList.Name = "reloadProgramList";
            this.reloadProgramList.Size = new System.Drawing.Size(28, 29);
            this.reloadProgramList.Text = "Relaod all programs";
            this.reloadProgramList.ToolTipText = "Reload all programs";
            this.reloadProgramList.Click += new System.EventHandler(this.loadProgramsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 32);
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
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openProgram,
            this.saveProgram,
            this.bt_Backup,
            this.toolStripSeparator4,
            this.bt_GenProg,
            this.reloadProgramList,
            this.toolStripSeparator2,
            this.uploadProgram});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1005, 32);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // FormEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(239, 232, 213);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FormEditor";
            this.Size = new System.Drawing.Size(1005, 637);
            this.VisibleChanged += new System.EventHandler(this.FormEditor_VisibleChanged);
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Abeo.Controls.FlatListBox lb_Progs;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripStatusLabel status;
        private System.Windows.Forms.ToolStripProgressBar progress;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private ICSharpCode.TextEditor.TextEditorControl editor;
        private System.Windows.Forms.ToolStripButton openProgram;
        private System.Windows.Forms.ToolStripButton saveProgram;
        private System.Windows.Forms.ToolStripButton bt_Backup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton bt_GenProg;
        private System.Windows.Forms.ToolStripButton reloadProgramList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton uploadProgram;
        private System.Windows.Forms.ToolStrip toolStrip1;
    }
}
