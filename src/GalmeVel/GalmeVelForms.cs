using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZenneTro;

namespace GalmeVel
{
    // The transfer monitor and memory dictionary windows the settings reset after a language
    // change. The main window has no such panels, so none is ever shown.
    public class TransferMonitor_From : DockContent
    {
        public void ResetLanguage()
        {
            LanguageMgr.SetLanguageToForm(this);
        }
    }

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
