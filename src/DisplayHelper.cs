using System.Windows.Forms;

namespace HMI
{
    /// <summary>
    /// Redraws and closes the document tabs of the main window.
    /// </summary>
    public class DisplayHelper
    {
        private readonly MainFrom main;

        public DisplayHelper(MainFrom main)
        {
            this.main = main;
        }

        public void Redraw()
        {
            (this.main.dockPanel.ActiveDocument as Form)?.Refresh();
        }

        /// <summary>
        /// Closes the active document tab, unless it is the start page.
        /// </summary>
        public void CloseCurTabPage()
        {
            Form document = this.main.dockPanel.ActiveDocument as Form;
            if (document != null && document != this.main.ForthFormFileMenu)
            {
                document.Close();
            }
        }
    }
}
