using System;

namespace Doc
{
    /// <summary>
    /// An API of the scripts, named as "Page.PageSet", as the toolbar's API menu hands it on.
    /// </summary>
    public class BlockDefine : EventArgs
    {
        public BlockDefine(string api)
        {
            Api = api;
        }

        public string Api { get; }
    }
}
