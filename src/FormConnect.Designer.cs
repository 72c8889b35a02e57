namespace RobotController
{
    partial class FormConnect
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lb_Robots = new Abeo.Controls.Common.ObjectListControl();
            this.panelDialogResultButtons1 = new Abeo.Controls.ZeroCode.PanelDialogResultButtons();
            this.SuspendLayout();
            // 
            // lb_Robots
            // 
            this.lb_Robots.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(33)))), ((int)(((byte)(44)))));
            this.lb_Robots.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Robots.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lb_Robots.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(231)))), ((int)(((byte)(212)))));
            this.lb_Robots.LoadButtonVisible = false;
            this.lb_Robots.Location = new System.Drawing.Point(0, 0);
            this.lb_Robots.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lb_Robots.Name = "lb_Robots";
            this.lb_Robots.ObjectEditOnDoubleClick = false;
            this.lb_Robots.ObjectType = null;
            this.lb_Robots.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.lb_Robots.Path = "";
            this.lb_Robots.PropertyVisible = true;
            this.lb_Robots.SaveButtonVisible = false;
            this.lb_Robots.SelectedIndex = -1;
            this.lb_Robots.Size = new System.Drawing.Size(824, 430);
            this.lb_Robots.TabIndex = 0;
            this.lb_Robots.Title = "Robot list";
            this.lb_Robots.ItemDoubleClickEvent += new Abeo.Controls.Common.ObjectListControl.ItemDoubleClickEventHandler(this.lb_Robots_ItemDoubleClickEvent);
            this.lb_Robots.ItemAddedEvent += new Abeo.Controls.Common.ObjectListControl.ItemAddedEventHandler(this.lb_Robots_ItemAddedEvent);
            this.lb_Robots.ItemSelectedEvent += new Abeo.Controls.Common.ObjectListControl.ItemSelectedEventHandler(this.lb_Robots_ItemSelectedEvent);
            this.lb_Robots.ObjectPropertyValueChangedEvent += new Abeo.Controls.Common.ObjectListControl.ObjectPropertyValueChangedEventHandler(this.lb_Robots_ObjectPropertyValueChangedEvent);
            // 
            // panelDialogResultButtons1
            // 
            this.panelDialogResultButtons1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(22)))), ((int)(((byte)(33)))));
            this.panelDialogResultButtons1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDialogResultButtons1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.panelDialogResultButtons1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(231)))), ((int)(((byte)(212)))));
            this.panelDialogResultButtons1.Location = new System.Drawing.Point(0, 430);
            this.panelDialogResultButtons1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelDialogResultButtons1.Name = "panelDialogResultButtons1";
            this.panelDialogResultButtons1.Size = new System.Drawing.Size(824, 48);
            this.panelDialogResultButtons1.TabIndex = 1;
            this.panelDialogResultButtons1.OKClickedEvent += new Abeo.Controls.ZeroCode.PanelDialogResultButtons.ButtonClickedEventHandler(this.panelDialogResultButtons1_OKClickedEvent);
            // 
            // FormConnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 478);
            this.Controls.Add(this.lb_Robots);
            this.Controls.Add(this.panelDialogResultButtons1);
            this.Name = "FormConnect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormConnect";
            this.ResumeLayout(false);

        }

        #endregion

        private Abeo.Controls.Common.ObjectListControl lb_Robots;
        private Abeo.Controls.ZeroCode.PanelDialogResultButtons panelDialogResultButtons1;
    }
}
