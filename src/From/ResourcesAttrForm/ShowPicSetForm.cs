/*
 * Shows a fixed dialog seeded from the main form's picture settings, or from a new PicSetting when
 * no main form is given, and returns the edited quality and format through PicSetting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HMI.From.ResourcesAttrForm
{
    /// <summary>
    /// Asks how pictures are compressed: the quality and the format.
    /// </summary>
    public class ShowPicSetForm : Form
    {
        private readonly NumericUpDown num_Quality;
        private readonly ComboBox cmb_Encoder;

        public ShowPicSetForm(MainFrom main)
        {
            PicSetting setting = main != null ? main.picSetting : new PicSetting();
            // Value must lie in 1..100, or NumericUpDown throws on assignment; a stored quality of
            // 0 fails here.
            num_Quality = new NumericUpDown { Minimum = 1, Maximum = 100, Value = setting.PicQualityValue, Location = new Point(100, 18), Width = 120 };
            cmb_Encoder = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(100, 52), Width = 120 };
            cmb_Encoder.Items.AddRange(new object[] { "JPEG", "PNG" });
            // Only an exact "JPEG" or "PNG" string matches an item; any other value leaves nothing
            // selected.
            cmb_Encoder.SelectedItem = setting.Encoder;
            Button btn_OK = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(40, 94) };
            Button btn_Cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(140, 94) };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "压缩质量", Location = new Point(16, 20), AutoSize = true },
                new Label { Text = "格式", Location = new Point(16, 54), AutoSize = true },
                num_Quality, cmb_Encoder, btn_OK, btn_Cancel,
            });
            // Because the buttons set DialogResult, Enter closes the dialog as OK and Esc as
            // Cancel.
            AcceptButton = btn_OK;
            CancelButton = btn_Cancel;
            ClientSize = new Size(250, 132);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "设置压缩质量";
        }

        public PicSetting PicSetting
        {
            // Built anew from the controls on each read, so an unselected format comes back as a
            // null Encoder.
            get { return new PicSetting { PicQualityValue = (int)num_Quality.Value, Encoder = (string)cmb_Encoder.SelectedItem }; }
        }
    }
}
