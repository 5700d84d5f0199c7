/*
 * Shows one hardware model as a card with its name, description and a drop-down of hardware
 * versions. Hovering the card or any of its three labels tints the labels and shows the drop-down.
 * Leaving restores the theme panel color, and clicking sets a lighter gray. ShowDev fills the card
 * and stores the model in hWInfoModel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HMI.MyTool.ThemeLib;

namespace HMI.MyControl.DevModelControl
{
    public partial class DevModelControl : UserControl
    {
        /// <summary>
        /// Holds the model last passed to ShowDev. It is null until then, or after ShowDev(null).
        /// </summary>
        public HMI.From.FormSub.Emulator.HWInfoModel hWInfoModel;
        public DevModelControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With a null model, both labels get null text, the version list is emptied and nothing is
        /// selected.
        /// </summary>
        public void ShowDev(HMI.From.FormSub.Emulator.HWInfoModel hWInfo)
        {
            hWInfoModel = hWInfo;
            this.lab_Name.Text = hWInfo?.Name;
            this.lab_Describe.Text = hWInfo?.Description;
            this.cmb_HwVer.Items.Clear();
            // For example, a model with three HWVer entries fills three items and selects the
            // first. An empty list leaves the drop-down empty with index -1.
            if (hWInfoModel != null && hWInfoModel.HWVer.Count>0)
            {
                foreach (var item in hWInfo.HWVer)
                {
                    this.cmb_HwVer.Items.Add(item);
                }
                // Setting the index raises SelectedIndexChanged while the list is being filled.
                cmb_HwVer.SelectedIndex = 0;
            }
            else
                cmb_HwVer.SelectedIndex = -1;
        }

        private void cmb_HwVer_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.DoubleBuffered = true;
            Color BgColor = Color.FromArgb(237, 237, 237);
            lab_Name.BackColor = BgColor;
            lab_Describe.BackColor = BgColor;
            lab_hwVer.BackColor = BgColor;
            cmb_HwVer.Visible = true;
            base.OnMouseEnter(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Repeating the highlight on every move puts it back if a child label's MouseLeave
            // reset it while the pointer is still over the card.
            this.DoubleBuffered = true;
            Color BgColor = Color.FromArgb(237, 237, 237);
            lab_Name.BackColor = BgColor;
            lab_Describe.BackColor = BgColor;
            lab_hwVer.BackColor = BgColor;
            cmb_HwVer.Visible = true;
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Moving from the card onto a child label raises this first, and the label's MouseEnter
        /// then highlights the card again. The drop-down stays while the pointer is on it.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            this.DoubleBuffered = true;
            Color BgColor = HMI.MyTool.ThemeLib.ConstParameterModel.PanelBgColor;
            lab_Name.BackColor = BgColor;
            lab_Describe.BackColor = BgColor;
            lab_hwVer.BackColor = BgColor;
            // MousePosition is in screen coordinates, so it is converted to this control's client
            // coordinates before testing against the drop-down's bounds.
            cmb_HwVer.Visible = cmb_HwVer.Bounds.Contains(this.PointToClient(MousePosition));
            base.OnMouseLeave(e);
        }

        protected override void OnClick(EventArgs e)
        {
            this.DoubleBuffered = true;
            // This gray matches lab_Name's designer color. Clicking leaves the drop-down's
            // visibility unchanged.
            Color BgColor = Color.FromArgb(244, 244, 244);
            lab_Name.BackColor = BgColor;
            lab_Describe.BackColor = BgColor;
            lab_hwVer.BackColor = BgColor;
            base.OnClick(e);
        }

        /// <summary>
        /// The designer wires this handler and the three below to all three labels, so hovering or
        /// clicking any label acts like the card itself.
        /// </summary>
        private void lab_Name_MouseMove(object sender, MouseEventArgs e)
        {
            this.DoubleBuffered = true;
            Color BgColor = Color.FromArgb(237, 237, 237);
            lab_Name.BackColor = BgColor;
            lab_Describe.BackColor = BgColor;
            lab_hwVer.BackColor = BgColor;
            cmb_HwVer.Visible = true;
        }

        private void lab_Name_MouseEnter(object sender, EventArgs e)
        {
            this.DoubleBuffered = true;
            Color BgColor = Color.FromArgb(237, 237, 237);
            lab_Name.BackColor = BgColor;
            lab_Describe.BackColor = BgColor;
            lab_hwVer.BackColor = BgColor;
            cmb_HwVer.Visible = true;
        }

        private void lab_Name_MouseLeave(object sender, EventArgs e)
        {
            this.DoubleBuffered = true;
            Color BgColor = HMI.MyTool.ThemeLib.ConstParameterModel.PanelBgColor;
            lab_Name.BackColor = BgColor;
            lab_Describe.BackColor = BgColor;
            lab_hwVer.BackColor = BgColor;
            // Unlike the card's own leave, leaving a label always hides the drop-down. The card's
            // enter or move handlers show it again.
            cmb_HwVer.Visible = false;
        }

        private void lab_Name_Click(object sender, EventArgs e)
        {
            this.DoubleBuffered = true;
            Color BgColor = Color.FromArgb(244, 244, 244);
            lab_Name.BackColor = BgColor;
            lab_Describe.BackColor = BgColor;
            lab_hwVer.BackColor = BgColor;
        }

        private void DevModelControl_Load(object sender, EventArgs e)
        {

        }
    }
}
