// Stand-in for the XZ.Edit completion list: a list box laid over the editor's window, below the
// typed character, so that typing stays in the editor. It lists the items whose text starts with the
// word typed after the last dot, and hides while none does; double-click, Enter or Tab puts the chosen
// text in place of that word.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XZ.Edit.Entity;
using XZ.Edit.Interfaces;

namespace XZ.Edit.Forms
{
    public partial class CompletionWindow : ListBox
    {
        private readonly EditTextBox owner;
        private List<CompletionData> data = new List<CompletionData>();
        private string filter = "";

        public CompletionWindow(EditTextBox owner, IEdit edit, bool flag)
        {
            this.owner = owner;
            owner.CompletionWindow = this;
            Visible = false;
            IntegralHeight = false;
            Size = new Size(200, 160);
            MouseDoubleClick += (s, e) => Choose();
        }

        public bool MouseFlag { get; set; }

        /// <summary>
        /// Where the list opens, in the editor's client coordinates.
        /// </summary>
        public Point StartPosition_ { get; set; }

        public bool Visible_CompletionWindow
        {
            set { Set_Visible(value); }
        }

        public List<CompletionData> CompletionData
        {
            set
            {
                data = value ?? new List<CompletionData>();
                Fill();
            }
        }

        /// <summary>
        /// The text typed so far; the part after its last dot filters the list.
        /// </summary>
        public string FilterString
        {
            set
            {
                filter = value ?? "";
                Fill();
            }
        }

        public void Set_Visible(bool visible)
        {
            Control top = owner.TopLevelControl;
            if (visible && top != null)
            {
                if (Parent != top)
                {
                    top.Controls.Add(this);
                }
                Location = top.PointToClient(owner.PointToScreen(StartPosition_));
                BringToFront();
            }
            else if (!visible)
            {
                filter = "";
            }
            Visible = visible && top != null && Items.Count > 0;
        }

        public void cw_Activate()
        {
            if (Items.Count > 0)
            {
                SelectedIndex = 0;
            }
        }

        public void cw_Focus()
        {
            owner.Focus();
        }

        public void Choose()
        {
            CompletionData chosen = SelectedItem as CompletionData;
            Set_Visible(false);
            if (chosen != null)
            {
                owner.ReplaceWord(chosen.Text);
            }
            owner.Focus();
        }

        private void Fill()
        {
            string word = filter.Substring(filter.LastIndexOf('.') + 1);
            Items.Clear();
            Items.AddRange(data.Where(d => d.Text.StartsWith(word, StringComparison.OrdinalIgnoreCase)).ToArray());
            cw_Activate();
            if (Items.Count == 0)
            {
                Visible = false;
            }
        }
    }
}

namespace XZ.Edit.Entity
{
    /// <summary>
    /// One entry of the completion list.
    /// </summary>
    public partial class CompletionData
    {
        public string Text { get; set; }

        /// <summary>
        /// An entry showing text; the value, sub-entries and help file play no part in this list.
        /// </summary>
        public static CompletionData Set(string text, string value, List<CompletionData> children, string helpFilePath)
        {
            return new CompletionData { Text = text };
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
