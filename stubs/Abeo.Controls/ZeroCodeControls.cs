// Stand-in for Abeo.Controls.ZeroCode (outside library): the borderless window's title bar
// (drags the window), its minimise / maximise / close buttons, the status bar with its keyed
// status items, and the OK / Cancel button panel of dialogs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LotusAPI;

namespace Abeo.Controls.ZeroCode
{
    /// <summary>A panel that can draw moving diagonal stripes behind its content.</summary>
    public class StripePanel : Panel
    {
        readonly Timer _timer = new Timer();
        int _offset;

        public StripePanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            _timer.Tick += (s, e) => { _offset = (_offset + 1) % (2 * Math.Max(1, StripeWidth)); Invalidate(); };
        }

        public int FixedHeight { get; set; }
        public bool ShowRunningGirl { get; set; }
        public Color StripeBackColor { get; set; }
        public Color StripeForeColor { get; set; }
        public int StripeInterval { get => _timer.Interval; set => _timer.Interval = Math.Max(1, value); }
        public int StripeWidth { get; set; } = 8;

        public bool StripeMotionEnable
        {
            get => _timer.Enabled;
            set { _timer.Enabled = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (!StripeMotionEnable) return;
            using (var back = new SolidBrush(StripeBackColor))
            using (var pen = new Pen(StripeForeColor, StripeWidth))
            {
                e.Graphics.FillRectangle(back, ClientRectangle);
                for (int x = -Height + _offset; x < Width; x += 2 * StripeWidth)
                    e.Graphics.DrawLine(pen, x, Height, x + Height, 0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }
    }

    public class FlatTitlePanel : StripePanel
    {
        Point _grab;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _grab = e.Location;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            var form = FindForm();
            if (e.Button == MouseButtons.Left && form != null && form.WindowState == FormWindowState.Normal)
                form.Location = new Point(form.Left + e.X - _grab.X, form.Top + e.Y - _grab.Y);
            base.OnMouseMove(e);
        }
    }

    public class FlatCloseButton : Button
    {
        public enum CloseConfirmTypeEnum { Never, Always }

        public CloseConfirmTypeEnum CloseConfirmType { get; set; }

        public FlatCloseButton() { Text = "✕"; FlatStyle = FlatStyle.Flat; FlatAppearance.BorderSize = 0; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (CloseConfirmType == CloseConfirmTypeEnum.Never || DialogUtils.AskForConfirmation("Do you want to close?"))
                FindForm()?.Close();
        }
    }

    public class FlatFormButtonsHorizontal : Panel
    {
        readonly FlatCloseButton _close = new FlatCloseButton { Dock = DockStyle.Right, Width = 40 };

        public FlatFormButtonsHorizontal()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            var max = new Button { Text = "□", Dock = DockStyle.Right, Width = 40, FlatStyle = FlatStyle.Flat };
            var min = new Button { Text = "_", Dock = DockStyle.Right, Width = 40, FlatStyle = FlatStyle.Flat };
            max.FlatAppearance.BorderSize = min.FlatAppearance.BorderSize = 0;
            max.Click += (s, e) => Maximize();
            min.Click += (s, e) => FindForm().WindowState = FormWindowState.Minimized;
            Controls.AddRange(new Control[] { min, max, _close });
        }

        public FlatCloseButton.CloseConfirmTypeEnum CloseConfirmType
        {
            get => _close.CloseConfirmType;
            set => _close.CloseConfirmType = value;
        }

        void Maximize()
        {
            var form = FindForm();
            form.WindowState = form.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }
    }

    /// <summary>Status items, one "key|label" per line of Items; SetText shows text in the item of a key.</summary>
    public class StatusItemPanel : FlowLayoutPanel
    {
        public enum StyleEnum { Normal, Compact }

        readonly Dictionary<string, Label> _labels = new Dictionary<string, Label>();
        string _items = "";

        public Color BackColorOFF { get; set; }
        public Color BackColorON { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColorOFF { get; set; }
        public Color ForeColorON { get; set; }
        public int ItemWidth { get; set; }
        public bool ShowBorder { get; set; }
        public StyleEnum Style { get; set; }

        public string Items
        {
            get => _items;
            set
            {
                _items = value ?? "";
                Controls.Clear();
                _labels.Clear();
                foreach (var line in _items.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var parts = line.Split('|');
                    var label = new Label { Text = parts.Last(), AutoSize = true, Margin = new Padding(4, 2, 4, 0) };
                    _labels[parts[0]] = label;
                    Controls.Add(label);
                }
            }
        }

        public void SetText(string key, string text)
        {
            if (!_labels.TryGetValue(key, out var label)) throw new ArgumentException("No status item " + key);
            label.Text = text;
            label.BackColor = BackColorON;
            label.ForeColor = ForeColorON;
        }
    }

    public class FlatStatusBar : StripePanel
    {
        public FlatStatusBar()
        {
            StatusItems.Dock = DockStyle.Fill;
            Controls.Add(StatusItems);
        }

        public StatusItemPanel StatusItems { get; } = new StatusItemPanel();

        public Color ClockColor { get; set; }
        public Color FreeColor { get; set; }
        public Color HighUseColor { get; set; }
        public Color LowUseColor { get; set; }
        public Color MediumUseColor { get; set; }
        public Font FontResourceMonitor { get; set; }
        public Font FontRTC { get; set; }
        public Font FontStatus { get; set; }
        public Font FontVersion { get; set; }
        public int RTCWidth { get; set; }

        public void SetStatusText(string key, string text) => StatusItems.SetText(key, text);
    }

    /// <summary>OK raises OKClickedEvent, then closes the form with OK; Cancel closes it with Cancel.</summary>
    public class PanelDialogResultButtons : Panel
    {
        public delegate void ButtonClickedEventHandler();

        public event ButtonClickedEventHandler OKClickedEvent;

        public PanelDialogResultButtons()
        {
            var ok = new Button { Text = "OK", Dock = DockStyle.Right, Width = 120, FlatStyle = FlatStyle.Flat };
            var cancel = new Button { Text = "Cancel", Dock = DockStyle.Right, Width = 120, FlatStyle = FlatStyle.Flat };
            ok.Click += (s, e) =>
            {
                OKClickedEvent?.Invoke();
                FindForm().DialogResult = DialogResult.OK;
            };
            cancel.Click += (s, e) => FindForm().DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { cancel, ok });
        }
    }
}
