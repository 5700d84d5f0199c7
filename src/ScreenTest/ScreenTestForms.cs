using WeifenLuo.WinFormsUI.Docking;
using ZenneTro;

namespace ScreenTest
{
    // The keyboard simulation window the settings reset after a language change. The main window
    // has no such panel, so none is ever shown.
    public class KeyboardSimulation_From : DockContent
    {
        public void ResetLanguage()
        {
            LanguageMgr.SetLanguageToForm(this);
        }
    }
}
