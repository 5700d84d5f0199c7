using System.Collections.Generic;
using HMI;
using WeifenLuo.WinFormsUI.Docking;
using ZenneTro.ProjectInfo;
using ZenneTro.ZenneTroPage;

namespace ZenneTro
{
    /// <summary>
    /// The main window, and the pages opened from page files (the demo pages) with their windows.
    /// The opened pages make up a project of their own, so the open project does not change.
    /// </summary>
    public class FormManager
    {
        private static readonly FormManager instance = new FormManager();
        private readonly ProjectManage pages = new ProjectManage();
        private readonly Dictionary<ATKPageUIList, PageUIShowForm> forms = new Dictionary<ATKPageUIList, PageUIShowForm>();

        public static FormManager GetInstance()
        {
            return instance;
        }

        public MainFrom MdiParent { get; set; }

        /// <summary>
        /// Opens the page in a window of the main window; a page of the same file opened before is
        /// closed first.
        /// </summary>
        public void AddPage(ATKPageUIList host, ATKPageUIList page)
        {
            ATKPageUIList old = pages.PageList.Pages.Find(p => p.Path == page.Path);
            if (old != null)
            {
                // Disposed, as Mono does not close a window while a modal dialog (the settings) is
                // open.
                forms[old].Dispose();
                Remove(old);
            }
            pages.PageList.Pages.Add(page);
            PageUIShowForm form = new PageUIShowForm(MdiParent, MdiParent, null, page, pages) { Text = page.Name };
            form.FormClosed += (s, e) => Remove(page);
            forms[page] = form;
            form.Show(MdiParent.dockPanel, DockState.Document);
        }

        private void Remove(ATKPageUIList page)
        {
            forms.Remove(page);
            pages.PageList.Pages.Remove(page);
        }

        public object FindPage(ATKPageUIList host)
        {
            return forms[host];
        }
    }
}
