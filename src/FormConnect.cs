/*
 * Lets the user edit a list of robot entries kept in the registry as CBOR under "RobotList" and
 * pick one to use. The constructor loads the stored list into both Global.Robots and the list
 * control. The add, select and property-change events track the entry being worked on in
 * _selectedInfo, and build a new robot for it when it is added or its Type changes. Confirming, by
 * OK or by double-clicking an item, writes the list back and publishes the chosen entry as
 * SelectedItem and Global.CrrRobotInfo.
 */
using Abeo.Controls.Common;
using Abeo.Controls.ZeroCode;
using LotusAPI;
using LotusAPI.Robotics;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static Abeo.Controls.Common.ObjectListControl;

namespace RobotController
{
    public partial class FormConnect : Form
    {
        public FormConnect()
        {
            InitializeComponent();

            lb_Robots.SaveButtonVisible = false;
            lb_Robots.LoadButtonVisible = false;

            Json j = GetRobotList();
            // Global.Robots and the control are given the same list instance.
            List<Global.RobotInfo> l = JsonUtils.Read<List<Global.RobotInfo>>(j);
            Global.Robots = l;
            lb_Robots.SetObjectList(l);
        }
        private Json GetRobotList()
        {
            Json d = new Json();
            byte[] b = Registry.GetByteArrayValue("RobotList", d.CBOR);
            return Json.FromCBOR(b);
        }
        private Global.RobotInfo _selectedInfo = null;
        public Global.RobotInfo SelectedItem { get; protected set; } = null;

        private void lb_Robots_ItemAddedEvent(ObjectListControl sender, object obj)
        {
            try
            {
                // A newly added entry becomes the current one and gets a robot built from its Type
                // at once. Any failure is logged and shown to the user.
                _selectedInfo = obj as Global.RobotInfo;
                _selectedInfo.Robot = Global.CreateRobot(_selectedInfo.Type);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
                Logger.Trace(ex.StackTrace);
                DialogUtils.ShowErr(ex);
            }
        }

        private void lb_Robots_ObjectPropertyValueChangedEvent(Object obj, PropertyValueChangedEventArgs e)
        {
            try
            {
                // Only a change to the property labelled "Type" rebuilds the robot, and it acts on
                // _selectedInfo, the last added or selected entry, not on obj.
                if (e.ChangedItem.Label == "Type")
                {
                    _selectedInfo.Robot = Global.CreateRobot(_selectedInfo.Type);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
                Logger.Trace(ex.StackTrace);
                DialogUtils.ShowErr(ex);
            }
        }

        private void lb_Robots_ItemSelectedEvent(ObjectListControl sender, object obj)
        {
            try
            {
                _selectedInfo = obj as Global.RobotInfo;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
                Logger.Trace(ex.StackTrace);
            }
        }

        private void panelDialogResultButtons1_OKClickedEvent()
        {
            try
            {
                // Reads the list back from the control before saving, so the stored list and
                // Global.Robots match what the dialog shows.
                Global.Robots = lb_Robots.GetObjectList<Global.RobotInfo>();
                // Stays null if no item was added or selected while the dialog was open.
                SelectedItem = _selectedInfo;
                Json j = JsonUtils.ToJson(Global.Robots);
                Registry.SetValue("RobotList", j.CBOR);
                Global.CrrRobotInfo = SelectedItem;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
                Logger.Trace(ex.StackTrace);
                DialogUtils.ShowErr(ex);
            }
        }

        private void lb_Robots_ItemDoubleClickEvent(ObjectListControl sender, object obj)
        {
            // Reuses the OK handler, then sets DialogResult. The result is OK even if saving
            // failed, because the handler catches its own errors.
            panelDialogResultButtons1_OKClickedEvent();
            DialogResult = DialogResult.OK;
        }
    }
}
