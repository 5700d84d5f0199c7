using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HMI.From.FormSub.Emulator;
using ZenneTro;

namespace HMI.MyControl.DemoShow
{
    /// <summary>
    /// A demo as a device card; a click on it opens the demo.
    /// </summary>
    public class DemoShowControl : HMI.MyControl.DevModelControl.DevModelControl
    {
        public event EventHandler OpenDemoEvent;

        public DemoShowControl(string name, bool factory)
        {
            ShowDev(new HWInfoModel { Name = name, Description = LanguageMgr.ConvertText(factory ? "原厂实例" : "用户实例"), HWVer = new List<int>() });
            foreach (Control control in Controls)
            {
                if (control is Label)
                {
                    control.Click += (s, e) => OnClick(e);
                }
            }
        }

        public int ID { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            OpenDemoEvent?.Invoke(this, e);
        }
    }
}
