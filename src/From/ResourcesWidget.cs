using HMI.Module;

namespace HMI.From
{
    /// <summary>
    /// The project tree's picture thumbnails, as the picture dialog reaches them.
    /// </summary>
    public class ResourcesWidget
    {
        public static readonly ResourcesWidget PicFile_Thumbnails = new ResourcesWidget();

        /// <summary>
        /// The tree shows the pictures again.
        /// </summary>
        public void ChangeStatus()
        {
            ES_Tree.UpdateTreeNodeImage(MainFrom.FormControlSelect.tv_pro, MainFrom.FormControlSelect.tabProperty);
        }
    }
}
