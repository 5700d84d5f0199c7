using HMI;
using ZenneTro.ZenneTroPage;

namespace ZenneTro.Util
{
    /// <summary>
    /// A resource error of a widget, written on output line Line (counted from 1).
    /// </summary>
    public class ControlResErrInfo
    {
        private readonly MainFrom main;

        public ControlResErrInfo(MainFrom main, ATKPageUIList page, ControlBasic control, string content)
        {
            this.main = main;
            Page = page;
            Control = control;
            Content = content;
        }

        public int Line { get; set; }

        public ATKPageUIList Page { get; }

        public ControlBasic Control { get; }

        public string Content { get; }

        /// <summary>
        /// Selects the widget on its page.
        /// </summary>
        public void DoSelectCommand()
        {
            main.SelectControl(Page, Control);
        }

        public override string ToString()
        {
            return Control.Name + ": " + Content;
        }
    }
}
