using System;
using System.Windows.Forms;
using ZenneTro;

namespace MyLanguage
{
    public static class MyLanguageChange
    {
        /// <summary>
        /// A window gets its title, the text of its type's name, and its captions in the current
        /// language; other components have no texts.
        /// </summary>
        public static void GetLanguageTitleName(object component, Type formType)
        {
            Form form = component as Form;
            if (form != null)
            {
                form.Text = LanguageMgr.ConvertText(formType.Name);
                LanguageMgr.SetLanguageToForm(form);
            }
        }
    }
}
