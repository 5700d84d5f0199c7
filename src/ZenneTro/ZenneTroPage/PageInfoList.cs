using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Newtonsoft.Json;

namespace ZenneTro.ZenneTroPage
{
    /// <summary>
    /// The project's pages in order.
    /// </summary>
    public class PageInfoList
    {
        public List<ATKPageUIList> Pages { get; set; } = new List<ATKPageUIList>();

        [JsonIgnore]
        public int PageCount
        {
            get { return Pages.Count; }
        }

        public ATKPageUIList this[int index]
        {
            get { return Pages[index]; }
        }

        /// <summary>
        /// The page before index, or null at the first page.
        /// </summary>
        public ATKPageUIList PrevPage(int index)
        {
            return index > 0 && index <= Pages.Count ? Pages[index - 1] : null;
        }

        /// <summary>
        /// The page after index, or null at the last page.
        /// </summary>
        public ATKPageUIList NextPage(int index)
        {
            return index >= -1 && index < Pages.Count - 1 ? Pages[index + 1] : null;
        }

        public void DelPage(int index)
        {
            Pages.RemoveAt(index);
        }

        public int GetIndex(ATKPageUIList page)
        {
            return Pages.IndexOf(page);
        }

        /// <summary>
        /// Adds an empty page of the given size at the end, with the next free number.
        /// </summary>
        public ATKPageUIList AddPage(Size size)
        {
            int id = Pages.Count == 0 ? 0 : Pages.Max(p => p.ID) + 1;
            ATKPageUIList page = new ATKPageUIList { ID = id, Name = "Page" + id, Path = "Page" + id, size = size };
            Pages.Add(page);
            return page;
        }
    }
}
