using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZenneTro;
using ZenneTro.ResourceManage;

namespace HMI.Module
{
    public static class ES_Tree
    {
        /// <summary>
        /// Each node of the project tree shows the first picture of its library (or of the
        /// project's own list) and how many it holds.
        /// </summary>
        public static void UpdateTreeNodeImage(TreeView tree, TabControl tab)
        {
            Dictionary<string, List<PicModel>> libs = t_Pic.GetLibs();
            tree.ImageList = tree.ImageList ?? new ImageList();
            tree.ImageList.Images.Clear();
            foreach (TreeNode node in tree.Nodes)
            {
                List<PicModel> pics = node.Name == "PicList" ? MainFrom.FormControlSelect.Project.PicList : libs.ContainsKey(node.Name) ? libs[node.Name] : new List<PicModel>();
                tree.ImageList.Images.Add(node.Name, pics.Select(p => p.Img ?? p.Pic).FirstOrDefault(i => i != null) ?? new Bitmap(16, 16));
                node.ImageKey = node.SelectedImageKey = node.Name;
                node.Text = node.Tag + " (" + pics.Count + ")";
            }
        }
    }
}
