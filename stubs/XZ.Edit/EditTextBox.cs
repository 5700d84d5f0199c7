// Stand-in for the XZ.Edit code editor control, which no registry serves: a multi-line TextBox that
// raises the editor's document-changed and typed-character events. Lines and columns are computed from
// Text itself, since Mono's TextBox line helpers differ from .NET's.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using XZ.Edit.Entity;
using XZ.Edit.Forms;
using XZ.Edit.Interfaces;

namespace XZ.Edit
{
    public partial class EditTextBox : TextBox, IEdit
    {
        /// <summary>
        /// A character was typed: charLocation is the caret after it as (column, line), xyLocation
        /// the character's place in pixels.
        /// </summary>
        public delegate void InsertCharEventHandler(object o, char c, Point charLocation, IEdit edit, Point xyLocation);

        public delegate void DocumentChangedHandler(IEdit edit);

        public event InsertCharEventHandler InsertCharEvent;

        public event DocumentChangedHandler DocumentChangedEventHandler;

        private LineString lineString;
        private char? typed;

        /// <summary>
        /// The completion list that the keys Up, Down, Enter and Escape go to while it shows.
        /// </summary>
        internal CompletionWindow CompletionWindow;

        public EditTextBox()
        {
            Multiline = true;
            AcceptsReturn = true;
            AcceptsTab = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
        }

        public LineString LineString
        {
            get { return lineString; }
            set
            {
                lineString = value;
                lineString.Owner = this;
            }
        }

        public ESelectLineStyle SelectLineStyle { get; set; }

        public Color LineLineTextColor { get; set; }

        public Color LineTextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        public Color RecentModificationsColor { get; set; }

        public Color RecentRecordsColor { get; set; }

        /// <summary>
        /// The lines edited since the text was last set through ChangeText.
        /// </summary>
        public List<int> ModifiedLines { get; } = new List<int>();

        /// <summary>
        /// Replaces the whole text, as opening a document does.
        /// </summary>
        public string ChangeText
        {
            set
            {
                Text = value;
                ModifiedLines.Clear();
            }
        }

        /// <summary>
        /// The caret as (column, line).
        /// </summary>
        public Point CaretPosition
        {
            get
            {
                string before = Text.Substring(0, SelectionStart);
                return new Point(before.Length - before.LastIndexOf('\n') - 1, before.Split('\n').Length - 1);
            }
            set
            {
                string[] lines = Text.Split('\n');
                int index = 0;
                for (int i = 0; i < value.Y && i < lines.Length; i++)
                {
                    index += lines[i].Length + 1;
                }
                SelectionStart = System.Math.Min(Text.Length, index + value.X);
                SelectionLength = 0;
            }
        }

        /// <summary>
        /// The index in its line of the character just before the given caret place, or -1.
        /// </summary>
        public int GetIndex(Point charLocation)
        {
            return charLocation.X > 0 && charLocation.X <= GetLineStr(charLocation.Y).Length ? charLocation.X - 1 : -1;
        }

        public string GetLineStr(int line)
        {
            string[] lines = Text.Split('\n');
            return line >= 0 && line < lines.Length ? lines[line].TrimEnd('\r') : "";
        }

        /// <summary>
        /// Puts the text in place of the word being typed before the caret.
        /// </summary>
        internal void ReplaceWord(string text)
        {
            int start = SelectionStart;
            while (start > 0 && (char.IsLetterOrDigit(Text[start - 1]) || Text[start - 1] == '_'))
            {
                start--;
            }
            Select(start, SelectionStart - start);
            SelectedText = text;
        }

        /// <summary>
        /// The editor takes every key itself, before its form's dialog keys.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            return true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (CompletionWindow != null && CompletionWindow.Visible)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                    case Keys.Down:
                        int index = CompletionWindow.SelectedIndex + (e.KeyCode == Keys.Up ? -1 : 1);
                        if (index >= 0 && index < CompletionWindow.Items.Count)
                        {
                            CompletionWindow.SelectedIndex = index;
                        }
                        e.SuppressKeyPress = true;
                        return;
                    case Keys.Enter:
                    case Keys.Tab:
                        CompletionWindow.Choose();
                        e.SuppressKeyPress = true;
                        return;
                    case Keys.Escape:
                        CompletionWindow.Set_Visible(false);
                        e.SuppressKeyPress = true;
                        return;
                }
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            typed = e.KeyChar == '\b' ? (char?)null : e.KeyChar;
            base.OnKeyPress(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            typed = null;
            base.OnKeyUp(e);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Point caret = CaretPosition;
            if (!ModifiedLines.Contains(caret.Y))
            {
                ModifiedLines.Add(caret.Y);
            }
            DocumentChangedEventHandler?.Invoke(this);
            if (typed != null)
            {
                char c = typed.Value;
                typed = null;
                InsertCharEvent?.Invoke(this, c, caret, this, GetPositionFromCharIndex(System.Math.Max(0, SelectionStart - 1)));
            }
        }
    }
}

namespace XZ.Edit.Core
{
    public class TxtLineString : LineString
    {
    }
}

namespace XZ.Edit.Entity
{
    public enum FileType
    {
        TXT,
    }

    public enum ESelectLineStyle
    {
        NotCut,
    }

    /// <summary>
    /// The editor's line under the caret.
    /// </summary>
    public partial class LineString : ILine
    {
        internal EditTextBox Owner;

        public FileType FileType { get; set; }

        public string Text
        {
            get { return Owner == null ? "" : Owner.GetLineStr(Owner.CaretPosition.Y); }
        }
    }
}

namespace XZ.Edit.Interfaces
{
    public interface IEdit
    {
        int GetIndex(Point charLocation);

        string GetLineStr(int line);
    }

    public interface ILine
    {
        string Text { get; }
    }
}
