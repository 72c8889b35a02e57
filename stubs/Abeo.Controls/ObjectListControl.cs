// Stand-in for Abeo.Controls.Common's object list (outside library): a titled list of objects
// with Add and Remove buttons and a property grid for the selected object.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Abeo.Controls.Common
{
    public class ObjectListControl : UserControl
    {
        public delegate void ItemDoubleClickEventHandler(ObjectListControl sender, object obj);
        public delegate void ItemAddedEventHandler(ObjectListControl sender, object obj);
        public delegate void ItemSelectedEventHandler(ObjectListControl sender, object obj);
        public delegate void ObjectPropertyValueChangedEventHandler(object obj, PropertyValueChangedEventArgs e);

        public event ItemDoubleClickEventHandler ItemDoubleClickEvent;
        public event ItemAddedEventHandler ItemAddedEvent;
        public event ItemSelectedEventHandler ItemSelectedEvent;
        public event ObjectPropertyValueChangedEventHandler ObjectPropertyValueChangedEvent;

        readonly Label _title = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        readonly ListBox _list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        readonly PropertyGrid _grid = new PropertyGrid { Dock = DockStyle.Right, Width = 420, ToolbarVisible = false };
        readonly FlowLayoutPanel _buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
        readonly Button _load = new Button { Text = "Load", AutoSize = true };
        readonly Button _save = new Button { Text = "Save", AutoSize = true };
        Type _elementType;

        public ObjectListControl()
        {
            var add = new Button { Text = "Add", AutoSize = true };
            var remove = new Button { Text = "Remove", AutoSize = true };
            add.Click += (s, e) => AddItem();
            remove.Click += (s, e) => RemoveItem();
            _buttons.Controls.AddRange(new Control[] { add, remove, _load, _save });
            _list.SelectedIndexChanged += (s, e) =>
            {
                _grid.SelectedObject = _list.SelectedItem;
                if (_list.SelectedItem != null) ItemSelectedEvent?.Invoke(this, _list.SelectedItem);
            };
            _list.DoubleClick += (s, e) =>
            {
                if (_list.SelectedItem == null) return;
                if (ObjectEditOnDoubleClick) PropertyVisible = true;
                ItemDoubleClickEvent?.Invoke(this, _list.SelectedItem);
            };
            _grid.PropertyValueChanged += (s, e) =>
            {
                var obj = _grid.SelectedObject;
                ObjectPropertyValueChangedEvent?.Invoke(obj, e);
                var index = _list.Items.IndexOf(obj);
                if (index >= 0) _list.Items[index] = obj;
                _grid.Refresh();
            };
            Controls.AddRange(new Control[] { _list, _grid, _buttons, _title });
        }

        public bool LoadButtonVisible { get => _load.Visible; set => _load.Visible = value; }
        public bool SaveButtonVisible { get => _save.Visible; set => _save.Visible = value; }
        public bool ObjectEditOnDoubleClick { get; set; }
        public Type ObjectType { get; set; }
        public Orientation Orientation { get; set; }
        public string Path { get; set; }
        public bool PropertyVisible { get => _grid.Visible; set => _grid.Visible = value; }
        public int SelectedIndex { get => _list.SelectedIndex; set => _list.SelectedIndex = value; }
        public string Title { get => _title.Text; set => _title.Text = value; }

        public void SetObjectList<T>(List<T> list)
        {
            _elementType = typeof(T);
            _list.Items.Clear();
            _list.Items.AddRange(list.Cast<object>().ToArray());
        }

        public List<T> GetObjectList<T>() => _list.Items.Cast<T>().ToList();

        void AddItem()
        {
            var obj = Activator.CreateInstance(ObjectType ?? _elementType);
            _list.Items.Add(obj);
            ItemAddedEvent?.Invoke(this, obj);
            _list.SelectedItem = obj;
        }

        void RemoveItem()
        {
            if (_list.SelectedIndex < 0) return;
            _list.Items.RemoveAt(_list.SelectedIndex);
            _grid.SelectedObject = _list.SelectedItem;
        }
    }
}
