using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HMI.MyControl;
using WeifenLuo.WinFormsUI.Docking;
using ZenneTro;
using ZenneTro.ResourceManage;

namespace HMI.From
{
    /// <summary>
    /// The property panel: the project tree with the picture libraries, the properties of the
    /// picture last chosen, and those of the widget (or the page) being edited.
    /// </summary>
    public class FrmProperty : DockContent
    {
        private readonly MainFrom main;
        public TabControl tabProperty = new TabControl { Dock = DockStyle.Fill };
        public TreeView tv_pro = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        public PropertyGrid picGrid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
        public PropertyGrid controlGrid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };

        public FrmProperty(MainFrom main)
        {
            this.main = main;
            foreach (string lib in new[] { "CommonPic", "NativePic", "ResManage", "DeviceImg", "DeviceS" })
            {
                tv_pro.Nodes.Add(lib, lib).Tag = lib;
            }
            tv_pro.Nodes.Add("PicList", "显示图片").Tag = "显示图片";
            AddPage("工程", tv_pro);
            AddPage("图片", picGrid);
            AddPage("控件", controlGrid);
            // A widget changed here is drawn again on its page.
            controlGrid.PropertyValueChanged += (s, e) => main.GetSelectForm()?.Invalidate();
            Controls.Add(tabProperty);
            Text = "属性";
        }

        private void AddPage(string text, Control control)
        {
            TabPage page = new TabPage(text);
            page.Controls.Add(control);
            tabProperty.TabPages.Add(page);
        }

        /// <summary>
        /// How many widgets of the open project hold the value in the property of that name.
        /// </summary>
        public int GetReferenceNum(string attribute, string value)
        {
            PropertyInfo property = typeof(ControlBasic).GetProperty(attribute);
            return main.Project.PageList.Pages.SelectMany(p => p.Controls).Count(c => Convert.ToString(property.GetValue(c)) == value);
        }

        /// <summary>
        /// A new picture id: the seed, or past every picture of the project's libraries.
        /// </summary>
        public int GetSortPicIDByInt(string seed)
        {
            return t_Pic.GetLibs().Values.SelectMany(l => l).Select(p => p.PicID + 1).Concat(new[] { int.Parse(seed) }).Max();
        }

        /// <summary>
        /// Whether the picture's properties may be changed.
        /// </summary>
        public bool PrefInfoEnable
        {
            get { return picGrid.Enabled; }
            set { picGrid.Enabled = value; }
        }

        public void Clear()
        {
            picGrid.SelectedObject = null;
        }

        public void ResPrefAttriShowPic(PicShowModel showModel, PicModel pic)
        {
            picGrid.SelectedObject = pic;
            tabProperty.SelectedIndex = 1;
        }
    }
}
