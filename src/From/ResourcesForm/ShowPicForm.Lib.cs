using System;
using System.IO;
using System.Windows.Forms;
using HMI.Module;
using ZenneTro;
using ZenneTro.ResourceManage;

namespace HMI.From.ResourcesForm
{
    public partial class ShowPicForm
    {
        /// <summary>
        /// Shows the library chosen in the project tree.
        /// </summary>
        public void SelectLib(string lib)
        {
            ProTree.SelectLib = lib;
            picList = t_Pic.GetLib();
            myScrollBar_Pic.Value = 0;
            Invalidate();
        }

        /// <summary>
        /// The file of that name in the library's folder, which is made if it is missing:
        /// ResManage\&lt;lib&gt;\ under the project, or under the program's folder for the native
        /// pictures.
        /// </summary>
        private string LibFile(string name)
        {
            string folder = ProTree.SelectLib.Split('|')[0].Equals("NativePic") ? Path.Combine(Application.StartupPath, "ResManage", "PublicResource", ProTree.SelectLib) : Path.Combine(project.ProjectFilePath, "ResManage", ProTree.SelectLib);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        /// <summary>
        /// The library's pictures changed: the project keeps the list, the tree shows it again.
        /// </summary>
        private void 变更状态_图片(string lib)
        {
            t_Pic.SaveAllPicFiles(picList);
            Invalidate();
            ES_Tree.UpdateTreeNodeImage(mainForm.tv_pro, mainForm.tabProperty);
        }

        /// <summary>
        /// The property panel shows the picture.
        /// </summary>
        private void updatePicProperty(object sender, PicModel pic)
        {
            mainForm.AssetWidget.ResPrefAttriShowPic(showModel, pic);
        }

        private void ScrollBarMouseWheel(int step, int delta)
        {
            myScrollBar_Pic.Value -= Math.Sign(delta) * step;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Pic_MouseWheelEvent(this, e);
        }
    }
}
