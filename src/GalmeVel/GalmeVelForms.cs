using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZenneTro;

namespace GalmeVel
{
    // The memory dictionary window the settings reset after a language change. The main window
    // has no such panel, so none is ever shown.
    public class MemoryDictionary_From : DockContent
    {
        public MemoryTable lrc_Control1 = new MemoryTable();

        public void ResetLanguage()
        {
            LanguageMgr.SetLanguageToForm(this);
        }
    }

    public class MemoryTable : DataGridView
    {
        public void RefreshTable()
        {
            Refresh();
        }
    }
}
