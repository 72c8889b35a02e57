namespace RobotController
{
	partial class FormMain
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.panelMain = new Abeo.Controls.FlatPanel();
			this.panelPoseList = new Abeo.Controls.FlatPanel();
			this.roundPanel1 = new Abeo.Controls.Roundable.RoundPanel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel_Sim = new Abeo.Controls.FlatPanel();
			this.glview = new LotusAPI.Controls.OpenGLView();
			this.lbPoseList = new System.Windows.Forms.ListBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.bt_GenProgram = new Abeo.Controls.Roundable.RoundButton();
			this.bt_MANUAL = new Abeo.Controls.Roundable.RoundButton();
			this.bt_CalibTool = new Abeo.Controls.Roundable.RoundButton();
			this.ckb_ToolNull = new Abeo.Controls.FlatCheckBox();
			this.flatPanel1 = new Abeo.Controls.FlatPanel();
			this.bt_STOP = new Abeo.Controls.Roundable.RoundButton();
			this.btResetIndex = new Abeo.Controls.Roundable.RoundButton();
			this.ckbDoubleClickMove = new Abeo.Controls.FlatCheckBox();
			this.btDown = new Abeo.Controls.Roundable.RoundButton();
			this.btUp = new Abeo.Controls.Roundable.RoundButton();
			this.btMove = new Abeo.Controls.Roundable.RoundButton();
			this.flatPanel5 = new Abeo.Controls.FlatPanel();
			this.btClear = new Abeo.Controls.Roundable.RoundButton();
			this.btRemove = new Abeo.Controls.Roundable.RoundButton();
			this.btAdd = new Abeo.Controls.Roundable.RoundButton();
			this.flatPanel3 = new Abeo.Controls.FlatPanel();
			this.btCrrPose = new Abeo.Controls.Roundable.RoundButton();
			this.panelJOG = new Abeo.Controls.FlatPanel();
			this.cbbVarType = new Abeo.Controls.FlatComboBox();
			this.btSetPose = new Abeo.Controls.Roundable.RoundButton();
			this.btVarSet = new Abeo.Controls.Roundable.RoundButton();
			this.btGetPose = new Abeo.Controls.Roundable.RoundButton();
			this.btVarGet = new Abeo.Controls.Roundable.RoundButton();
			this.flatLabel4 = new Abeo.Controls.FlatLabel();
			this.flatLabel3 = new Abeo.Controls.FlatLabel();
			this.flatLabel1 = new Abeo.Controls.FlatLabel();
			this.flatLabel2 = new Abeo.Controls.FlatLabel();
			this.tbVarValue = new Abeo.Controls.Roundable.RoundTextbox();
			this.tbRz = new Abeo.Controls.Roundable.RoundTextbox();
			this.tbZ = new Abeo.Controls.Roundable.RoundTextbox();
			this.tbRy = new Abeo.Controls.Roundable.RoundTextbox();
			this.tbY = new Abeo.Controls.Roundable.RoundTextbox();
			this.tbRx = new Abeo.Controls.Roundable.RoundTextbox();
			this.tbX = new Abeo.Controls.Roundable.RoundTextbox();
			this.tbPoseNumber = new Abeo.Controls.Roundable.RoundTextbox();
			this.tbVarId = new Abeo.Controls.Roundable.RoundTextbox();
			this.roundButton24 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton12 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton23 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton8 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton22 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton4 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton21 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton11 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton20 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton7 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton19 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton10 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton18 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton3 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton17 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton9 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton16 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton6 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton15 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton5 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton14 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton13 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton2 = new Abeo.Controls.Roundable.RoundButton();
			this.roundButton1 = new Abeo.Controls.Roundable.RoundButton();
			this.editor = new RobotController.FormEditor();
			this.logView1 = new LotusAPI.Controls.LogView();
			this.bt_Editor = new Abeo.Controls.Roundable.RoundButton();
			this.titlebar = new Abeo.Controls.ZeroCode.FlatTitlePanel();
			this.btSetting = new Abeo.Controls.FlatButton();
			this.lblRunning = new Abeo.Controls.Roundable.RoundBlinkLabel();
			this.bt_JogToggle = new Abeo.Controls.FlatButton();
			this.lblConnect = new Abeo.Controls.FlatLabel();
			this.btSave = new Abeo.Controls.FlatButton();
			this.btLoadPoses = new Abeo.Controls.FlatButton();
			this.flatFormButtonsHorizontal1 = new Abeo.Controls.ZeroCode.FlatFormButtonsHorizontal();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.statusbar = new Abeo.Controls.ZeroCode.FlatStatusBar();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.ckb_Live = new Abeo.Controls.FlatCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panelMain.SuspendLayout();
			this.panelPoseList.SuspendLayout();
			this.roundPanel1.SuspendLayout();
			this.panel_Sim.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.glview)).BeginInit();
			this.panel1.SuspendLayout();
			this.panelJOG.SuspendLayout();
			this.titlebar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 32);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.panelMain);
			this.splitContainer1.Panel1.Controls.Add(this.editor);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.logView1);
			this.splitContainer1.Size = new System.Drawing.Size(1315, 786);
			this.splitContainer1.SplitterDistance = 597;
			this.splitContainer1.TabIndex = 0;
			// 
			// panelMain
			// 
			this.panelMain.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
			this.panelMain.Controls.Add(this.panelPoseList);
			this.panelMain.Controls.Add(this.panelJOG);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.panelMain.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
			this.panelMain.Location = new System.Drawing.Point(0, 0);
			this.panelMain.Name = "panelMain";
			this.panelMain.Padding = new System.Windows.Forms.Padding(5);
			this.panelMain.Size = new System.Drawing.Size(1315, 597);
			this.panelMain.TabIndex = 1;
			// 
			// panelPoseList
			// 
			this.panelPoseList.BackColor = System.Drawing.Color.Transparent;
			this.panelPoseList.Controls.Add(this.roundPanel1);
			this.panelPoseList.Controls.Add(this.panel1);
			this.panelPoseList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPoseList.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.panelPoseList.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
			this.panelPoseList.Location = new System.Drawing.Point(285, 5);
			this.panelPoseList.Name = "panelPoseList";
			this.panelPoseList.Size = new System.Drawing.Size(1025, 587);
			this.panelPoseList.TabIndex = 6;
			// 
			// roundPanel1
			// 
			this.roundPanel1.BackColor = System.Drawing.Color.Transparent;
			this.roundPanel1.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
			this.roundPanel1.BorderCorners = ((Abeo.Controls.Roundable.Corners)((((Abeo.Controls.Roundable.Corners.TopLeft | Abeo.Controls.Roundable.Corners.TopRight) 
            | Abeo.Controls.Roundable.Corners.BottomLeft) 
            | Abeo.Controls.Roundable.Corners.BottomRight)));
			this.roundPanel1.BorderRadius = 5;
			this.roundPanel1.BorderThickness = 0;
			this.roundPanel1.ContentBackColor = System.Drawing.Color.FromArgb(0, 66, 77);
			this.roundPanel1.ContentBackColorChecked = System.Drawing.Color.FromArgb(187, 136, 0);
			this.roundPanel1.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 22, 33);
			this.roundPanel1.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 141, 211);
			this.roundPanel1.Controls.Add(this.splitter1);
			this.roundPanel1.Controls.Add(this.panel_Sim);
			this.roundPanel1.Controls.Add(this.lbPoseList);
			this.roundPanel1.DebugMode = false;
			this.roundPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.roundPanel1.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.roundPanel1.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
			this.roundPanel1.ForeColorChecked = System.Drawing.Color.FromArgb(0, 33, 44);
			this.roundPanel1.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
			this.roundPanel1.ForeColorMouseOver = System.Drawing.Color.FromArgb(0, 33, 44);
			this.roundPanel1.Icon = null;
			this.roundPanel1.IconPortion = 0.3F;
			this.roundPanel1.IconSize = 24;
			this.roundPanel1.IconVisible = false;
			this.roundPanel1.Image = null;
			this.roundPanel1.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Normal;
			this.roundPanel1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
			this.roundPanel1.Location = new System.Drawing.Point(0, 32);
			this.roundPanel1.Name = "roundPanel1";
			this.roundPanel1.Padding = new System.Windows.Forms.Padding(8);
			this.roundPanel1.Size = new System.Drawing.Size(1025, 555);
			this.roundPanel1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			this.roundPanel1.TabIndex = 6;
			this.roundPanel1.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
			this.roundPanel1.TagLocation = Abeo.Controls.Roundable.TagLocation.Top;
			this.roundPanel1.TagOffset = 5;
			this.roundPanel1.TagVisible = false;
			this.roundPanel1.TagWidth = 5;
			this.roundPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.roundPanel1.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.Color.FromArgb(0, 66, 77);
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(242, 8);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(8, 539);
			this.splitter1.TabIndex = 6;
			this.splitter1.TabStop = false;
			this.splitter1.Visible = false;
			// 
			// panel_Sim
			// 
			this.panel_Sim.BackColor = System.Drawing.Color.Transparent;
			this.panel_Sim.Controls.Add(this.glview);
			this.panel_Sim.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel_Sim.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.panel_Sim.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
			this.panel_Sim.Location = new System.Drawing.Point(250, 8);
			this.panel_Sim.Name = "panel_Sim";
			this.panel_Sim.Size = new System.Drawing.Size(767, 539);
			this.panel_Sim.TabIndex = 7;
			this.panel_Sim.Visible = false;
			// 
			// glview
			// 
			this.glview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.glview.DrawFPS = false;
			this.glview.FontDebug = new System.Drawing.Font("Consolas", 8F);
			this.glview.GLBackgroundColor = System.Drawing.Color.FromArgb(0, 44, 55);
			this.glview.Location = new System.Drawing.Point(0, 0);
			this.glview.Margin = new System.Windows.Forms.Padding(5);
			this.glview.Name = "glview";
			this.glview.OpenGLVersion = SharpGL.Version.OpenGLVersion.OpenGL3_3;
			this.glview.RenderContextType = SharpGL.RenderContextType.FBO;
			this.glview.RenderTrigger = SharpGL.RenderTrigger.Manual;
			this.glview.Size = new System.Drawing.Size(767, 539);
			this.glview.TabIndex = 5;
			// 
			// lbPoseList
			// 
			this.lbPoseList.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
			this.lbPoseList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbPoseList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbPoseList.Font = new System.Drawing.Font("Consolas", 12F);
			this.lbPoseList.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
			this.lbPoseList.FormattingEnabled = true;
			this.lbPoseList.IntegralHeight = false;
			this.lbPoseList.ItemHeight = 19;
			this.lbPoseList.Location = new System.Drawing.Point(8, 8);
			this.lbPoseList.Name = "lbPoseList";
			this.lbPoseList.Size = new System.Drawing.Size(1009, 539);
			this.lbPoseList.TabIndex = 4;
			this.lbPoseList.SelectedIndexChanged += new System.EventHandler(this.lbPoseList_SelectedIndexChanged);
			this.lbPoseList.DoubleClick += new System.EventHandler(this.lbPoseList_DoubleClick);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.bt_GenProgram);
			this.panel1.Controls.Add(this.bt_MANUAL);
			this.panel1.Controls.Add(this.bt_CalibTool);
			this.panel1.Controls.Add(this.ckb_ToolNull);
			this.panel1.Controls.Add(this.flatPanel1);
			this.panel1.Controls.Add(this.bt_STOP);
			this.panel1.Controls.Add(this.btResetIndex);
			this.panel1.Controls.Add(this.ckbDoubleClickMove);
			this.panel1.Controls.Add(this.btDown);
			this.panel1.Controls.Add(this.btUp);
			this.panel1.Controls.Add(this.btMove);
			this.panel1.Controls.Add(this.flatPanel5);
			this.panel1.Controls.Add(this.btClear);
			this.panel1.Controls.Add(this.btRemove);
			this.panel1.Controls.Add(this.btAdd);
			this.panel1.Controls.Add(this.flatPanel3);
			this.panel1.Controls.Add(this.btCrrPose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1025, 32);
			this.panel1.TabIndex = 5;
			// 
			// bt_GenProgram
			// 
			this.bt_GenProgram.BackColor = System.Drawing.Color.Transparent;
			this.bt_GenProgram.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
			this.bt_GenProgram.BorderCorners = Abeo.Controls.Roundable.Corners.None;
			this.bt_GenProgram.BorderRadius = 0;
			this.bt_GenProgram.BorderThickness = 0;
			this.bt_GenProgram.Checked = false;
			this.bt_GenProgram.CheckEnable = false;
			this.bt_GenProgram.ContentBackColor = System.Drawing.Color.Transparent;
			this.bt_GenProgram.ContentBackColorChecked = System.Drawing.Color.FromArgb(187, 136, 0);
			this.bt_GenProgram.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 22, 33);
			this.bt_GenProgram.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 77, 88);
			this.bt_GenProgram.ControlToBringToFront = null;
			this.bt_GenProgram.DebugMode = false;
			this.bt_GenProgram.Dock = System.Windows.Forms.DockStyle.Left;
			this.bt_GenProgram.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.bt_GenProgram.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
			this.bt_GenProgram.ForeColorChecked = System.Drawing.Color.FromArgb(0, 33, 44);
			this.bt_GenProgram.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
			this.bt_GenProgram.ForeColorMouseOver = System.Drawing.Color.FromArgb(0, 33, 44);
			this.bt_GenProgram.Icon = ((System.Drawing.Image)(resources.GetObject("bt_GenProgram.Icon")));
			this.bt_GenProgram.IconPortion = 1F;
			this.bt_GenProgram.IconSize = 24;
			this.bt_GenProgram.IconVisible = true;
			this.bt_GenProgram.Image = null;
			this.bt_GenProgram.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Normal;
			this.bt_GenProgram.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
			this.bt_GenProgram.IsExclusive = false;
			this.bt_GenProgram.Location = new System.Drawing.Point(316, 0);
			this.bt_GenProgram.Margin = new System.Windows.Forms.Padding(0);
			this.bt_GenProgram.Name = "bt_GenProgram";
			this.bt_GenProgram.Size = new System.Drawing.Size(32, 32);
			this.bt_GenProgram.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			this.bt_GenProgram.TabIndex = 18;
			this.bt_GenProgram.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
			this.bt_GenProgram.TagLocation = Abeo.Controls.Roundable.TagLocation.Top;
			this.bt_GenProgram.TagOffset = 5;
			this.bt_GenProgram.TagVisible = false;
			this.bt_GenProgram.TagWidth = 5;
			this.bt_GenProgram.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.bt_GenProgram.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.bt_GenProgram, "Generate program");
			this.bt_GenProgram.Click += new System.EventHandler(this.bt_GenProgram_Click);
			// 
			// bt_MANUAL
			// 
			this.bt_MANUAL.BackColor = System.Drawing.Color.Transparent;
			this.bt_MANUAL.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
			this.bt_MANUAL.BorderCorners = Abeo.Controls.Roundable.Corners.None;
			this.bt_MANUAL.BorderRadius = 0;
			this.bt_MANUAL.BorderThickness = 0;
			this.bt_MANUAL.Checked = false;
			this.bt_MANUAL.CheckEnable = false;
			this.bt_MANUAL.ContentBackColor = System.Drawing.Color.FromArgb(30, 130, 76);
			this.bt_MANUAL.ContentBackColorChecked = System.Drawing.Color.FromArgb(41, 128, 185);
			this.bt_MANUAL.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 22, 33);
			this.bt_MANUAL.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(41, 128, 185);
			this.bt_MANUAL.ControlToBringToFront = null;
			this.bt_MANUAL.DebugMode = false;
			this.bt_MANUAL.Dock = System.Windows.Forms.DockStyle.Right;
			this.bt_MANUAL.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bt_MANUAL.ForeColor = System.Drawing.Color.FromArgb(255, 245, 226);
			this.bt_MANUAL.ForeColorChecked = System.Drawing.Color.FromArgb(0, 33, 44);
			this.bt_MANUAL.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
			this.bt_MANUAL.ForeColorMouseOver = System.Drawing.Color.FromArgb(0, 33, 44);
			this.bt_MANUAL.Icon = ((System.Drawing.Image)(resources.GetObject("bt_MANUAL.Icon")));
			this.bt_MANUAL.IconPortion = 0.3F;
			this.bt_MANUAL.IconSize = 24;
			this.bt_MANUAL.IconVisible = true;
			this.bt_MANUAL.Image = null;
			this.bt_MANUAL.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Normal;
			this.bt_MANUAL.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
			this.bt_MANUAL.IsExclusive = false;
			this.bt_MANUAL.Location = new System.Drawing.Point(383, 0);
			this.bt_MANUAL.Margin = new System.Windows.Forms.Padding(0);
			this.bt_MANUAL.Name = "bt_MANUAL";
			this.bt_MANUAL.Size = new System.Drawing.Size(136, 32);
			this.bt_MANUAL.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			this.bt_MANUAL.TabIndex = 17;
			this.bt_MANUAL.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
			this.bt_MANUAL.TagLocation = Abeo.Controls.Roundable.TagLocation.Top;
			this.bt_MANUAL.TagOffset = 5;
			this.bt_MANUAL.TagVisible = false;
			this.bt_MANUAL.TagWidth = 5;
			this.bt_MANUAL.Text = "MANUAL";
			this.bt_MANUAL.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_MANUAL.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.bt_MANUAL.Click += new System.EventHandler(this.bt_MANUAL_DoubleClick);
			// 
			// bt_CalibTool
			// 
			this.bt_CalibTool.BackColor = System.Drawing.Color.Transparent;
			this.bt_CalibTool.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
			this.bt_CalibTool.BorderCorners = Abeo.Controls.Roundable.Corners.None;
			this.bt_CalibTool.BorderRadius = 0;
			this.bt_CalibTool.BorderThickness = 0;
			this.bt_CalibTool.Checked = false;
			this.bt_CalibTool.CheckEnable = false;
			this.bt_CalibTool.ContentBackColor = System.Drawing.Color.Transparent;
			this.bt_CalibTool.ContentBackColorChecked = System.Drawing.Color.FromArgb(187, 136, 0);
			this.bt_CalibTool.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 22, 33);
			this.bt_CalibTool.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 77, 88);
			this.bt_CalibTool.ControlToBringToFront = null;
			this.bt_CalibTool.DebugMode = false;
			this.bt_CalibTool.Dock = System.Windows.Forms.DockStyle.Left;
			this.bt_CalibTool.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.bt_CalibTool.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
			this.bt_CalibTool.ForeColorChecked = System.Drawing.Color.FromArgb(0, 33, 44);
			this.bt_CalibTool.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
			this.bt_CalibTool.ForeColorMouseOver = System.Drawing.Color.FromArgb(0, 33, 44);
			this.bt_CalibTool.Icon = ((System.Drawing.Image)(resources.GetObject("bt_CalibTool.Icon")));
			this.bt_CalibTool.IconPortion = 1F;
			this.bt_CalibTool.IconSize = 24;
			this.bt_CalibTool.IconVisible = true;
			this.bt_CalibTool.Image = null;
			this.bt_CalibTool.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Normal;
			this.bt_CalibTool.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
			this.bt_CalibTool.IsExclusive = false;
			this.bt_CalibTool.Location = new System.Drawing.Point(284, 0);
			this.bt_CalibTool.Margin = new System.Windows.Forms.Padding(0);
			this.bt_CalibTool.Name = "bt_CalibTool";
			this.bt_CalibTool.Size = new System.Drawing.Size(32, 32);
			this.bt_CalibTool.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			this.bt_CalibTool.TabIndex = 16;
			this.bt_CalibTool.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
			this.bt_CalibTool.TagLocation = Abeo.Controls.Roundable.TagLocation.Top;
			this.bt_CalibTool.TagOffset = 5;
			this.bt_CalibTool.TagVisible = false;
			this.bt_CalibTool.TagWidth = 5;
			this.bt_CalibTool.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.bt_CalibTool.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.bt_CalibTool, "Tool calibration");
			this.bt_CalibTool.Click += new System.EventHandler(this.bt_CalibTool_Click);
			// 
			// ckb_ToolNull
			// 
			this.ckb_ToolNull.BackColor = System.Drawing.Color.Transparent;
			this.ckb_ToolNull.Checked = false;
			this.ckb_ToolNull.ColorOFF = System.Drawing.Color.FromArgb(0, 54, 66);
			this.ckb_ToolNull.ColorON = System.Drawing.Color.FromArgb(134, 150, 0);
			this.ckb_ToolNull.ColorSwitch = System.Drawing.Color.FromArgb(239, 231, 212);
			this.ckb_ToolNull.ColorSwitchText = System.Drawing.Color.FromArgb(239, 231, 212);
			this.ckb_ToolNull.Dock = System.Windows.Forms.DockStyle.Right;
			this.ckb_ToolNull.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.ckb_ToolNull.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
			this.ckb_ToolNull.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
			this.ckb_ToolNull.Location = new System.Drawing.Point(519, 0);
			this.ckb_ToolNull.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ckb_ToolNull.Name = "ckb_ToolNull";
			this.ckb_ToolNull.Size = new System.Drawing.Size(171, 32);
			this.ckb_ToolNull.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			this.ckb_ToolNull.SwitchHeight = 16;
			this.ckb_ToolNull.TabIndex = 15;
			this.ckb_ToolNull.Text = "Force Tool NULL";
			this.ckb_ToolNull.CheckedChangedEvent += new Abeo.Controls.FlatCheckBox.CheckedChanagedEventHandler(this.ckb_ToolNull_CheckedChangedEvent);
			// 
			// flatPanel1
			// 
			this.flatPanel1.BackColor = System.Drawing.Color.Transparent;
			this.flatPanel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.flatPanel1.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.flatPanel1.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
			this.flatPanel1.Location = new System.Drawing.Point(264, 0);
			this.flatPanel1.Name = "flatPanel1";
			this.flatPanel1.Size = new System.Drawing.Size(20, 32);
			this.flatPanel1.TabIndex = 14;
			// 
			// bt_STOP
			// 
			this.bt_STOP.BackColor = System.Drawing.Color.Transparent;
			this.bt_STOP.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
			this.bt_STOP.BorderCorners = Abeo.Controls.Roundable.Corners.None;
			this.bt_STOP.BorderRadius = 0;
			this.bt_STOP.BorderThickness = 0;
			this.bt_STOP.Checked = false;
			this.bt_STOP.CheckEnable = false;
			this.bt_STOP.ContentBackColor = System.Drawing.Color.FromArgb(192, 57, 43);
			this.bt_STOP.ContentBackColorChecked = System.Drawing.Color.FromArgb(187, 136, 0);
			this.bt_STOP.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 22, 33);
			this.bt_STOP.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(207, 0, 15);
			this.bt_STOP.ControlToBringToFront = null;
			this.bt_STOP.DebugMode = false;
			this.bt_STOP.Dock = System.Windows.Forms.DockStyle.Right;
			this.bt_STOP.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bt_STOP.ForeColor = System.Drawing.Color.FromArgb(255, 245, 226);
			this.bt_STOP.ForeColorChecked = System.Drawing.Color.FromArgb(0, 33, 44);
			this.bt_STOP.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
			this.bt_STOP.ForeColorMouseOver = System.Drawing.Color.FromArgb(0, 33, 44);
			this.bt_STOP.Icon = ((System.Drawing.Image)(resources.GetObject("bt_STOP.Icon")));
			this.bt_STOP.IconPortion = 0.4F;
			this.bt_STOP.IconSize = 24;
			this.bt_STOP.IconVisible = true;
			this.bt_STOP.Image = null;
			this.bt_STOP.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Normal;
			this.bt_STOP.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
			this.bt_STOP.IsExclusive = false;
			this.bt_STOP.Location = new System.Drawing.Point(690, 0);
			this.bt_STOP.Margin = new System.Windows.Forms.Padding(0);
			this.bt_STOP.Name = "bt_STOP";
			this.bt_STOP.Size = new System.Drawing.Size(125, 32);
			this.bt_STOP.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			this.bt_STOP.TabIndex = 12;
			this.bt_STOP.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
			this.bt_STOP.TagLocation = Abeo.Controls.Roundable.TagLocation.Top;
			this.bt_STOP.TagOffset = 5;
			this.bt_STOP.TagVisible = false;
			this.bt_STOP.TagWidth = 5;
			this.bt_STOP.Text = "STOP";
			this.bt_STOP.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_STOP.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.bt_STOP.Click += new System.EventHandler(this.bt_STOP_Click);
			// 
			// btResetIndex
			// 
			this.btResetIndex.BackColor = System.Drawing.Color.Transparent;
			this.btResetIndex.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
			this.btResetIndex.BorderCorners = Abeo.Controls.Roundable.Corners.None;
			this.btResetIndex.BorderRadius = 0;
			this.btResetIndex.BorderThickness = 0;
			this.btResetIndex.Checked = false;
			this.btResetIndex.CheckEnable = false;
			this.btResetIndex.ContentBackColor = System.Drawing.Color.Transparent;
			this.btResetIndex.ContentBackColorChecked = System.Drawing.Color.FromArgb(187, 136, 0);
			this.btResetIndex.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 22, 33);
			this.btResetIndex.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 77, 88);
			this.btResetIndex.ControlToBringToFront = null;
			this.btResetIndex.DebugMode = false;
			this.btResetIndex.Dock = System.Windows.Forms.DockStyle.Left;
			this.btResetIndex.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.btResetIndex.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
			this.btResetIndex.ForeColorChecked = System.Drawing.Color.FromArgb(0, 33, 44);
			this.btResetIndex.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
			this.btResetIndex.ForeColorMouseOver = System.Drawing.Color.FromArgb(0, 33, 44);
			this.btResetIndex.Icon = ((System.Drawing.Image)(resources.GetObject("btResetIndex.Icon")));
			this.btResetIndex.IconPortion = 1F;
			this.btResetIndex.IconSize = 24;
			this.btResetIndex.IconVisible = true;
			this.btResetIndex.Image = null;
			this.btResetIndex.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Normal;
			this.btResetIndex.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
			this.btResetIndex.IsExclusive = false;
			this.btResetIndex.Location = new System.Drawing.Point(232, 0);
			this.btResetIndex.Margin = new System.Windows.Forms.Padding(0);
			this.btResetIndex.Name = "btResetIndex";
			this.btResetIndex.Size = new System.Drawing.Size(32, 32);
			this.btResetIndex.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			this.btResetIndex.TabIndex = 11;
			this.btResetIndex.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
			this.btResetIndex.TagLocation = Abeo.Controls.Roundable.TagLocation.Top;
			this.btResetIndex.TagOffset = 5;
			this.btResetIndex.TagVisible = false;
			this.btResetIndex.TagWidth = 5;
			this.btResetIndex.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btResetIndex.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.btResetIndex, "Re-ordering");
			this.btResetIndex.Click += new System.EventHandler(this.btResetIndex_Click);
			// 
			// ckbDoubleClickMove
			// 
			this.ckbDoubleClickMove.BackColor = System.Drawing.Color.Transparent;
			this.ckbDoubleClickMove.Checked = false;
			this.ckbDoubleClickMove.ColorOFF = System.Drawing.Color.FromArgb(0, 54, 66);
			this.ckbDoubleClickMove.ColorON = System.Drawing.Color.FromArgb(134, 150, 0);
			this.ckbDoubleClickMove.ColorSwitch = System.Drawing.Color.FromArgb(239, 231, 212);
			this.ckbDoubleClickMove.ColorSwitchText = System.Drawing.Color.FromArgb(239, 231, 212);
			this.ckbDoubleClickMove.Dock = System.Windows.Forms.DockStyle.Right;
			this.ckbDoubleClickMove.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.ckbDoubleClickMove.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
			this.ckbDoubleClickMove.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
			this.ckbDoubleClickMove.Location = new System.Drawing.Point(815, 0);
			this.ckbDoubleClickMove.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ckbDoubleClickMove.Name = "ckbDoubleClickMove";
			this.ckbDoubleClickMove.Size = new System.Drawing.Size(178, 32);
			this.ckbDoubleClickMove.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			this.ckbDoubleClickMove.SwitchHeight = 16;
			this.ckbDoubleClickMove.TabIndex = 10;
			this.ckbDoubleClickMove.Text = "Double click move";
			// 
			// btDown
			// 
			this.btDown.BackColor = System.Drawing.Color.Transparent;
			this.btDown.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
			this.btDown.BorderCorners = Abeo.Controls.Roundable.Corners.None;
			this.btDown.BorderRadius = 0;
			this.btDown.BorderThickness = 0;
			this.btDown.Checked = false;
			this.btDown.CheckEnable = false;
			this.btDown.ContentBackColor = System.Drawing.Color.Transparent;
			this.btDown.ContentBackColorChecked = System.Drawing.Color.FromArgb(187, 136, 0);
			this.btDown.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 22, 33);
			this.btDown.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 77, 88);
			this.btDown.ControlToBringToFront = null;
			this.btDown.DebugMode = false;
			this.btDown.Dock = System.Windows.Forms.DockStyle.Left;
			this.btDown.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.btDown.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
			this.btDown.ForeColorChecked = System.Drawing.Color.FromArgb(0, 33, 44);
			this.btDown.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
			this.btDown.ForeColorMouseOver = System.Drawing.Color.FromArgb(0, 33, 44);
			this.btDown.Icon = ((System.Drawing.Image)(resources.GetObject("btDown.Icon")));
			this.btDown.IconPortion = 1F;
			this.btDown.IconSize = 24;
			this.btDown.IconVisible = true;
			this.btDown.Image = null;
			this.btDown.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Normal;
			this.btDown.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
			this.btDown.IsExclusive = false;
			this.btDown.Location = new System.Drawing.Point(200, 0);
			this.btDown.Margin = new System.Windows.Forms.Padding(0);
			this.btDown.Name = "btDown";
			this.btDown.Size = new System.Drawing.Size(32, 32);
			this.btDown.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			this.btDown.TabIndex = 5;
			this.btDown.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
			this.btDown.TagLocation = Abeo.Controls.Roundable.TagLocation.Top;
			this.btDown.TagOffset = 5;
			this.btDown.TagVisible = false;
			this.btDown.TagWidth = 5;
			this.btDown.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btDown.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.btDown, "Move selected pose down");
			this.btDown.Click += new System.EventHandler(this.btDown_Click);
			// 
			// btUp
			// 
			this.btUp.BackColor = System.Drawing.Color.Transparent;
			this.btUp.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
			this.btUp.BorderCorners = Abeo.Controls.Roundable.Corners.None;
			this.btUp.BorderRadius = 0;
			this.btUp.BorderThickness = 0;
			this.btUp.Checked = false;
			this.btUp.CheckEnable = false;
			this.btUp.ContentBackColor = System.Drawing.Color.Transparent;
			this.btUp.ContentBackColorChecked = System.Drawing.Color.FromArgb(187, 136, 0);
			this.btUp.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 22, 33);
			this.btUp.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 77, 88);
			this.btUp.ControlToBringToFront = null;
			this.btUp.DebugMode = false;
			this.btUp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btUp.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.btUp.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
			this.btUp.ForeColorChecked = System.Drawing.Color.FromArgb(0, 33, 44);
			this.btUp.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
			this.btUp.ForeColorMouseOver = System.Drawing.Color.FromArgb(0, 33, 44);
			this.btUp.Icon = ((System.Drawing.Image)(resources.GetObject("btUp.Icon")));
			this.btUp.IconPortion = 1F;
			this.btUp.IconSize = 24;
			this.btUp.IconVisible = true;
			this.btUp.Image = null;
			this.btUp.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Normal;
			this.btUp.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
			this.btUp.IsExclusive = false;
			this.btUp.Location = new System.Drawing.Point(168, 0);
			this.btUp.Margin = new System.Windows.Forms.Padding(0);
			this.btUp.Name = "btUp";
			this.btUp.Size = new System.Drawing.Size(32, 32);
			this.btUp.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			this.btUp.TabIndex = 4;
			this.btUp.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
			this.btUp.TagLocation = Abeo.Controls.Roundable.TagLocation.Top;
			this.btUp.TagOffset = 5;
			this.btUp.TagVisible = false;
			this.btUp.TagWidth = 5;
			this.btUp.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btUp.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.btUp, "Move selected pose up");
			this.btUp.Click += new System.EventHandler(this.btUp_Click);
			// 
			// btMove
			// 
			this.btMove.BackColor = System.Drawing.Color.Transparent;
			this.btMove.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
			this.btMove.BorderCorners = Abeo.Controls.Roundable.Corners.None;
			this.btMove.BorderRadius = 0;
			this.btMove.BorderThickness = 0;
			this.btMove.Checked = false;
			this.btMove.CheckEnable = false;
			this.btMove.ContentBackColor = System.Drawing.Color.Transparent;
			this.btMove.ContentBackColorChecked = System.Drawing.Color.FromArgb(187, 136, 0);
			this.btMove.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 22, 33);
			this.btMove.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 77, 88);
			this.btMove.ControlToBringToFront = null;
			this.btMove.DebugMode = false;
			this.btMove.Dock = System.Windows.Forms.DockStyle.Right;
			this.btMove.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.btMove.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
			this.btMove.ForeColorChecked = System.Drawing.Color.FromArgb(0, 33, 44);
			this.btMove.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
			this.btMove.ForeColorMouseOver = System.Drawing.Color.FromArgb(0, 33, 44);
			this.btMove.Icon = ((System.Drawing.Image)(resources.GetObject("btMove.Icon")));
			this.btMove.IconPortion = 1F;
			this.btMove.IconSize = 24;
			this.btMove.IconVisible = true;
			this.btMove.Image = null;
			this.btMove.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Normal;
			this.btMove.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
			this.btMove.IsExclusive = false;
			this.btMove.Location = new System.Drawing.Point(993, 0);
			this.btMove.Margin = new System.Windows.Forms.Padding(0);
			this.btMove.Name = "btMove";
			this.btMove.Size = new System.Drawing.Size(32, 32);
			this.btMove.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			this.btMove.TabIndex = 3;
			this.btMove.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
			this.btMove.TagLocation = Abeo.Controls.Roundable.TagLocation.Top;
			this.btMove.TagOffset = 5;
			this.btMove.TagVisible = false;
			this.btMove.TagWidth = 5;
			this.btMove.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btMove.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btMove.Click += new System.EventHandler(this.btMove_Click);
			// 
			// flatPanel5
			// 
			this.flatPanel5.BackColor = System.Drawing.Color.Transparent;
			this.flatPanel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.flatPanel5.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.flatPanel5.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
			this.flatPanel5.Location = new System.Drawing.Point(148, 0);
			this.flatPanel5.Name = "flatPanel5";
			this.flatPanel5.Size = new System.Drawing.Size(20, 32);
			this.flatPanel5.TabIndex = 6;
			// 
			// btClear
			// 
			this.btClear.BackColor = System.Drawing.Color.Transparent;
			this.btClear.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
			this.btClear.BorderCorners = Abeo.Controls.Roundable.Corners.None;
			this.btClear.BorderRadius = 0;
			this.btClear.BorderThickness = 0;
			this.btClear.Checked = false;
			this.btClear.CheckEnable = false;
			this.btClear.ContentBackColor = System.Drawing.Color.Transparent;
			this.btClear.ContentBackColorChecked = System.Drawing.Color.FromArgb(187, 136, 0);
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
		}
	}
}
