/*
 * A palette window in which one of a fixed set of buttons is picked as the current tool: the
 * pointer or a widget type. The constructor creates the child controls, gathers the buttons into
 * mControls in a fixed order, colors, places and labels them, and only then attaches click and
 * hover handlers. At most one button holds the selected color, and SelectedTool reports its
 * position in mControls. The screen and keyboard buttons also have their own click handler, which
 * immediately asks main to add a screen or a keyboard control. A bottom button hides the palette
 * and hands back to main.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using HMI.MyControl;
using HMI.Protocol;

namespace HMI.From
{
    public class FormMenu_Control : Form
    {
        /// <summary>
        /// Owner window that receives the screen and keyboard requests and is asked to show its
        /// panel menu when this form hides itself.
        /// </summary>
        private MainFrom main;
        /// <summary>
        /// Buttons in tool order. A button's index is both its SelectedTool value and, from 1 up,
        /// the ControlType whose name it shows, so inserting or reordering entries shifts both.
        /// </summary>
        private List<MyPicAndTxtControl> mControls;
        /// <summary>
        /// Currently selected button, null until the first click. While it is null, SelectedTool
        /// reads -1 because IndexOf finds nothing.
        /// </summary>
        private MyPicAndTxtControl mSelectControl;
        private Color _mouseEnterBgColor;
        private Color _mouseLeaveBgColor;
        private Color _selectColor;
        private System.ComponentModel.IContainer components;
        private MyPicAndTxtControl btn_Mouse;
        private MyPicAndTxtControl btn_WID_TYPE_AUDIO;
        private MyPicAndTxtControl btn_WID_TYPE_VIDEO;
        private MyPicAndTxtControl btn_WID_TYPE_TEXT;
        private MyPicAndTxtControl btn_WID_TYPE_TEXT_SCROLL;
        private MyPicAndTxtControl btn_WID_TYPE_TEXT_NUM;
        private MyPicAndTxtControl btn_WID_TYPE_TEXT_DEC;
        private MyPicAndTxtControl btn_WID_TYPE_LIST;
        private MyPicAndTxtControl btn_WID_TYPE_PICTURE;
        private MyPicAndTxtControl btn_WID_TYPE_ROLLER;
        private MyLineControl myLineControl3;
        private MyPicAndTxtControl btn_WID_TYPE_TIMER;
        private MyPicAndTxtControl btn_WID_TYPE_BTN;
        private MyPicAndTxtControl btn_WID_TYPE_BTN_Lock;
        private MyPicAndTxtControl btn_WID_TYPE_CHECKBOX;
        private MyPicAndTxtControl btn_WID_TYPE_SWITCH;
        private MyPicAndTxtControl btn_WID_TYPE_VAL;
        private MyPicAndTxtControl btn_WID_TYPE_SLIDER;
        private MyPicAndTxtControl btn_WID_TYPE_BAR;
        private MyPicAndTxtControl btn_WID_TYPE_GAUGE;
        private MyPicAndTxtControl btn_WID_TYPE_CHART;
        private MyPicAndTxtControl btn_WID_TYPE_QRCODE;
        private MyPicAndTxtControl btn_WID_TYPE_TOUCH;
        private MyPicAndTxtControl btn_WID_TYPE_SCREEN;
        private MyPicAndTxtControl btn_WID_KB_NUM;
        private MyPicAndTxtControl btn_WID_KB_FULL;
        private MyPicAndTxtControl btn_WID_KB_USER1;
        private Button button1;
        private MyPicAndTxtControl btn_RTC;
        private MyPicAndTxtControl btn_GIF;
        private MyPicAndTxtControl btn_WID_KB_Eng;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private MyPicAndTxtControl btn_WID_TYPE_CIRCLE_SLIDER;
        private MyPicAndTxtControl btn_WID_TYPE_IMG_NUM;
        private MyPicAndTxtControl btn_Kb_Num2;
        private MyPicAndTxtControl btn_KBNum_Btn;
        private MyPicAndTxtControl btn_KB_Eng2;
        private MyPicAndTxtControl btn_KB_FULL2;

        /// <summary>
        /// The number of the picked tool: 0 is the mouse, the others are widget types.
        /// </summary>
        public int SelectedTool
        {
            get { return mControls.IndexOf(mSelectControl); }
        }

        public FormMenu_Control(MainFrom mainFrom)
        {
            main = mainFrom;
            // InitializeComponent must come first because InitControl reads the button fields, and
            // InitEvent walks the list that InitControl fills.
            InitializeComponent();
            InitControl();
            InitEvent();
        }

        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        private void InitControl()
        {
            mControls = new List<MyPicAndTxtControl>();
            mControls.Add(btn_Mouse);
            mControls.Add(btn_WID_TYPE_AUDIO);
            mControls.Add(btn_WID_TYPE_VIDEO);
            mControls.Add(btn_WID_TYPE_TEXT);
            mControls.Add(btn_WID_TYPE_TEXT_SCROLL);
            mControls.Add(btn_WID_TYPE_TEXT_NUM);
            mControls.Add(btn_WID_TYPE_TEXT_DEC);
            mControls.Add(btn_WID_TYPE_LIST);
            mControls.Add(btn_WID_TYPE_PICTURE);
            mControls.Add(btn_WID_TYPE_ROLLER);
            mControls.Add(btn_WID_TYPE_TIMER);
            mControls.Add(btn_WID_TYPE_BTN);
            mControls.Add(btn_WID_TYPE_BTN_Lock);
            mControls.Add(btn_WID_TYPE_CHECKBOX);
            mControls.Add(btn_WID_TYPE_SWITCH);
            mControls.Add(btn_WID_TYPE_VAL);
            mControls.Add(btn_WID_TYPE_SLIDER);
            mControls.Add(btn_WID_TYPE_BAR);
            mControls.Add(btn_WID_TYPE_GAUGE);
            mControls.Add(btn_WID_TYPE_CIRCLE_SLIDER);
            mControls.Add(btn_WID_TYPE_CHART);
            mControls.Add(btn_WID_TYPE_QRCODE);
            mControls.Add(btn_WID_TYPE_IMG_NUM);
            mControls.Add(btn_Kb_Num2);
            mControls.Add(btn_WID_TYPE_TOUCH);
            mControls.Add(btn_WID_TYPE_SCREEN);
            mControls.Add(btn_WID_KB_Eng);
            mControls.Add(btn_KB_Eng2);
            mControls.Add(btn_WID_KB_NUM);
            mControls.Add(btn_KBNum_Btn);
            mControls.Add(btn_WID_KB_FULL);
            mControls.Add(btn_KB_FULL2);
            mControls.Add(btn_WID_KB_USER1);
            mControls.Add(btn_RTC);
            mControls.Add(btn_GIF);
            mSelectControl = null;
            // Selection and hover share one color, so a hovered button looks selected until the
            // pointer leaves. The IsSelect checks in the mouse handlers keep the selected button
            // from being reset to the idle color.
            _selectColor = Color.FromArgb(219, 152, 71);
            _mouseEnterBgColor = Color.FromArgb(219, 152, 71);
            _mouseLeaveBgColor = Color.FromArgb(31, 32, 34);
            foreach (var control in mControls)
            {
                control.BorderColor = _mouseLeaveBgColor;
                control.BodyColor = _mouseLeaveBgColor;
                // Setting Parent is what puts the buttons on the form, since InitializeComponent
                // adds only button1, the line and the labels to Controls.
                control.Parent = this;
            }
            // The buttons are laid out two to a row below the labels, each named by its tool.
            for (int i = 0; i < mControls.Count; i++)
            {
                // The column comes from i % 2 and the row from i / 2: for i = 5, x = 104 and y =
                // 88, leaving 4 pixels between the 96 by 26 buttons.
                mControls[i].SetBounds(4 + i % 2 * 100, 28 + i / 2 * 30, 96, 26);
                mControls[i].ForeColor = Color.Gainsboro;
                // Index 0 shows the ZenneTro.atk_tool.TOOL_SELECT name; any other index is cast to
                // ControlType and shows that member's name.
                mControls[i].Text = i == 0 ? ZenneTro.atk_tool.TOOL_SELECT.ToString() : ((ControlType)i).ToString();
            }
        }


        private void InitEvent()
        {
            foreach (var con in mControls)
            {
                // These handlers are subscribed after InitializeComponent has wired its own, so on
                // the screen and keyboard buttons OnClick runs after their dedicated handler.
                con.Click += OnClick;
                con.MouseEnter += OnMouseEnter;
                con.MouseLeave += OnMouseLeave;
            }
        }

        private void OnMouseEnter(object o, EventArgs e)
        {
            var mc = o as MyPicAndTxtControl;
            if (mc == null) return;
            if (mc.IsSelect) return;
            mc.BorderColor = _mouseEnterBgColor;
            mc.BodyColor = _mouseEnterBgColor;
        }

        private void OnMouseLeave(object o, EventArgs e)
        {
            var mc = o as MyPicAndTxtControl;
            if (mc == null) return;
            if (mc.IsSelect) return;
            mc.BorderColor = _mouseLeaveBgColor;
            mc.BodyColor = _mouseLeaveBgColor;
        }


        private void OnClick(object o, EventArgs e)
        {
            var mc = o as MyPicAndTxtControl;
            if (mc == null) return;
            // Clicking the button that is already selected changes nothing. Otherwise the old
            // selection is returned to the idle color and unflagged before the new one is colored
            // and stored.
            if (mSelectControl != mc)
            {
                if(mSelectControl != null)
                {
                    mSelectControl.BorderColor = _mouseLeaveBgColor;
                    mSelectControl.BodyColor = _mouseLeaveBgColor;
                    mSelectControl.IsSelect = false;
                }
                mc.BorderColor = _selectColor;
                mc.BodyColor = _selectColor;
                mc.IsSelect = true;
                mSelectControl = mc;
            }
        }

        private void btn_WID_TYPE_SCREEN_OnClick(object o, EventArgs e)
        {
            // Passes 4 to main.addFormScreenPro. OnClick also marks this button as the selected
            // tool.
            main.addFormScreenPro(4);
        }

        /// <summary>
        /// Each keyboard handler adds its ControlType straight into main.GetSelectForm() on click.
        /// In this file, the other widget buttons only get OnClick and the hover handlers.
        /// </summary>
        private void btn_WID_KB_NUM2_OnClick(object o, EventArgs e)
        {
            main.GetSelectForm().AddControl(ControlType.Kb_Num2, true);
        }

        private void btn_WID_KB_NUM_OnClick(object o, EventArgs e)
        {
            main.GetSelectForm().AddControl(ControlType.Kb_Num, true);
        }

        private void btn_WID_TYPE_KB_ENG2(object o, EventArgs e)
        {
            main.GetSelectForm().AddControl(ControlType.Kb_Eng2, true);
        }

        private void btn_WID_TYPE_KB_Full2_OnClick(object o, EventArgs e)
        {
            main.GetSelectForm().AddControl(ControlType.Kb_FULL2, true);
        }

        private void btn_WID_KB_Eng_OnClick(object o, EventArgs e)
        {
            main.GetSelectForm().AddControl(ControlType.Kb_ENG, true);
        }

        private void btn_WID_KB_FULL_OnClick(object o, EventArgs e)
        {
            main.GetSelectForm().AddControl(ControlType.Kb_FULL_NARROW, true);
        }

        private void btn_WID_KB_USER_OnClick(object o, EventArgs e)
        {
            main.GetSelectForm().AddControl(ControlType.Kb_User, true);
        }

        private void FormMenu_Control_Load(object sender, EventArgs e)
        {
            // Clicking btn_Mouse on load selects the mouse tool, so SelectedTool starts at 0
            // instead of -1.
            btn_Mouse.PerformClick();
        }

        public void SelectMouse()
        {
            // Lets other code return the palette to the mouse tool through the same OnClick path,
            // which also restores the previous button's colors.
            btn_Mouse.PerformClick();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Draws a one-pixel light gray rule along the bottom edge at y = Height - 1, the last
            // visible row.
            e.Graphics.DrawLine(new Pen(Color.LightGray), 0, this.Height - 1, this.Width - 1, this.Height - 1);          
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Hides the form rather than closing it, so the form and its selection remain for when
            // it is shown again.
            this.Hide();
            main.show_panel_menu();
        }

        private void FormMenu_Control_SizeChanged(object sender, EventArgs e)
        {
            if (button1 != null)
            {
                var loc = button1.Location;
                // Keeps button1 flush with the bottom edge. For example, on a form 400 high with a
                // 23-high button, the button moves to y = 377 and keeps its X and size.
                button1.SetBounds(loc.X, this.Height - button1.Height, button1.Width, button1.Height);
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Reports every dialog key as handled without calling the base, so Tab and arrow keys
            // never move focus between the buttons.
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every child, then wires the screen and keyboard handlers ahead of the form's
        /// Load and SizeChanged handlers. The labels get only names here, with no text or bounds.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Mouse = new MyPicAndTxtControl();
            this.btn_WID_TYPE_AUDIO = new MyPicAndTxtControl();
            this.btn_WID_TYPE_VIDEO = new MyPicAndTxtControl();
            this.btn_WID_TYPE_TEXT = new MyPicAndTxtControl();
            this.btn_WID_TYPE_TEXT_SCROLL = new MyPicAndTxtControl();
            this.btn_WID_TYPE_TEXT_NUM = new MyPicAndTxtControl();
            this.btn_WID_TYPE_TEXT_DEC = new MyPicAndTxtControl();
            this.btn_WID_TYPE_LIST = new MyPicAndTxtControl();
            this.btn_WID_TYPE_PICTURE = new MyPicAndTxtControl();
            this.btn_WID_TYPE_ROLLER = new MyPicAndTxtControl();
            this.myLineControl3 = new MyLineControl();
            this.btn_WID_TYPE_TIMER = new MyPicAndTxtControl();
            this.btn_WID_TYPE_BTN = new MyPicAndTxtControl();
            this.btn_WID_TYPE_BTN_Lock = new MyPicAndTxtControl();
            this.btn_WID_TYPE_CHECKBOX = new MyPicAndTxtControl();
            this.btn_WID_TYPE_SWITCH = new MyPicAndTxtControl();
            this.btn_WID_TYPE_VAL = new MyPicAndTxtControl();
            this.btn_WID_TYPE_SLIDER = new MyPicAndTxtControl();
            this.btn_WID_TYPE_BAR = new MyPicAndTxtControl();
            this.btn_WID_TYPE_GAUGE = new MyPicAndTxtControl();
            this.btn_WID_TYPE_CHART = new MyPicAndTxtControl();
            this.btn_WID_TYPE_QRCODE = new MyPicAndTxtControl();
            this.btn_WID_TYPE_TOUCH = new MyPicAndTxtControl();
            this.btn_WID_TYPE_SCREEN = new MyPicAndTxtControl();
            this.btn_WID_KB_NUM = new MyPicAndTxtControl();
            this.btn_WID_KB_FULL = new MyPicAndTxtControl();
            this.btn_WID_KB_USER1 = new MyPicAndTxtControl();
            this.button1 = new Button();
            this.btn_RTC = new MyPicAndTxtControl();
            this.btn_GIF = new MyPicAndTxtControl();
            this.btn_WID_KB_Eng = new MyPicAndTxtControl();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.btn_WID_TYPE_CIRCLE_SLIDER = new MyPicAndTxtControl();
            this.btn_WID_TYPE_IMG_NUM = new MyPicAndTxtControl();
            this.btn_Kb_Num2 = new MyPicAndTxtControl();
            this.btn_KBNum_Btn = new MyPicAndTxtControl();
            this.btn_KB_Eng2 = new MyPicAndTxtControl();
            this.btn_KB_FULL2 = new MyPicAndTxtControl();
            this.SuspendLayout();

            this.btn_WID_TYPE_SCREEN.Click += new EventHandler(this.btn_WID_TYPE_SCREEN_OnClick);
            this.btn_Kb_Num2.Click += new EventHandler(this.btn_WID_KB_NUM2_OnClick);
            this.btn_WID_KB_NUM.Click += new EventHandler(this.btn_WID_KB_NUM_OnClick);
            this.btn_KB_Eng2.Click += new EventHandler(this.btn_WID_TYPE_KB_ENG2);
            this.btn_KB_FULL2.Click += new EventHandler(this.btn_WID_TYPE_KB_Full2_OnClick);
            this.btn_WID_KB_Eng.Click += new EventHandler(this.btn_WID_KB_Eng_OnClick);
            this.btn_WID_KB_FULL.Click += new EventHandler(this.btn_WID_KB_FULL_OnClick);
            this.btn_WID_KB_USER1.Click += new EventHandler(this.btn_WID_KB_USER_OnClick);

            this.button1.Name = "button1";
            this.button1.Click += new EventHandler(this.button1_Click);

            this.label1.Name = "label1";
            this.label2.Name = "label2";
            this.label3.Name = "label3";
            this.label4.Name = "label4";
            this.label5.Name = "label5";
            this.label6.Name = "label6";
            this.label7.Name = "label7";
            this.myLineControl3.Name = "myLineControl3";

            this.Controls.Add(this.button1);
            this.Controls.Add(this.myLineControl3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "FormMenu_Control";
            this.Load += new EventHandler(this.FormMenu_Control_Load);
            this.SizeChanged += new EventHandler(this.FormMenu_Control_SizeChanged);
            this.ResumeLayout(false);
        }
    }
}
