/*
 * Styles the pose-list toolbar buttons, wires their click handlers, and lays out the variable and
 * pose fields of the jog panel, which starts hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Abeo.Controls;
using LotusAPI;
using LotusAPI.Controls;
using LotusAPI.Robotics;
using LotusAPI.Utils;
using SharpGL;

namespace RobotController
{
public partial class FormMain : Form
{
    private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(RobotController.FormMain));
            this.btClear.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 22, 33);
            this.btClear.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(231, 76, 60);
            this.btClear.ControlToBringToFront = null;
            this.btClear.DebugMode = false;
            this.btClear.Dock = System.Windows.Forms.DockStyle.Left;
            this.btClear.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.btClear.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btClear.ForeColorChecked = System.Drawing.Color.FromArgb(0, 33, 44);
            this.btClear.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btClear.ForeColorMouseOver = System.Drawing.Color.FromArgb(0, 33, 44);
            this.btClear.Icon = ((System.Drawing.Image)(componentResourceManager.GetObject("btClear.Icon")));
            this.btClear.IconPortion = 1F;
            this.btClear.IconSize = 24;
            this.btClear.IconVisible = true;
            this.btClear.Image = null;
            this.btClear.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Reduce;
            this.btClear.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            this.btClear.IsExclusive = false;
            this.btClear.Location = new System.Drawing.Point(116, 0);
            this.btClear.Margin = new System.Windows.Forms.Padding(0);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(32, 32);
            this.btClear.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btClear.TabIndex = 2;
            this.btClear.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.btClear.TagLocation = Abeo.Controls.Roundable.TagLocation.Left;
            this.btClear.TagOffset = 5;
            this.btClear.TagVisible = false;
            this.btClear.TagWidth = 5;
            this.btClear.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btClear.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btClear, "Clear all poses");
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // btRemove
            // 
            this.btRemove.BackColor = System.Drawing.Color.Transparent;
            this.btRemove.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.btRemove.BorderCorners = Abeo.Controls.Roundable.Corners.None;
            this.btRemove.BorderRadius = 0;
            this.btRemove.BorderThickness = 0;
            this.btRemove.Checked = false;
            this.btRemove.CheckEnable = false;
            this.btRemove.ContentBackColor = System.Drawing.Color.Transparent;
            this.btRemove.ContentBackColorChecked = System.Drawing.Color.FromArgb(187, 136, 0);
            this.btRemove.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 22, 33);
            this.btRemove.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(241, 196, 13);
            this.btRemove.ControlToBringToFront = null;
            this.btRemove.DebugMode = false;
            this.btRemove.Dock = System.Windows.Forms.DockStyle.Left;
            this.btRemove.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.btRemove.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btRemove.ForeColorChecked = System.Drawing.Color.FromArgb(0, 33, 44);
            this.btRemove.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btRemove.ForeColorMouseOver = System.Drawing.Color.FromArgb(0, 33, 44);
            this.btRemove.Icon = ((System.Drawing.Image)(componentResourceManager.GetObject("btRemove.Icon")));
            this.btRemove.IconPortion = 1F;
            this.btRemove.IconSize = 24;
            this.btRemove.IconVisible = true;
            this.btRemove.Image = null;
            this.btRemove.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Reduce;
            this.btRemove.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            this.btRemove.IsExclusive = false;
            this.btRemove.Location = new System.Drawing.Point(84, 0);
            this.btRemove.Margin = new System.Windows.Forms.Padding(0);
            this.btRemove.Name = "btRemove";
            this.btRemove.Size = new System.Drawing.Size(32, 32);
            this.btRemove.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btRemove.TabIndex = 1;
            this.btRemove.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.btRemove.TagLocation = Abeo.Controls.Roundable.TagLocation.Left;
            this.btRemove.TagOffset = 5;
            this.btRemove.TagVisible = false;
            this.btRemove.TagWidth = 5;
            this.btRemove.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btRemove.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btRemove, "Remove selected pose");
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            // 
            // btAdd
            // 
            this.btAdd.BackColor = System.Drawing.Color.Transparent;
            this.btAdd.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.btAdd.BorderCorners = Abeo.Controls.Roundable.Corners.None;
            this.btAdd.BorderRadius = 0;
            this.btAdd.BorderThickness = 0;
            this.btAdd.Checked = false;
            this.btAdd.CheckEnable = false;
            this.btAdd.ContentBackColor = System.Drawing.Color.Transparent;
            this.btAdd.ContentBackColorChecked = System.Drawing.Color.FromArgb(187, 136, 0);
            this.btAdd.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 22, 33);
            this.btAdd.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 77, 88);
            this.btAdd.ControlToBringToFront = null;
            this.btAdd.DebugMode = false;
            this.btAdd.Dock = System.Windows.Forms.DockStyle.Left;
            this.btAdd.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.btAdd.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btAdd.ForeColorChecked = System.Drawing.Color.FromArgb(0, 33, 44);
            this.btAdd.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btAdd.ForeColorMouseOver = System.Drawing.Color.FromArgb(0, 33, 44);
            this.btAdd.Icon = ((System.Drawing.Image)(componentResourceManager.GetObject("btAdd.Icon")));
            this.btAdd.IconPortion = 1F;
            this.btAdd.IconSize = 24;
            this.btAdd.IconVisible = true;
            this.btAdd.Image = null;
            this.btAdd.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Reduce;
            this.btAdd.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            this.btAdd.IsExclusive = false;
            this.btAdd.Location = new System.Drawing.Point(52, 0);
            this.btAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(32, 32);
            this.btAdd.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btAdd.TabIndex = 0;
            this.btAdd.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.btAdd.TagLocation = Abeo.Controls.Roundable.TagLocation.Left;
            this.btAdd.TagOffset = 5;
            this.btAdd.TagVisible = false;
            this.btAdd.TagWidth = 5;
            this.btAdd.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btAdd.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btAdd, "Add current pose to list");
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // flatPanel3
            // 
            this.flatPanel3.BackColor = System.Drawing.Color.Transparent;
            this.flatPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.flatPanel3.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.flatPanel3.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
            this.flatPanel3.Location = new System.Drawing.Point(32, 0);
            this.flatPanel3.Name = "flatPanel3";
            this.flatPanel3.Size = new System.Drawing.Size(20, 32);
            this.flatPanel3.TabIndex = 7;
            // 
            // btCrrPose
            // 
            this.btCrrPose.BackColor = System.Drawing.Color.Transparent;
            this.btCrrPose.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.btCrrPose.BorderCorners = Abeo.Controls.Roundable.Corners.None;
            this.btCrrPose.BorderRadius = 0;
            this.btCrrPose.BorderThickness = 0;
            this.btCrrPose.Checked = false;
            this.btCrrPose.CheckEnable = false;
            this.btCrrPose.ContentBackColor = System.Drawing.Color.Transparent;
            this.btCrrPose.ContentBackColorChecked = System.Drawing.Color.FromArgb(187, 136, 0);
            this.btCrrPose.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 22, 33);
            this.btCrrPose.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 77, 88);
            this.btCrrPose.ControlToBringToFront = null;
            this.btCrrPose.DebugMode = false;
            this.btCrrPose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btCrrPose.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.btCrrPose.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btCrrPose.ForeColorChecked = System.Drawing.Color.FromArgb(0, 33, 44);
            this.btCrrPose.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btCrrPose.ForeColorMouseOver = System.Drawing.Color.FromArgb(0, 33, 44);
            this.btCrrPose.Icon = ((System.Drawing.Image)(componentResourceManager.GetObject("btCrrPose.Icon")));
            this.btCrrPose.IconPortion = 1F;
            this.btCrrPose.IconSize = 24;
            this.btCrrPose.IconVisible = true;
            this.btCrrPose.Image = null;
            this.btCrrPose.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Reduce;
            this.btCrrPose.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            this.btCrrPose.IsExclusive = false;
            this.btCrrPose.Location = new System.Drawing.Point(0, 0);
            this.btCrrPose.Margin = new System.Windows.Forms.Padding(0);
            this.btCrrPose.Name = "btCrrPose";
            this.btCrrPose.Size = new System.Drawing.Size(32, 32);
            this.btCrrPose.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btCrrPose.TabIndex = 8;
            this.btCrrPose.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.btCrrPose.TagLocation = Abeo.Controls.Roundable.TagLocation.Left;
            this.btCrrPose.TagOffset = 5;
            this.btCrrPose.TagVisible = false;
            this.btCrrPose.TagWidth = 5;
            this.btCrrPose.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btCrrPose.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btCrrPose, "Get current pose");
            this.btCrrPose.Click += new System.EventHandler(this.btCrrPose_Click);
            // 
            // panelJOG
            // 
            this.panelJOG.BackColor = System.Drawing.Color.Transparent;
            this.panelJOG.Controls.Add(this.cbbVarType);
            this.panelJOG.Controls.Add(this.btSetPose);
            this.panelJOG.Controls.Add(this.btVarSet);
            this.panelJOG.Controls.Add(this.btGetPose);
            this.panelJOG.Controls.Add(this.btVarGet);
            this.panelJOG.Controls.Add(this.flatLabel4);
            this.panelJOG.Controls.Add(this.flatLabel3);
            this.panelJOG.Controls.Add(this.flatLabel1);
            this.panelJOG.Controls.Add(this.flatLabel2);
            this.panelJOG.Controls.Add(this.tbVarValue);
            this.panelJOG.Controls.Add(this.tbRz);
            this.panelJOG.Controls.Add(this.tbZ);
            this.panelJOG.Controls.Add(this.tbRy);
            this.panelJOG.Controls.Add(this.tbY);
            this.panelJOG.Controls.Add(this.tbRx);
            this.panelJOG.Controls.Add(this.tbX);
            this.panelJOG.Controls.Add(this.tbPoseNumber);
            this.panelJOG.Controls.Add(this.tbVarId);
            this.panelJOG.Controls.Add(this.roundButton24);
            this.panelJOG.Controls.Add(this.roundButton12);
            this.panelJOG.Controls.Add(this.roundButton23);
            this.panelJOG.Controls.Add(this.roundButton8);
            this.panelJOG.Controls.Add(this.roundButton22);
            this.panelJOG.Controls.Add(this.roundButton4);
            this.panelJOG.Controls.Add(this.roundButton21);
            this.panelJOG.Controls.Add(this.roundButton11);
            this.panelJOG.Controls.Add(this.roundButton20);
            this.panelJOG.Controls.Add(this.roundButton7);
            this.panelJOG.Controls.Add(this.roundButton19);
            this.panelJOG.Controls.Add(this.roundButton10);
            this.panelJOG.Controls.Add(this.roundButton18);
            this.panelJOG.Controls.Add(this.roundButton3);
            this.panelJOG.Controls.Add(this.roundButton17);
            this.panelJOG.Controls.Add(this.roundButton9);
            this.panelJOG.Controls.Add(this.roundButton16);
            this.panelJOG.Controls.Add(this.roundButton6);
            this.panelJOG.Controls.Add(this.roundButton15);
            this.panelJOG.Controls.Add(this.roundButton5);
            this.panelJOG.Controls.Add(this.roundButton14);
            this.panelJOG.Controls.Add(this.roundButton13);
            this.panelJOG.Controls.Add(this.roundButton2);
            this.panelJOG.Controls.Add(this.roundButton1);
            this.panelJOG.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelJOG.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.panelJOG.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
            this.panelJOG.Location = new System.Drawing.Point(5, 5);
            this.panelJOG.Name = "panelJOG";
            this.panelJOG.Size = new System.Drawing.Size(280, 587);
            this.panelJOG.TabIndex = 3;
            this.panelJOG.Visible = false;
            this.panelJOG.Paint += new System.Windows.Forms.PaintEventHandler(this.panelJOG_Paint);
            // 
            // cbbVarType
            // 
            this.cbbVarType.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.cbbVarType.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.cbbVarType.ButtonBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.cbbVarType.ButtonForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.cbbVarType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbbVarType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbVarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbVarType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbVarType.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cbbVarType.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.cbbVarType.ItemListBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.cbbVarType.ItemListForeColor = System.Drawing.Color.FromArgb(146, 161, 161);
            this.cbbVarType.ItemListSelectedBackColor = System.Drawing.Color.FromArgb(0, 141, 212);
            this.cbbVarType.ItemListSelectedForeColor = System.Drawing.Color.FromArgb(0, 22, 33);
            this.cbbVarType.Items.AddRange(new object[] {
            "BYTE",
            "INT16",
            "INT32",
            "FLOAT",
            "STRING"});
            this.cbbVarType.Location = new System.Drawing.Point(60, 282);
            this.cbbVarType.Name = "cbbVarType";
            this.cbbVarType.Size = new System.Drawing.Size(120, 30);
            this.cbbVarType.TabIndex = 6;
            // 
            // btSetPose
            // 
            this.btSetPose.BackColor = System.Drawing.Color.Transparent;
            this.btSetPose.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.btSetPose.BorderCorners = ((Abeo.Controls.Roundable.Corners)((((Abeo.Controls.Roundable.Corners.TopLeft | Abeo.Controls.Roundable.Corners.TopRight) 
            | Abeo.Controls.Roundable.Corners.BottomLeft) 
            | Abeo.Controls.Roundable.Corners.BottomRight)));
            this.btSetPose.BorderRadius = 3;
            this.btSetPose.BorderThickness = 0;
            this.btSetPose.Checked = false;
            this.btSetPose.CheckEnable = false;
            this.btSetPose.ContentBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.btSetPose.ContentBackColorChecked = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btSetPose.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 22, 33);
            this.btSetPose.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 66, 77);
            this.btSetPose.ControlToBringToFront = null;
            this.btSetPose.DebugMode = false;
            this.btSetPose.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btSetPose.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btSetPose.ForeColorChecked = System.Drawing.Color.FromArgb(0, 44, 55);
            this.btSetPose.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btSetPose.ForeColorMouseOver = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btSetPose.Icon = null;
            this.btSetPose.IconPortion = 0.3F;
            this.btSetPose.IconSize = 24;
            this.btSetPose.IconVisible = false;
            this.btSetPose.Image = null;
            this.btSetPose.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Reduce;
            this.btSetPose.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            this.btSetPose.IsExclusive = false;
            this.btSetPose.Location = new System.Drawing.Point(165, 375);
            this.btSetPose.Name = "btSetPose";
            this.btSetPose.Size = new System.Drawing.Size(45, 35);
            this.btSetPose.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btSetPose.TabIndex = 5;
            this.btSetPose.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.btSetPose.TagLocation = Abeo.Controls.Roundable.TagLocation.Left;
            this.btSetPose.TagOffset = 5;
            this.btSetPose.TagVisible = false;
            this.btSetPose.TagWidth = 5;
            this.btSetPose.Text = "Set";
            this.btSetPose.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btSetPose.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSetPose.Click += new System.EventHandler(this.btSetPose_Click);
            // 
            // btVarSet
            // 
            this.btVarSet.BackColor = System.Drawing.Color.Transparent;
            this.btVarSet.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.btVarSet.BorderCorners = ((Abeo.Controls.Roundable.Corners)((((Abeo.Controls.Roundable.Corners.TopLeft | Abeo.Controls.Roundable.Corners.TopRight) 
            | Abeo.Controls.Roundable.Corners.BottomLeft) 
            | Abeo.Controls.Roundable.Corners.BottomRight)));
            this.btVarSet.BorderRadius = 3;
            this.btVarSet.BorderThickness = 0;
            this.btVarSet.Checked = false;
            this.btVarSet.CheckEnable = false;
            this.btVarSet.ContentBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.btVarSet.ContentBackColorChecked = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btVarSet.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 22, 33);
            this.btVarSet.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 66, 77);
            this.btVarSet.ControlToBringToFront = null;
            this.btVarSet.DebugMode = false;
            this.btVarSet.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btVarSet.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btVarSet.ForeColorChecked = System.Drawing.Color.FromArgb(0, 44, 55);
            this.btVarSet.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btVarSet.ForeColorMouseOver = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btVarSet.Icon = null;
            this.btVarSet.IconPortion = 0.3F;
            this.btVarSet.IconSize = 24;
            this.btVarSet.IconVisible = false;
            this.btVarSet.Image = null;
            this.btVarSet.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Reduce;
            this.btVarSet.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            this.btVarSet.IsExclusive = false;
            this.btVarSet.Location = new System.Drawing.Point(230, 320);
            this.btVarSet.Name = "btVarSet";
            this.btVarSet.Size = new System.Drawing.Size(45, 35);
            this.btVarSet.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btVarSet.TabIndex = 4;
            this.btVarSet.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.btVarSet.TagLocation = Abeo.Controls.Roundable.TagLocation.Left;
            this.btVarSet.TagOffset = 5;
            this.btVarSet.TagVisible = false;
            this.btVarSet.TagWidth = 5;
            this.btVarSet.Text = "Set";
            this.btVarSet.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btVarSet.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btVarSet.Click += new System.EventHandler(this.btVarSet_Click);
            // 
            // btGetPose
            // 
            this.btGetPose.BackColor = System.Drawing.Color.Transparent;
            this.btGetPose.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.btGetPose.BorderCorners = ((Abeo.Controls.Roundable.Corners)((((Abeo.Controls.Roundable.Corners.TopLeft | Abeo.Controls.Roundable.Corners.TopRight) 
            | Abeo.Controls.Roundable.Corners.BottomLeft) 
            | Abeo.Controls.Roundable.Corners.BottomRight)));
            this.btGetPose.BorderRadius = 3;
            this.btGetPose.BorderThickness = 0;
            this.btGetPose.Checked = false;
            this.btGetPose.CheckEnable = false;
            this.btGetPose.ContentBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.btGetPose.ContentBackColorChecked = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btGetPose.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 22, 33);
            this.btGetPose.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 66, 77);
            this.btGetPose.ControlToBringToFront = null;
            this.btGetPose.DebugMode = false;
            this.btGetPose.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btGetPose.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btGetPose.ForeColorChecked = System.Drawing.Color.FromArgb(0, 44, 55);
            this.btGetPose.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btGetPose.ForeColorMouseOver = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btGetPose.Icon = null;
            this.btGetPose.IconPortion = 0.3F;
            this.btGetPose.IconSize = 24;
            this.btGetPose.IconVisible = false;
            this.btGetPose.Image = null;
            this.btGetPose.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Reduce;
            this.btGetPose.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            this.btGetPose.IsExclusive = false;
            this.btGetPose.Location = new System.Drawing.Point(120, 375);
            this.btGetPose.Name = "btGetPose";
            this.btGetPose.Size = new System.Drawing.Size(45, 35);
            this.btGetPose.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btGetPose.TabIndex = 4;
            this.btGetPose.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.btGetPose.TagLocation = Abeo.Controls.Roundable.TagLocation.Left;
            this.btGetPose.TagOffset = 5;
            this.btGetPose.TagVisible = false;
            this.btGetPose.TagWidth = 5;
            this.btGetPose.Text = "Get";
            this.btGetPose.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btGetPose.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btGetPose.Click += new System.EventHandler(this.btGetPose_Click);
            // 
            // btVarGet
            // 
            this.btVarGet.BackColor = System.Drawing.Color.Transparent;
            this.btVarGet.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.btVarGet.BorderCorners = ((Abeo.Controls.Roundable.Corners)((((Abeo.Controls.Roundable.Corners.TopLeft | Abeo.Controls.Roundable.Corners.TopRight) 
            | Abeo.Controls.Roundable.Corners.BottomLeft) 
            | Abeo.Controls.Roundable.Corners.BottomRight)));
            this.btVarGet.BorderRadius = 3;
            this.btVarGet.BorderThickness = 0;
            this.btVarGet.Checked = false;
            this.btVarGet.CheckEnable = false;
            this.btVarGet.ContentBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.btVarGet.ContentBackColorChecked = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btVarGet.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 22, 33);
            this.btVarGet.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 66, 77);
            this.btVarGet.ControlToBringToFront = null;
            this.btVarGet.DebugMode = false;
            this.btVarGet.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btVarGet.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btVarGet.ForeColorChecked = System.Drawing.Color.FromArgb(0, 44, 55);
            this.btVarGet.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btVarGet.ForeColorMouseOver = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btVarGet.Icon = null;
            this.btVarGet.IconPortion = 0.3F;
            this.btVarGet.IconSize = 24;
            this.btVarGet.IconVisible = false;
            this.btVarGet.Image = null;
            this.btVarGet.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Reduce;
            this.btVarGet.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            this.btVarGet.IsExclusive = false;
            this.btVarGet.Location = new System.Drawing.Point(185, 320);
            this.btVarGet.Name = "btVarGet";
            this.btVarGet.Size = new System.Drawing.Size(45, 35);
            this.btVarGet.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btVarGet.TabIndex = 4;
            this.btVarGet.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.btVarGet.TagLocation = Abeo.Controls.Roundable.TagLocation.Left;
            this.btVarGet.TagOffset = 5;
            this.btVarGet.TagVisible = false;
            this.btVarGet.TagWidth = 5;
            this.btVarGet.Text = "Get";
            this.btVarGet.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btVarGet.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btVarGet.Click += new System.EventHandler(this.btVarGet_Click);
            // 
            // flatLabel4
            // 
            this.flatLabel4.BackColor = System.Drawing.Color.Transparent;
            this.flatLabel4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flatLabel4.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.flatLabel4.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
            this.flatLabel4.Location = new System.Drawing.Point(190, 410);
            this.flatLabel4.Name = "flatLabel4";
            this.flatLabel4.Size = new System.Drawing.Size(42, 21);
            this.flatLabel4.TabIndex = 3;
            this.flatLabel4.Text = "Rxyz";
            this.flatLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flatLabel3
            // 
            this.flatLabel3.BackColor = System.Drawing.Color.Transparent;
            this.flatLabel3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flatLabel3.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.flatLabel3.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
            this.flatLabel3.Location = new System.Drawing.Point(60, 410);
            this.flatLabel3.Name = "flatLabel3";
            this.flatLabel3.Size = new System.Drawing.Size(37, 21);
            this.flatLabel3.TabIndex = 3;
            this.flatLabel3.Text = "XYZ";
            this.flatLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flatLabel1
            // 
            this.flatLabel1.BackColor = System.Drawing.Color.Transparent;
            this.flatLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flatLabel1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.flatLabel1.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
            this.flatLabel1.Location = new System.Drawing.Point(10, 285);
            this.flatLabel1.Name = "flatLabel1";
            this.flatLabel1.Size = new System.Drawing.Size(50, 21);
            this.flatLabel1.TabIndex = 3;
            this.flatLabel1.Text = "DATA";
            this.flatLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flatLabel2
            // 
            this.flatLabel2.BackColor = System.Drawing.Color.Transparent;
            this.flatLabel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flatLabel2.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.flatLabel2.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
            this.flatLabel2.Location = new System.Drawing.Point(5, 380);
            this.flatLabel2.Name = "flatLabel2";
            this.flatLabel2.Size = new System.Drawing.Size(50, 21);
            this.flatLabel2.TabIndex = 3;
            this.flatLabel2.Text = "POSE";
            this.flatLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbVarValue
            // 
            this.tbVarValue.BackColor = System.Drawing.Color.Transparent;
            this.tbVarValue.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.tbVarValue.BorderCorners = ((Abeo.Controls.Roundable.Corners)((((Abeo.Controls.Roundable.Corners.TopLeft | Abeo.Controls.Roundable.Corners.TopRight) 
            | Abeo.Controls.Roundable.Corners.BottomLeft) 
            | Abeo.Controls.Roundable.Corners.BottomRight)));
            this.tbVarValue.BorderRadius = 3;
            this.tbVarValue.BorderThickness = 1;
            this.tbVarValue.ContentBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.tbVarValue.ContentBackColorChecked = System.Drawing.Color.FromArgb(0, 142, 212);
            this.tbVarValue.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 44, 55);
            this.tbVarValue.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 66, 77);
            this.tbVarValue.DebugMode = false;
            this.tbVarValue.EnforceContent = Abeo.Controls.Roundable.RoundTextbox.EnforceType.Numeric;
            this.tbVarValue.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tbVarValue.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.tbVarValue.ForeColorChecked = System.Drawing.Color.FromArgb(0, 44, 55);
            this.tbVarValue.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
            this.tbVarValue.ForeColorMouseOver = System.Drawing.Color.FromArgb(145, 161, 161);
            this.tbVarValue.Icon = null;
            this.tbVarValue.IconPortion = 0.3F;
            this.tbVarValue.IconSize = 24;
            this.tbVarValue.IconVisible = false;
            this.tbVarValue.Image = null;
            this.tbVarValue.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Reduce;
            this.tbVarValue.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            this.tbVarValue.Location = new System.Drawing.Point(60, 320);
            this.tbVarValue.Name = "tbVarValue";
            this.tbVarValue.Padding = new System.Windows.Forms.Padding(6);
            this.tbVarValue.PasswordChar = '\0';
            this.tbVarValue.ReadOnly = false;
            this.tbVarValue.Size = new System.Drawing.Size(120, 34);
            this.tbVarValue.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.tbVarValue.TabIndex = 1;
            this.tbVarValue.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.tbVarValue.TagLocation = Abeo.Controls.Roundable.TagLocation.Left;
            this.tbVarValue.TagOffset = 5;
            this.tbVarValue.TagVisible = false;
            this.tbVarValue.TagWidth = 5;
            this.tbVarValue.Text = "0";
            this.tbVarValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbVarValue.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.tbVarValue.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // tbRz
            // 
            this.tbRz.BackColor = System.Drawing.Color.Transparent;
            this.tbRz.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.tbRz.BorderCorners = ((Abeo.Controls.Roundable.Corners)((((Abeo.Controls.Roundable.Corners.TopLeft | Abeo.Controls.Roundable.Corners.TopRight) 
            | Abeo.Controls.Roundable.Corners.BottomLeft) 
            | Abeo.Controls.Roundable.Corners.BottomRight)));
            this.tbRz.BorderRadius = 3;
            this.tbRz.BorderThickness = 1;
            this.tbRz.ContentBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.tbRz.ContentBackColorChecked = System.Drawing.Color.FromArgb(0, 142, 212);
            this.tbRz.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 44, 55);
            this.tbRz.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 66, 77);
            this.tbRz.DebugMode = false;
            this.tbRz.EnforceContent = Abeo.Controls.Roundable.RoundTextbox.EnforceType.Numeric;
            this.tbRz.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tbRz.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.tbRz.ForeColorChecked = System.Drawing.Color.FromArgb(0, 44, 55);
            this.tbRz.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
            this.tbRz.ForeColorMouseOver = System.Drawing.Color.FromArgb(145, 161, 161);
            this.tbRz.Icon = null;
            this.tbRz.IconPortion = 0.3F;
            this.tbRz.IconSize = 24;
            this.tbRz.IconVisible = false;
            this.tbRz.Image = null;
            this.tbRz.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Reduce;
            this.tbRz.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            this.tbRz.Location = new System.Drawing.Point(145, 500);
            this.tbRz.Name = "tbRz";
            this.tbRz.Padding = new System.Windows.Forms.Padding(6);
            this.tbRz.PasswordChar = '\0';
            this.tbRz.ReadOnly = false;
            this.tbRz.Size = new System.Drawing.Size(130, 34);
            this.tbRz.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.tbRz.TabIndex = 1;
            this.tbRz.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.tbRz.TagLocation = Abeo.Controls.Roundable.TagLocation.Left;
            this.tbRz.TagOffset = 5;
            this.tbRz.TagVisible = false;
            this.tbRz.TagWidth = 5;
            this.tbRz.Text = "0";
            this.tbRz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRz.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.tbRz.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // tbZ
            // 
            this.tbZ.BackColor = System.Drawing.Color.Transparent;
            this.tbZ.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.tbZ.BorderCorners = ((Abeo.Controls.Roundable.Corners)((((Abeo.Controls.Roundable.Corners.TopLeft | Abeo.Controls.Roundable.Corners.TopRight) 
            | Abeo.Controls.Roundable.Corners.BottomLeft) 
            | Abeo.Controls.Roundable.Corners.BottomRight)));
            this.tbZ.BorderRadius = 3;
            this.tbZ.BorderThickness = 1;
            this.tbZ.ContentBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.tbZ.ContentBackColorChecked = System.Drawing.Color.FromArgb(0, 142, 212);
            this.tbZ.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 44, 55);
            this.tbZ.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 66, 77);
            this.tbZ.DebugMode = false;
            this.tbZ.EnforceContent = Abeo.Controls.Roundable.RoundTextbox.EnforceType.Numeric;
            this.tbZ.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tbZ.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.tbZ.ForeColorChecked = System.Drawing.Color.FromArgb(0, 44, 55);
            this.tbZ.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
            this.tbZ.ForeColorMouseOver = System.Drawing.Color.FromArgb(145, 161, 161);
            this.tbZ.Icon = null;
            this.tbZ.IconPortion = 0.3F;
            this.tbZ.IconSize = 24;
            this.tbZ.IconVisible = false;
            this.tbZ.Image = null;
            this.tbZ.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Reduce;
            this.tbZ.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            this.tbZ.Location = new System.Drawing.Point(10, 500);
            this.tbZ.Name = "tbZ";
            this.tbZ.Padding = new System.Windows.Forms.Padding(6);
            this.tbZ.PasswordChar = '\0';
            this.tbZ.ReadOnly = false;
            this.tbZ.Size = new System.Drawing.Size(130, 34);
            this.tbZ.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.tbZ.TabIndex = 1;
            this.tbZ.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.tbZ.TagLocation = Abeo.Controls.Roundable.TagLocation.Left;
            this.tbZ.TagOffset = 5;
            this.tbZ.TagVisible = false;
            this.tbZ.TagWidth = 5;
            this.tbZ.Text = "0";
            this.tbZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbZ.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.tbZ.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // tbRy
            // 
            this.tbRy.BackColor = System.Drawing.Color.Transparent;
            this.tbRy.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.tbRy.BorderCorners = ((Abeo.Controls.Roundable.Corners)((((Abeo.Controls.Roundable.Corners.TopLeft | Abeo.Controls.Roundable.Corners.TopRight) 
            | Abeo.Controls.Roundable.Corners.BottomLeft) 
            | Abeo.Controls.Roundable.Corners.BottomRight)));
            this.tbRy.BorderRadius = 3;
            this.tbRy.BorderThickness = 1;
            this.tbRy.ContentBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.tbRy.ContentBackColorChecked = System.Drawing.Color.FromArgb(0, 142, 212);
            this.tbRy.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 44, 55);
            this.tbRy.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 66, 77);
            this.tbRy.DebugMode = false;
            this.tbRy.EnforceContent = Abeo.Controls.Roundable.RoundTextbox.EnforceType.Numeric;
            this.tbRy.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tbRy.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.tbRy.ForeColorChecked = System.Drawing.Color.FromArgb(0, 44, 55);
            this.tbRy.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
            this.tbRy.ForeColorMouseOver = System.Drawing.Color.FromArgb(145, 161, 161);
            this.tbRy.Icon = null;
            this.tbRy.IconPortion = 0.3F;
            this.tbRy.IconSize = 24;
            this.tbRy.IconVisible = false;
            this.tbRy.Image = null;
            this.tbRy.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Reduce;
            this.tbRy.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            this.tbRy.Location = new System.Drawing.Point(145, 465);
            this.tbRy.Name = "tbRy";
            this.tbRy.Padding = new System.Windows.Forms.Padding(6);
            this.tbRy.PasswordChar = '\0';
            this.tbRy.ReadOnly = false;
            this.tbRy.Size = new System.Drawing.Size(130, 34);
        }
}
}
