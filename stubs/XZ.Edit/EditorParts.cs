// Stand-in for the XZ.Edit code editor (see EditTextBox.cs): the parts that FormEmulator's code
// completion uses.
namespace XZ.Edit.Entity
{
    public enum EWordType
    {
        Font
    }

    /// <summary>
    /// Where a word of a given colour begins and ends in the text.
    /// </summary>
    public class WFontColor
    {
        public int First { get; set; }

        public int Last { get; set; }
    }

    public class WChar
    {
        public char Char { get; set; }
    }
}

namespace XZ.Edit.Entity
{
    /// <summary>
    /// A line of the text as the editor's glyphs: the line's characters, to which text can be
    /// appended.
    /// </summary>
    public partial class LineString
    {
        private readonly System.Text.StringBuilder glyphs = new System.Text.StringBuilder();

        public LineString()
        {
        }

        internal LineString(EditTextBox owner, string line)
        {
            Owner = owner;
            glyphs.Append(line);
        }

        public int Count
        {
            get { return glyphs.Length; }
        }

        public int Height
        {
            get { return Owner == null ? 0 : Owner.Font.Height; }
        }

        public object this[int index]
        {
            get { return index >= 0 && index < glyphs.Length ? new WChar { Char = glyphs[index] } : null; }
        }

        public void Append(string text)
        {
            glyphs.Append(text);
        }

        public override string ToString()
        {
            return glyphs.ToString();
        }
    }

    /// <summary>
    /// A line of the document, as its first and last character in the whole text.
    /// </summary>
    public interface ISequence
    {
        bool HitType(EWordType type);

        int GetCharBeginMovePointer(int first, int last);

        int GetCharEndMovePointer(int first, int last);
    }

    public partial class CompletionData
    {
        public CompletionData()
        {
        }

        /// <summary>
        /// An entry showing displayText that puts replaceString in the text; drawingContent tells
        /// what kind of entry it is.
        /// </summary>
        public CompletionData(string displayText, string replaceString, int imageIndex, int selectIndex, string drawingContent, object tag, string owner)
        {
            Text = displayText;
            NeedReplaceString = replaceString;
            DrawingContent = drawingContent;
        }

        public string DisplayText
        {
            get { return Text; }
            set { Text = value; }
        }

        public string NeedReplaceString { get; set; }

        public string DrawingContent { get; set; }
    }
}

namespace XZ.Edit
{
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using XZ.Edit.Entity;

    public partial class EditTextBox
    {
        public delegate void EnterEventHandler();

        public delegate void FileCloseHandler(string fileName);

        public event MouseEventHandler MouseMove_MouseEventHandler;

        /// <summary>
        /// Enter was pressed.
        /// </summary>
        public event EnterEventHandler EnterEvent;

        /// <summary>
        /// The file shown in the editor was closed, and is to be taken as it is now.
        /// </summary>
        public event FileCloseHandler FileCloseEvent;

        public EditCaret Caret { get; } = new EditCaret();

        public int AnchorBegin { get; set; }

        public int AnchorEnd { get; set; }

        /// <summary>
        /// The caret as an index in the text.
        /// </summary>
        public Point CurrentPosition
        {
            get { return new Point(SelectionStart, 0); }
        }

        public EditDocument Document
        {
            get { return new EditDocument(this); }
        }

        public LineString[] LineSegment
        {
            get { return Text.Split('\n').Select((l, i) => new LineString(this, GetLineStr(i))).ToArray(); }
        }

        public void CloseFile(string fileName)
        {
            FileCloseEvent?.Invoke(fileName);
        }

        /// <summary>
        /// An index in the text as (column, line).
        /// </summary>
        public Point PositionToXY(Point position)
        {
            string before = Text.Substring(0, System.Math.Min(Text.Length, position.X));
            return new Point(before.Length - before.LastIndexOf('\n') - 1, before.Split('\n').Length - 1);
        }

        /// <summary>
        /// Where the character at column of line is drawn, in pixels.
        /// </summary>
        public Point GetpointForGlyph(int column, int line)
        {
            return GetPositionFromCharIndex(System.Math.Min(Text.Length, LineStart(line) + column));
        }

        public void ReplaceStr(string text)
        {
            ReplaceWord(text);
        }

        /// <summary>
        /// Selects the text from AnchorBegin to AnchorEnd.
        /// </summary>
        public void AnchorEndChanged()
        {
            Select(AnchorBegin, System.Math.Max(0, AnchorEnd - AnchorBegin));
        }

        internal int LineStart(int line)
        {
            return Text.Split('\n').Take(line).Sum(l => l.Length + 1);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            MouseMove_MouseEventHandler?.Invoke(this, e);
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (e.KeyCode == Keys.Enter)
            {
                EnterEvent?.Invoke();
            }
        }

        public class EditCaret
        {
            public bool ForceScrollIntoView { get; set; }
        }

        public class EditDocument
        {
            private readonly EditTextBox owner;

            internal EditDocument(EditTextBox owner)
            {
                this.owner = owner;
            }

            public ISequence[] SequenceList
            {
                get { return owner.Text.Split('\n').Select((l, i) => (ISequence)new Sequence(owner, i)).ToArray(); }
            }
        }

        private class Sequence : ISequence
        {
            private readonly EditTextBox owner;
            private readonly int line;

            public Sequence(EditTextBox owner, int line)
            {
                this.owner = owner;
                this.line = line;
            }

            /// <summary>
            /// The editor colours no words: a line hits a word type when it holds a word at all.
            /// </summary>
            public bool HitType(EWordType type)
            {
                return owner.GetLineStr(line).Any(char.IsLetterOrDigit);
            }

            public int GetCharBeginMovePointer(int first, int last)
            {
                return owner.LineStart(line) + first;
            }

            public int GetCharEndMovePointer(int first, int last)
            {
                return owner.LineStart(line) + last;
            }
        }
    }
}

namespace XZ.Edit.Forms
{
    using System.Drawing;
    using System.Windows.Forms;
    using XZ.Edit.Entity;

    public partial class CompletionWindow
    {
        public CompletionData SelectData
        {
            get { return SelectedItem as CompletionData; }
        }

        public ListBox LvwCompletions
        {
            get { return this; }
        }

        /// <summary>
        /// Where the list was opened, as its caller counts it.
        /// </summary>
        public string StrPosition { get; set; }

        public void Close()
        {
            Set_Visible(false);
        }

        /// <summary>
        /// Opens the list at location in control's client coordinates.
        /// </summary>
        public void Show(Control control, Point location)
        {
            StartPosition_ = location;
            Set_Visible(true);
        }
    }
}
