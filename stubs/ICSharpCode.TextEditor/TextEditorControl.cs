// Stand-in for ICSharpCode.TextEditor (outside library): a multi-line text editor that keeps
// the name of its highlighting mode.
using System.Windows.Forms;

namespace ICSharpCode.TextEditor
{
    public class TextEditorControl : TextBox
    {
        public TextEditorControl()
        {
            Multiline = true;
            AcceptsTab = true;
            AcceptsReturn = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
        }

        public bool IsReadOnly { get => ReadOnly; set => ReadOnly = value; }
        public bool ShowSpaces { get; set; }
        public bool ShowVRuler { get; set; }

        /// <summary>The name of the highlighting mode set last.</summary>
        public string HighlightingName { get; private set; }

        public void SetHighlighting(string name) => HighlightingName = name;
    }
}
