using System.Collections.Generic;

namespace HMI.MyControl.PageMessageControl
{
    /// <summary>
    /// A module of pages as PageShowControl shows it: the current page, its background picture
    /// and the pages of the module, each naming its next and previous page.
    /// </summary>
    public class PicShowModel
    {
        public string Enname { get; set; }

        public string BackImage { get; set; }

        public List<Page> Leave { get; set; } = new List<Page>();

        public class Page
        {
            public string EnName { get; set; }

            public string NextName { get; set; }

            public string BeforeName { get; set; }

            public int Width { get; set; }

            public int Height { get; set; }

            public string PageText { get; set; }
        }
    }
}
