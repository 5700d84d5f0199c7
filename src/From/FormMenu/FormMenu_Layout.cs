/*
 * Provides a borderless pop-up panel of picture-and-text tiles that align, resize, space and
 * restack the elements selected on a design page. A page must be passed to SetPage before any tile
 * has an effect; until then page is null and every click handler does nothing. Most handlers read
 * page.SelectionManager.SelectedControls and write Left, Top, Width or Height straight back onto
 * those elements. They either match a reference element, which is the last entry in that list, or
 * match the selection's own outermost edge. The spacing handlers copy the selection into a list
 * sorted by Left or Top and walk it in order, while the two restacking handlers ask for
 * confirmation and pass out-of-order children to page.LayoutController.
 */
using ZenneTro;
using ZenneTro.ZenneTroPage;
using HMI.Controller;
using ATKUIElement = ZenneTro.ControlBasic;
using HMI.MyControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace HMI.From.FormMenu
{
    /// <summary>
    /// Keeps no layout state of its own beyond the target page; every click recomputes from the
    /// elements' current coordinates, so clicking an align tile a second time changes nothing
    /// further.
    /// </summary>
    public class FormMenu_Layout : Form
    {
        /// <summary>
        /// Target page; null until SetPage is called, and every handler checks it before touching
        /// SelectionManager or Child.
        /// </summary>
        ATKPageUIList page;
        MainFrom main;
        /// <summary>
        /// Stays null because InitializeComponent never assigns it, so Dispose skips it.
        /// </summary>
        private IContainer components = null;
        private PicAndText_MenuControl picAndText_MenuControl15;
        private PicAndText_MenuControl picAndText_MenuControl16;
        private PicAndText_MenuControl picAndText_MenuControl17;
        private PicAndText_MenuControl picAndText_MenuControl14;
        private PicAndText_MenuControl picAndText_MenuControl13;
        private PicAndText_MenuControl picAndText_MenuControl12;
        private PicAndText_MenuControl picAndText_MenuControl11;
        private PicAndText_MenuControl picAndText_MenuControl10;
        private PicAndText_MenuControl picAndText_MenuControl9;
        private PicAndText_MenuControl picAndText_MenuControl8;
        private PicAndText_MenuControl picAndText_MenuControl7;
        private PicAndText_MenuControl picAndText_MenuControl6;
        private PicAndText_MenuControl picAndText_MenuControl5;
        private PicAndText_MenuControl picAndText_MenuControl4;
        private PicAndText_MenuControl picAndText_MenuControl3;
        private PicAndText_MenuControl picAndText_MenuControl2;
        private PicAndText_MenuControl picAndText_MenuControl18;
        private MyLineControl myLineControl3;
        private PicAndText_MenuControl picAndText_MenuControl19;
        private PicAndText_MenuControl picAndText_MenuControl20;
        private PicAndText_MenuControl picAndText_MenuControl21;
        private PicAndText_MenuControl picAndText_MenuControl22;
        private PicAndText_MenuControl picAndText_MenuControl23;
        private PicAndText_MenuControl picAndText_MenuControl24;
        private Label label1;
        private Button button9;
        private Label label2;
        private Label label3;
        private Label label4;

        /// <summary>
        /// Builds all tiles first, then keeps the main form reference; no page is set here, so
        /// tiles stay inert until SetPage.
        /// </summary>
        public FormMenu_Layout(MainFrom main)
        {
            InitializeComponent();
            this.main = main;
        }
        /// <summary>
        /// The getter always returns WordLibControler.GetWindowFont(), so a value given to the
        /// setter reaches the base class but is never what this property reports.
        /// </summary>
        public override Font Font
        {
            get
            {
                return WordLibControler.GetWindowFont();
            }
            set
            {
                base.Font = value;
            }
        }
        /// <summary>
        /// Calling again redirects all later tile clicks to the new page; passing null turns every
        /// handler back into a no-op.
        /// </summary>
        public void SetPage(ATKPageUIList page) {
            this.page = page;
        }
        /// <summary>
        /// The last element in SelectedControls is the anchor; every selected element, the anchor
        /// included, takes its Left, and widths are untouched.
        /// </summary>
        private void btn_AlignLeft_Click(object sender, EventArgs e)
        {
            if (this.page != null&&this.page.SelectionManager.SelectedControls.Count>0) {
                ATKUIElement o = this.page.SelectionManager.SelectedControls[this.page.SelectionManager.SelectedControls.Count - 1];
                foreach (ATKUIElement item in this.page.SelectionManager.SelectedControls)
                {
                    item.Left = o.Left;
                }
            }
        }

        /// <summary>
        /// Centres each element vertically on the anchor using integer halves: anchor Top 40,
        /// Height 30 and item Height 11 give 40 + 15 - 5 = 50.
        /// </summary>
        private void btn_AlignVcen_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                ATKUIElement o = this.page.SelectionManager.SelectedControls[this.page.SelectionManager.SelectedControls.Count - 1];
                foreach (ATKUIElement item in this.page.SelectionManager.SelectedControls)
                {
                    item.Top = o.Top + o.Height / 2 - item.Height / 2;
                }
            }
        }

        /// <summary>
        /// Right edges meet the anchor's right edge: anchor Left 100, Width 50 and item Width 20
        /// give Left 130.
        /// </summary>
        private void btn_AlignRight_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                ATKUIElement o = this.page.SelectionManager.SelectedControls[this.page.SelectionManager.SelectedControls.Count - 1];
                foreach (ATKUIElement item in this.page.SelectionManager.SelectedControls)
                {
                    item.Left = o.Left + o.Width - item.Width;
                }
            }
        }

        /// <summary>
        /// Only Top moves; heights are kept, so the bottom edges may still differ.
        /// </summary>
        private void btn_AlignTop_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                ATKUIElement o = this.page.SelectionManager.SelectedControls[this.page.SelectionManager.SelectedControls.Count - 1];
                foreach (ATKUIElement item in this.page.SelectionManager.SelectedControls)
                {
                    item.Top = o.Top;
                }
            }

        }

        /// <summary>
        /// Horizontal counterpart of the vertical centring: anchor Left 100, Width 50 and item
        /// Width 20 give 100 + 25 - 10 = 115.
        /// </summary>
        private void btn_AlignHcen_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                ATKUIElement o = this.page.SelectionManager.SelectedControls[this.page.SelectionManager.SelectedControls.Count - 1];
                foreach (ATKUIElement item in this.page.SelectionManager.SelectedControls)
                {
                    item.Left = o.Left + o.Width / 2 - item.Width / 2;
                }
            }
        }

        /// <summary>
        /// Bottom edges meet the anchor's Top + Height by moving Top only.
        /// </summary>
        private void btn_AlignBottom_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                ATKUIElement o = this.page.SelectionManager.SelectedControls[this.page.SelectionManager.SelectedControls.Count - 1];
                foreach (ATKUIElement item in this.page.SelectionManager.SelectedControls)
                {
                    item.Top = o.Top + o.Height - item.Height;
                }
            }
        }

        /// <summary>
        /// Position is unchanged, so each element grows or shrinks downward from its top edge.
        /// </summary>
        private void btn_EqualHeight_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                ATKUIElement o = this.page.SelectionManager.SelectedControls[this.page.SelectionManager.SelectedControls.Count - 1];
                foreach (ATKUIElement item in this.page.SelectionManager.SelectedControls)
                {
                    item.Height = o.Height;
                }
            }
        }

        /// <summary>
        /// Position is unchanged, so each element grows or shrinks rightward from its left edge.
        /// </summary>
        private void btn_EqualWidth_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                ATKUIElement o = this.page.SelectionManager.SelectedControls[this.page.SelectionManager.SelectedControls.Count - 1];
                foreach (ATKUIElement item in this.page.SelectionManager.SelectedControls)
                {
                    item.Width = o.Width;
                }
            }
        }

        /// <summary>
        /// Both dimensions come from the anchor; the top-left corner of each element stays where it
        /// was.
        /// </summary>
        private void btn_EqualSize_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                ATKUIElement o = this.page.SelectionManager.SelectedControls[this.page.SelectionManager.SelectedControls.Count - 1];
                foreach (ATKUIElement item in this.page.SelectionManager.SelectedControls)
                {
                    item.Width = o.Width;
                    item.Height = o.Height;
                }
            }
        }

        /// <summary>
        /// Keeps the leftmost element in place and spreads the rest along the x axis so the gaps
        /// between neighbours are equal; the sort works on a copy, so the selection list keeps its
        /// own order.
        /// </summary>
        private void btn_EqualVSpac_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                List<ATKUIElement> vs = new List<ATKUIElement>(this.page.SelectionManager.SelectedControls);
                vs.Sort(delegate (ATKUIElement a, ATKUIElement b)
                {
                    return a.Left.CompareTo(b.Left);
                });
                //计算总间隔
                float all = vs[vs.Count - 1].Left + vs[vs.Count - 1].Width - vs.Sum(a => a.Width);
                // all now holds the free space between the outer edges: Lefts 0, 30, 100 with
                // Widths 10, 10, 20 give 100 + 20 - 40 - 0 = 80, and SpacTo becomes 40.
                all -= vs[0].Left;
                float SpacTo = all / (vs.Count - 1);
                float left = vs[0].Left;
                // Each Left is truncated to int while the running position stays a float, so
                // rounding does not accumulate; the example yields 0, 50, 100. With one element
                // SpacTo is 0/0 (NaN), but the only Left written is the element's own, so nothing
                // moves.
                for (int i = 0; i < vs.Count; i++)
                {
                    vs[i].Left = (int)left;
                    left += vs[i].Width + SpacTo;
                }
            }
        }

        /// <summary>
        /// Same spreading along the y axis, ordered by Top and using Height in place of Width.
        /// </summary>
        private void btn_EqualHSpac_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                List<ATKUIElement> vs = new List<ATKUIElement>(this.page.SelectionManager.SelectedControls);
                vs.Sort(delegate (ATKUIElement a, ATKUIElement b)
                {
                    return a.Top.CompareTo(b.Top);
                });
                //计算总间隔
                float all = vs[vs.Count - 1].Top + vs[vs.Count - 1].Height - vs.Sum(a => a.Height);
                all -= vs[0].Top;
                float SpacTo = all / (vs.Count - 1);
                float top = vs[0].Top;
                for (int i = 0; i < vs.Count; i++)
                {
                    vs[i].Top = (int)top;
                    top += vs[i].Height + SpacTo;
                }
            }
        }

        /// <summary>
        /// Packs the elements, in Left order, into a row that ends at the rightmost one: the
        /// rightmost stays put and each earlier element is moved so its right edge touches the next
        /// one's Left. Example: last at Left 100, previous Width 30 goes to 70, one before it with
        /// Width 20 goes to 50.
        /// </summary>
        private void btn_AddVspac_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                List<ATKUIElement> vs = new List<ATKUIElement>(this.page.SelectionManager.SelectedControls);
                vs.Sort(delegate (ATKUIElement a, ATKUIElement b)
                {
                    return a.Left.CompareTo(b.Left);
                });
                int left = vs[vs.Count - 1].Left;
                // Runs backwards because each placement reads the Left of the element to its
                // right, which must already be final.
                for (int i = vs.Count - 2; i >= 0; i--)
                {
                    vs[i].Left = left - vs[i].Width;
                    left = vs[i].Left;
                }
            }
        }

        /// <summary>
        /// Vertical version: the bottommost element stays put and the others are stacked upward
        /// against it with no gaps.
        /// </summary>
        private void btn_AddHSpac_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                List<ATKUIElement> vs = new List<ATKUIElement>(this.page.SelectionManager.SelectedControls);
                vs.Sort(delegate (ATKUIElement a, ATKUIElement b)
                {
                    return a.Top.CompareTo(b.Top);
                });
                int top = vs[vs.Count - 1].Top;
                for (int i = vs.Count - 2; i >= 0; i--)
                {
                    vs[i].Top = top - vs[i].Height;
                    top = vs[i].Top;
                }
            }
        }


        /// <summary>
        /// Packs in Left order toward the leftmost element, which stays put; each later element
        /// starts at the previous one's right edge. Example: Left 0 Width 30, then the next goes to
        /// 30.
        /// </summary>
        private void btn_LessVSpac_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                List<ATKUIElement> vs = new List<ATKUIElement>(this.page.SelectionManager.SelectedControls);
                vs.Sort(delegate (ATKUIElement a, ATKUIElement b)
                {
                    return a.Left.CompareTo(b.Left);
                });
                // Runs forwards because vs[i - 1] must already be placed before vs[i] is set from
                // it.
                for (int i = 1; i < vs.Count; i++)
                {
                    vs[i].Left = vs[i - 1].Left + vs[i - 1].Width;
                }
            }
        }

        /// <summary>
        /// Vertical version: the topmost element stays put and the others follow directly beneath,
        /// each at the previous Top + Height.
        /// </summary>
        private void btn_LessHSpac_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                List<ATKUIElement> vs = new List<ATKUIElement>(this.page.SelectionManager.SelectedControls);
                vs.Sort(delegate (ATKUIElement a, ATKUIElement b)
                {
                    return a.Top.CompareTo(b.Top);
                });
                for (int i = 1; i < vs.Count; i++)
                {
                    vs[i].Top = vs[i - 1].Top + vs[i - 1].Height;
                }
            }
        }

        /// <summary>
        /// Only a Yes answer to the prompt built from word["label12"] proceeds. Children are then
        /// sorted by ZIndex, and LayoutController.LayoutTop is called for each one whose ZIndex
        /// differs from its position in that order. Example: ZIndex values 0, 1, 3 pass only the
        /// third element (index 2).
        /// </summary>
        private void btn_LayoutTop_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show(WordLibControler.word["label12"],"",MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (this.page != null)
                {
                    ATKUIElement[] vs = page.Child;
                    Array.Sort(vs, delegate (ATKUIElement a, ATKUIElement b)
                    {
                        if (a.ZIndex == b.ZIndex)
                        {
                            return 0;
                        }
                        else
                        {
                            return a.ZIndex.CompareTo(b.ZIndex);
                        }
                    });
                    // Positions come from the sort done before the loop; ZIndex is read again on
                    // each pass, so any value LayoutTop changes is compared against the original
                    // order.
                    for (int i = 0; i < vs.Length; i++)
                    {
                        if (vs[i].ZIndex != i)
                        {
                            page.LayoutController.LayoutTop(vs[i]);
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// Same flow as btn_LayoutTop_Click, but each element that is out of place is passed to
        /// LayoutBottom.
        /// </summary>
        private void btn_LayoutBottom_Click(object sender, EventArgs e)
        {
            // Uses the prompt text from word["label11"]; any answer other than Yes leaves the page
            // untouched.
            if (MessageBox.Show(WordLibControler.word["label11"], "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (this.page != null)
                {
                    ATKUIElement[] vs = page.Child;
                    Array.Sort(vs, delegate (ATKUIElement a, ATKUIElement b)
                    {
                        return a.ZIndex.CompareTo(b.ZIndex);
                    });
                    for (int i = 0; i < vs.Length; i++) {
                        if (vs[i].ZIndex != i)
                        {
                            page.LayoutController.LayoutBottom(vs[i]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws a one-pixel grey rule across the full width at y = 28, between the caption labels
        /// at y = 8 and the first tile row at y = 34; drawing after base.OnPaint keeps it on top of
        /// the background.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(new Pen(Color.FromArgb(196, 196, 196)),0,28,this.Width,28);
        }

        /// <summary>
        /// Aligns tops to the smallest Top in the selection rather than to an anchor; the
        /// int.MaxValue start is always replaced, because the guard ensures at least one element.
        /// </summary>
        private void picAndText_MenuControl19_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                int top = int.MaxValue;
                foreach(ATKUIElement item in this.page.SelectionManager.SelectedControls)
                {
                    if (item.Top < top)
                    {
                        top = item.Top;
                    }
                }
                foreach (ATKUIElement item in this.page.SelectionManager.SelectedControls)
                {
                    item.Top = top;
                }
            }
        }

        /// <summary>
        /// Same anchor-based vertical centring as btn_AlignVcen_Click, using the last selected
        /// element.
        /// </summary>
        private void picAndText_MenuControl20_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                ATKUIElement o = this.page.SelectionManager.SelectedControls[this.page.SelectionManager.SelectedControls.Count - 1];
                foreach (ATKUIElement item in this.page.SelectionManager.SelectedControls)
                {
                    item.Top = o.Top + o.Height / 2 - item.Height / 2;
                }
            }
        }

        /// <summary>
        /// Right edges go to the largest Left + Width in the selection; int.MinValue is always
        /// replaced because the selection is non-empty.
        /// </summary>
        private void picAndText_MenuControl21_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                int right = int.MinValue;
                foreach (ATKUIElement item in this.page.SelectionManager.SelectedControls)
                {
                    if (item.Left + item.Width > right)
                    {
                        right = item.Left + item.Width;
                    }
                }
                foreach (ATKUIElement item in this.page.SelectionManager.SelectedControls)
                {
                    item.Left = right - item.Width;
                }
            }
        }

        /// <summary>
        /// Left edges go to the smallest Left in the selection, so the leftmost element does not
        /// move.
        /// </summary>
        private void picAndText_MenuControl22_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                int left = int.MaxValue;
                foreach (ATKUIElement item in this.page.SelectionManager.SelectedControls)
                {
                    if (item.Left < left)
                    {
                        left = item.Left;
                    }
                }
                foreach (ATKUIElement item in this.page.SelectionManager.SelectedControls)
                {
                    item.Left = left;
                }
            }
        }

        /// <summary>
        /// Same anchor-based horizontal centring as btn_AlignHcen_Click.
        /// </summary>
        private void picAndText_MenuControl23_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                ATKUIElement o = this.page.SelectionManager.SelectedControls[this.page.SelectionManager.SelectedControls.Count - 1];
                foreach (ATKUIElement item in this.page.SelectionManager.SelectedControls)
                {
                    item.Left = o.Left + o.Width / 2 - item.Width / 2;
                }
            }
        }

        /// <summary>
        /// Bottom edges go to the largest Top + Height, moving Top only, so the lowest element
        /// stays put.
        /// </summary>
        private void picAndText_MenuControl24_Click(object sender, EventArgs e)
        {
            if (this.page != null && this.page.SelectionManager.SelectedControls.Count > 0)
            {
                int bottom = int.MinValue;
                foreach (ATKUIElement item in this.page.SelectionManager.SelectedControls)
                {
                    if (item.Top + item.Height > bottom)
                    {
                        bottom = item.Top + item.Height;
                    }
                }
                foreach (ATKUIElement item in this.page.SelectionManager.SelectedControls)
                {
                    item.Top = bottom - item.Height;
                }
            }
        }

        /// <summary>
        /// Captions are looked up when each tile raises Load, so the text reflects whatever
        /// WordLibControler.word holds at that moment.
        /// </summary>
        private void picAndText_MenuControl18_Load(object sender, EventArgs e)
        {
            picAndText_MenuControl18.Text = WordLibControler.word["label13"];
        }

        private void picAndText_MenuControl14_Load(object sender, EventArgs e)
        {
            picAndText_MenuControl14.Text = WordLibControler.word["label1"];
        }

        private void picAndText_MenuControl13_Load(object sender, EventArgs e)
        {
            picAndText_MenuControl13.Text = WordLibControler.word["label2"];
        }

        private void picAndText_MenuControl17_Load(object sender, EventArgs e)
        {
            picAndText_MenuControl17.Text = WordLibControler.word["label3"];
        }

        private void picAndText_MenuControl3_Load(object sender, EventArgs e)
        {
            picAndText_MenuControl3.Text = WordLibControler.word["label12"];
        }

        private void picAndText_MenuControl2_Load(object sender, EventArgs e)
        {
            picAndText_MenuControl2.Text = WordLibControler.word["label11"];
        }

        /// <summary>
        /// Escape hides the form instead of closing it, so the instance and its page remain ready
        /// for the next showing. Returning true for every key marks all dialog keys as handled, so
        /// base handling such as Tab moving focus does not run.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
                this.Visible = false;
            return true;
        }

        /// <summary>
        /// Releases the container when present, then lets the base form dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out 64×56 tiles on a 70-pixel column pitch in four rows at y = 34, 96, 158 and 220,
        /// and wires each tile's Click to one handler above. Row two holds the six anchor-based
        /// aligns. Row one mixes outermost-edge aligns with two anchor-centring tiles.
        /// </summary>
        private void InitializeComponent()
        {
            this.picAndText_MenuControl15 = new PicAndText_MenuControl();
            this.picAndText_MenuControl16 = new PicAndText_MenuControl();
            this.picAndText_MenuControl17 = new PicAndText_MenuControl();
            this.picAndText_MenuControl14 = new PicAndText_MenuControl();
            this.picAndText_MenuControl13 = new PicAndText_MenuControl();
            this.picAndText_MenuControl12 = new PicAndText_MenuControl();
            this.picAndText_MenuControl11 = new PicAndText_MenuControl();
            this.picAndText_MenuControl10 = new PicAndText_MenuControl();
            this.picAndText_MenuControl9 = new PicAndText_MenuControl();
            this.picAndText_MenuControl8 = new PicAndText_MenuControl();
            this.picAndText_MenuControl7 = new PicAndText_MenuControl();
            this.picAndText_MenuControl6 = new PicAndText_MenuControl();
            this.picAndText_MenuControl5 = new PicAndText_MenuControl();
            this.picAndText_MenuControl4 = new PicAndText_MenuControl();
            this.picAndText_MenuControl3 = new PicAndText_MenuControl();
            this.picAndText_MenuControl2 = new PicAndText_MenuControl();
            this.picAndText_MenuControl18 = new PicAndText_MenuControl();
            this.myLineControl3 = new MyLineControl();
            this.picAndText_MenuControl19 = new PicAndText_MenuControl();
            this.picAndText_MenuControl20 = new PicAndText_MenuControl();
            this.picAndText_MenuControl21 = new PicAndText_MenuControl();
            this.picAndText_MenuControl22 = new PicAndText_MenuControl();
            this.picAndText_MenuControl23 = new PicAndText_MenuControl();
            this.picAndText_MenuControl24 = new PicAndText_MenuControl();
            this.label1 = new Label();
            this.button9 = new Button();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0, 12);
            this.label1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(110, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0, 12);
            this.label2.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(214, 8);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0, 12);
            this.label3.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(318, 8);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0, 12);
            this.label4.TabIndex = 3;
            // 
            // picAndText_MenuControl19
            // 
            this.picAndText_MenuControl19.Location = new Point(6, 34);
            this.picAndText_MenuControl19.Name = "picAndText_MenuControl19";
            this.picAndText_MenuControl19.Size = new Size(64, 56);
            this.picAndText_MenuControl19.TabIndex = 4;
            this.picAndText_MenuControl19.Click += new EventHandler(this.picAndText_MenuControl19_Click);
            // 
            // picAndText_MenuControl20
            // 
            this.picAndText_MenuControl20.Location = new Point(76, 34);
            this.picAndText_MenuControl20.Name = "picAndText_MenuControl20";
            this.picAndText_MenuControl20.Size = new Size(64, 56);
            this.picAndText_MenuControl20.TabIndex = 5;
            this.picAndText_MenuControl20.Click += new EventHandler(this.picAndText_MenuControl20_Click);
            // 
            // picAndText_MenuControl21
            // 
            this.picAndText_MenuControl21.Location = new Point(146, 34);
            this.picAndText_MenuControl21.Name = "picAndText_MenuControl21";
            this.picAndText_MenuControl21.Size = new Size(64, 56);
            this.picAndText_MenuControl21.TabIndex = 6;
            this.picAndText_MenuControl21.Click += new EventHandler(this.picAndText_MenuControl21_Click);
            // 
            // picAndText_MenuControl22
            // 
            this.picAndText_MenuControl22.Location = new Point(216, 34);
            this.picAndText_MenuControl22.Name = "picAndText_MenuControl22";
            this.picAndText_MenuControl22.Size = new Size(64, 56);
            this.picAndText_MenuControl22.TabIndex = 7;
            this.picAndText_MenuControl22.Click += new EventHandler(this.picAndText_MenuControl22_Click);
            // 
            // picAndText_MenuControl23
            // 
            this.picAndText_MenuControl23.Location = new Point(286, 34);
            this.picAndText_MenuControl23.Name = "picAndText_MenuControl23";
            this.picAndText_MenuControl23.Size = new Size(64, 56);
            this.picAndText_MenuControl23.TabIndex = 8;
            this.picAndText_MenuControl23.Click += new EventHandler(this.picAndText_MenuControl23_Click);
            // 
            // picAndText_MenuControl24
            // 
            this.picAndText_MenuControl24.Location = new Point(356, 34);
            this.picAndText_MenuControl24.Name = "picAndText_MenuControl24";
            this.picAndText_MenuControl24.Size = new Size(64, 56);
            this.picAndText_MenuControl24.TabIndex = 9;
            this.picAndText_MenuControl24.Click += new EventHandler(this.picAndText_MenuControl24_Click);
            // 
            // picAndText_MenuControl15
            // 
            this.picAndText_MenuControl15.Location = new Point(6, 96);
            this.picAndText_MenuControl15.Name = "picAndText_MenuControl15";
            this.picAndText_MenuControl15.Size = new Size(64, 56);
            this.picAndText_MenuControl15.TabIndex = 10;
            this.picAndText_MenuControl15.Click += new EventHandler(this.btn_AlignLeft_Click);
            // 
            // picAndText_MenuControl16
            // 
            this.picAndText_MenuControl16.Location = new Point(76, 96);
            this.picAndText_MenuControl16.Name = "picAndText_MenuControl16";
            this.picAndText_MenuControl16.Size = new Size(64, 56);
            this.picAndText_MenuControl16.TabIndex = 11;
            this.picAndText_MenuControl16.Click += new EventHandler(this.btn_AlignHcen_Click);
            // 
            // picAndText_MenuControl17
            // 
            this.picAndText_MenuControl17.Location = new Point(146, 96);
            this.picAndText_MenuControl17.Name = "picAndText_MenuControl17";
            this.picAndText_MenuControl17.Size = new Size(64, 56);
            this.picAndText_MenuControl17.TabIndex = 12;
            this.picAndText_MenuControl17.Click += new EventHandler(this.btn_AlignRight_Click);
            this.picAndText_MenuControl17.Load += new EventHandler(this.picAndText_MenuControl17_Load);
            // 
            // picAndText_MenuControl14
            // 
            this.picAndText_MenuControl14.Location = new Point(216, 96);
            this.picAndText_MenuControl14.Name = "picAndText_MenuControl14";
            this.picAndText_MenuControl14.Size = new Size(64, 56);
            this.picAndText_MenuControl14.TabIndex = 13;
            this.picAndText_MenuControl14.Click += new EventHandler(this.btn_AlignTop_Click);
            this.picAndText_MenuControl14.Load += new EventHandler(this.picAndText_MenuControl14_Load);
            // 
            // picAndText_MenuControl13
            // 
            this.picAndText_MenuControl13.Location = new Point(286, 96);
            this.picAndText_MenuControl13.Name = "picAndText_MenuControl13";
            this.picAndText_MenuControl13.Size = new Size(64, 56);
            this.picAndText_MenuControl13.TabIndex = 14;
            this.picAndText_MenuControl13.Click += new EventHandler(this.btn_AlignVcen_Click);
            this.picAndText_MenuControl13.Load += new EventHandler(this.picAndText_MenuControl13_Load);
            // 
            // picAndText_MenuControl12
            // 
            this.picAndText_MenuControl12.Location = new Point(356, 96);
            this.picAndText_MenuControl12.Name = "picAndText_MenuControl12";
            this.picAndText_MenuControl12.Size = new Size(64, 56);
            this.picAndText_MenuControl12.TabIndex = 15;
            this.picAndText_MenuControl12.Click += new EventHandler(this.btn_AlignBottom_Click);
            // 
            // picAndText_MenuControl11
            // 
            this.picAndText_MenuControl11.Location = new Point(6, 158);
            this.picAndText_MenuControl11.Name = "picAndText_MenuControl11";
            this.picAndText_MenuControl11.Size = new Size(64, 56);
            this.picAndText_MenuControl11.TabIndex = 16;
            this.picAndText_MenuControl11.Click += new EventHandler(this.btn_EqualWidth_Click);
            // 
            // picAndText_MenuControl10
            // 
            this.picAndText_MenuControl10.Location = new Point(76, 158);
            this.picAndText_MenuControl10.Name = "picAndText_MenuControl10";
            this.picAndText_MenuControl10.Size = new Size(64, 56);
            this.picAndText_MenuControl10.TabIndex = 17;
            this.picAndText_MenuControl10.Click += new EventHandler(this.btn_EqualHeight_Click);
            // 
            // picAndText_MenuControl9
            // 
            this.picAndText_MenuControl9.Location = new Point(146, 158);
            this.picAndText_MenuControl9.Name = "picAndText_MenuControl9";
            this.picAndText_MenuControl9.Size = new Size(64, 56);
            this.picAndText_MenuControl9.TabIndex = 18;
            this.picAndText_MenuControl9.Click += new EventHandler(this.btn_EqualSize_Click);
            // 
            // picAndText_MenuControl8
            // 
            this.picAndText_MenuControl8.Location = new Point(216, 158);
            this.picAndText_MenuControl8.Name = "picAndText_MenuControl8";
            this.picAndText_MenuControl8.Size = new Size(64, 56);
            this.picAndText_MenuControl8.TabIndex = 19;
            this.picAndText_MenuControl8.Click += new EventHandler(this.btn_EqualHSpac_Click);
            // 
            // picAndText_MenuControl7
            // 
            this.picAndText_MenuControl7.Location = new Point(286, 158);
            this.picAndText_MenuControl7.Name = "picAndText_MenuControl7";
            this.picAndText_MenuControl7.Size = new Size(64, 56);
            this.picAndText_MenuControl7.TabIndex = 20;
            this.picAndText_MenuControl7.Click += new EventHandler(this.btn_AddHSpac_Click);
            // 
            // picAndText_MenuControl6
            // 
            this.picAndText_MenuControl6.Location = new Point(356, 158);
            this.picAndText_MenuControl6.Name = "picAndText_MenuControl6";
            this.picAndText_MenuControl6.Size = new Size(64, 56);
            this.picAndText_MenuControl6.TabIndex = 21;
            this.picAndText_MenuControl6.Click += new EventHandler(this.btn_LessHSpac_Click);
            // 
            // picAndText_MenuControl5
            // 
            this.picAndText_MenuControl5.Location = new Point(6, 220);
            this.picAndText_MenuControl5.Name = "picAndText_MenuControl5";
            this.picAndText_MenuControl5.Size = new Size(64, 56);
            this.picAndText_MenuControl5.TabIndex = 22;
            this.picAndText_MenuControl5.Click += new EventHandler(this.btn_EqualVSpac_Click);
            // 
            // picAndText_MenuControl4
            // 
            this.picAndText_MenuControl4.Location = new Point(76, 220);
            this.picAndText_MenuControl4.Name = "picAndText_MenuControl4";
            this.picAndText_MenuControl4.Size = new Size(64, 56);
            this.picAndText_MenuControl4.TabIndex = 23;
            this.picAndText_MenuControl4.Click += new EventHandler(this.btn_AddVspac_Click);
            // 
            // picAndText_MenuControl3
            // 
            this.picAndText_MenuControl3.Location = new Point(146, 220);
            this.picAndText_MenuControl3.Name = "picAndText_MenuControl3";
            this.picAndText_MenuControl3.Size = new Size(64, 56);
            this.picAndText_MenuControl3.TabIndex = 24;
            this.picAndText_MenuControl3.Click += new EventHandler(this.btn_LayoutTop_Click);
            this.picAndText_MenuControl3.Load += new EventHandler(this.picAndText_MenuControl3_Load);
            // 
            // picAndText_MenuControl2
            // 
            this.picAndText_MenuControl2.Location = new Point(216, 220);
            this.picAndText_MenuControl2.Name = "picAndText_MenuControl2";
            this.picAndText_MenuControl2.Size = new Size(64, 56);
            this.picAndText_MenuControl2.TabIndex = 25;
            this.picAndText_MenuControl2.Click += new EventHandler(this.btn_LayoutBottom_Click);
            this.picAndText_MenuControl2.Load += new EventHandler(this.picAndText_MenuControl2_Load);
            // 
            // picAndText_MenuControl18
            // 
            this.picAndText_MenuControl18.Location = new Point(286, 220);
            this.picAndText_MenuControl18.Name = "picAndText_MenuControl18";
            this.picAndText_MenuControl18.Size = new Size(64, 56);
            this.picAndText_MenuControl18.TabIndex = 26;
            this.picAndText_MenuControl18.Click += new EventHandler(this.btn_LessVSpac_Click);
            this.picAndText_MenuControl18.Load += new EventHandler(this.picAndText_MenuControl18_Load);
            // 
            // button9
            // 
            this.button9.Location = new Point(356, 236);
            this.button9.Name = "button9";
            this.button9.Size = new Size(64, 23);
            this.button9.TabIndex = 27;
            this.button9.UseVisualStyleBackColor = true;
            // 
            // myLineControl3
            // 
            this.myLineControl3.Location = new Point(6, 282);
            this.myLineControl3.Name = "myLineControl3";
            this.myLineControl3.Size = new Size(414, 4);
            this.myLineControl3.TabIndex = 28;
            // 
            // FormMenu_Layout
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(426, 290);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.picAndText_MenuControl19);
            this.Controls.Add(this.picAndText_MenuControl20);
            this.Controls.Add(this.picAndText_MenuControl21);
            this.Controls.Add(this.picAndText_MenuControl22);
            this.Controls.Add(this.picAndText_MenuControl23);
            this.Controls.Add(this.picAndText_MenuControl24);
            this.Controls.Add(this.picAndText_MenuControl15);
            this.Controls.Add(this.picAndText_MenuControl16);
            this.Controls.Add(this.picAndText_MenuControl17);
            this.Controls.Add(this.picAndText_MenuControl14);
            this.Controls.Add(this.picAndText_MenuControl13);
            this.Controls.Add(this.picAndText_MenuControl12);
            this.Controls.Add(this.picAndText_MenuControl11);
            this.Controls.Add(this.picAndText_MenuControl10);
            this.Controls.Add(this.picAndText_MenuControl9);
            this.Controls.Add(this.picAndText_MenuControl8);
            this.Controls.Add(this.picAndText_MenuControl7);
            this.Controls.Add(this.picAndText_MenuControl6);
            this.Controls.Add(this.picAndText_MenuControl5);
            this.Controls.Add(this.picAndText_MenuControl4);
            this.Controls.Add(this.picAndText_MenuControl3);
            this.Controls.Add(this.picAndText_MenuControl2);
            this.Controls.Add(this.picAndText_MenuControl18);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.myLineControl3);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormMenu_Layout";
            this.ShowInTaskbar = false;
            this.Text = "FormMenu_Layout";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
