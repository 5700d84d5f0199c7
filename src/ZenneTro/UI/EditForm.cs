using HMI;
using ZenneTro.FunctionInterface;

namespace ZenneTro.UI
{
    /// <summary>
    /// The page editor behind the page list: opens the page the list selects on the canvas.
    /// </summary>
    public class EditForm : IUpdateInfo
    {
        private readonly MainFrom main;

        public EditForm(MainFrom main)
        {
            this.main = main;
        }

        /// <summary>
        /// Thumbnails are made while a project is open.
        /// </summary>
        public bool DownProTextFlag
        {
            get { return main.Project != null; }
        }

        /// <summary>
        /// The thumbnails are made: the page list shows them.
        /// </summary>
        public void SetProTextInfo(int progress)
        {
            main.leftSideFrom.Invalidate();
        }

        public void Log(string text)
        {
            main.outputWindow.Log(text);
        }

        public void SelectedChanged(int index)
        {
            main.OpenPage(index);
        }
    }
}
