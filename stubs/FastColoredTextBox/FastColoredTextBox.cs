// Stand-in for FastColoredTextBox (outside library): a rich text box whose TextChanged hands a
// range over the changed text; SetStyle colours the regex matches that carry no style yet.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public abstract class Style
    {
        internal abstract void Apply(RichTextBox box, int start, int length);
    }

    public class TextStyle : Style
    {
        public TextStyle(Brush foreBrush, Brush backgroundBrush, FontStyle fontStyle)
        {
            ForeBrush = foreBrush;
            BackgroundBrush = backgroundBrush;
            FontStyle = fontStyle;
        }

        public Brush ForeBrush { get; }
        public Brush BackgroundBrush { get; }
        public FontStyle FontStyle { get; }

        internal override void Apply(RichTextBox box, int start, int length)
        {
            box.Select(start, length);
            if (ForeBrush is SolidBrush fore) box.SelectionColor = fore.Color;
            if (BackgroundBrush is SolidBrush back) box.SelectionBackColor = back.Color;
            box.SelectionFont = new Font(box.Font, FontStyle);
        }
    }

    [Serializable]
    public class ServiceColors
    {
    }

    /// <summary>A span of the text box's text.</summary>
    public class Range
    {
        readonly FastColoredTextBox _box;

        internal Range(FastColoredTextBox box, int start, int length)
        {
            _box = box;
            Start = start;
            Length = length;
        }

        public int Start { get; }
        public int Length { get; }
        public string Text => _box.Text.Substring(Start, Length);

        public void ClearStyle(params Style[] styles)
        {
            for (int i = Start; i < Start + Length; i++)
                if (styles.Contains(_box.Styles[i])) _box.Styles[i] = null;
        }

        public void SetStyle(Style style, string regexPattern) => SetStyle(style, regexPattern, RegexOptions.None);

        public void SetStyle(Style style, string regexPattern, RegexOptions options)
        {
            foreach (Match m in Regex.Matches(Text, regexPattern, options))
            {
                int from = Start + m.Index, to = from + m.Length;
                for (int i = from; i < to; i++)
                {
                    if (_box.Styles[i] != null) continue;
                    int end = i;
                    while (end < to && _box.Styles[end] == null) _box.Styles[end++] = style;
                    _box.PaintStyle(style, i, end - i);
                    i = end;
                }
            }
        }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Range changedRange) { ChangedRange = changedRange; }

        public Range ChangedRange { get; }
    }

    public class FastColoredTextBox : RichTextBox, ISupportInitialize
    {
        bool _painting;

        /// <summary>The style of each character, null where none is set.</summary>
        internal Style[] Styles = new Style[0];

        public FastColoredTextBox()
        {
            WordWrap = false;
            AcceptsTab = true;
        }

        public char[] AutoCompleteBracketsList { get; set; }
        public string AutoIndentCharsPatterns { get; set; }
        public Size AutoScrollMinSize { get; set; }
        public Brush BackBrush { get; set; }
        public int CharHeight { get; set; }
        public int CharWidth { get; set; }
        public int DefaultMarkerSize { get; set; }
        public Color DisabledColor { get; set; }
        public bool IsReplaceMode { get; set; }
        public Padding Paddings { get; set; }
        public new Color SelectionColor { get; set; }
        public ServiceColors ServiceColors { get; set; }
        public int Zoom { get => (int)(ZoomFactor * 100); set => ZoomFactor = value / 100f; }

        public new event EventHandler<TextChangedEventArgs> TextChanged;

        public void BeginInit() { }
        public void EndInit() { }

        internal void PaintStyle(Style style, int start, int length) => style.Apply(this, start, length);

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (_painting) return;
            _painting = true;
            try
            {
                int selection = SelectionStart;
                Styles = new Style[TextLength];
                SelectAll();
                base.SelectionColor = ForeColor;
                SelectionBackColor = BackColor;
                SelectionFont = Font;
                TextChanged?.Invoke(this, new TextChangedEventArgs(new Range(this, 0, TextLength)));
                Select(selection, 0);
            }
            finally { _painting = false; }
        }
    }
}
