using System.Collections.Generic;
using System.Drawing;

namespace HMI.From.FormChild
{
    /// <summary>
    /// The command view: the items in use, one of them selected, and its messages, which go to
    /// the output panel.
    /// </summary>
    public class CommandComboForm
    {
        private readonly MainFrom main;

        public CommandComboForm(MainFrom main)
        {
            this.main = main;
        }

        public UseItemList UseItemList { get; } = new UseItemList();

        public void AddMessage(string text, bool ok)
        {
            main.outputWindow.UpdateLogInfo(text + "\r\n", ok ? Color.Black : Color.Red);
        }
    }

    public class UseItemList
    {
        public List<UseItem> Items { get; } = new List<UseItem>();

        public int SeleteItemIndex { get; set; } = -1;

        public UseItem SeleteItem
        {
            get { return SeleteItemIndex >= 0 && SeleteItemIndex < Items.Count ? Items[SeleteItemIndex] : null; }
        }

        /// <summary>
        /// Moves the item at index from to index to; it stays selected.
        /// </summary>
        public void MoveUpDown(int from, int to)
        {
            UseItem item = Items[from];
            Items.RemoveAt(from);
            Items.Insert(to, item);
            SeleteItemIndex = to;
        }
    }

    public class UseItem
    {
        /// <summary>
        /// The item's image: its ObjType.
        /// </summary>
        public int imgIndex;
    }
}
