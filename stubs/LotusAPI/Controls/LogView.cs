// Stand-in for LotusAPI.Controls' log view (outside library): a read-only rich text box that
// shows each message in its level's colour; LogViewLogger feeds it on the UI thread.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LotusAPI.Controls
{
    public enum LogDateTimeFormat { None, Second, MilliSecond }

    public class LogView : RichTextBox
    {
        public Color ColorDateTime { get; set; } = Color.Gray;
        public Color ColorDebug { get; set; } = Color.Gray;
        public Color ColorError { get; set; } = Color.Red;
        public Color ColorFatal { get; set; } = Color.Magenta;
        public Color ColorInfo { get; set; } = Color.DeepSkyBlue;
        public Color ColorNormal { get; set; } = Color.White;
        public Color ColorSuccess { get; set; } = Color.Green;
        public Color ColorTrace { get; set; } = Color.Gray;
        public Color ColorWarning { get; set; } = Color.Orange;
        public LogDateTimeFormat DateTimeFormat { get; set; } = LogDateTimeFormat.MilliSecond;
        public int LineBuffer { get; set; } = 1000;
        public bool ShowDateTime { get; set; } = true;
        public int UpdateInterval { get; set; } = 100;

        Color ColorOf(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.Trace: return ColorTrace;
                case LogLevel.Debug: return ColorDebug;
                case LogLevel.Info: return ColorInfo;
                case LogLevel.Success: return ColorSuccess;
                case LogLevel.Warning: return ColorWarning;
                case LogLevel.Error: return ColorError;
                case LogLevel.Fatal: return ColorFatal;
                default: return ColorNormal;
            }
        }

        void Append(string text, Color color)
        {
            SelectionStart = TextLength;
            SelectionLength = 0;
            SelectionColor = color;
            AppendText(text);
        }

        public void Append(LogLevel level, DateTime time, string message)
        {
            if (ShowDateTime && DateTimeFormat != LogDateTimeFormat.None)
                Append(time.ToString(DateTimeFormat == LogDateTimeFormat.MilliSecond ? "HH:mm:ss.fff " : "HH:mm:ss "), ColorDateTime);
            Append(message + "\n", ColorOf(level));
            if (Lines.Length > LineBuffer)
            {
                ReadOnly = false;
                Select(0, GetFirstCharIndexFromLine(Lines.Length - LineBuffer));
                SelectedText = "";
                ReadOnly = true;
            }
            SelectionStart = TextLength;
            ScrollToCaret();
        }
    }

    /// <summary>A logger sink that appends each message to a LogView on its UI thread.</summary>
    public class LogViewLogger : ILogger
    {
        readonly LogView _view;

        public LogViewLogger(LogView view) { _view = view; }

        public void Write(LogLevel level, DateTime time, string message)
        {
            if (_view.IsDisposed) return;
            if (_view.InvokeRequired) _view.BeginInvoke(new Action(() => Write(level, time, message)));
            else _view.Append(level, time, message);
        }
    }
}
