using System.Drawing;
using HMI;

namespace ZenneTro
{
    public static class Serial
    {
        /// <summary>
        /// The picture stored under that number in the open project's resource folder.
        /// </summary>
        public static Bitmap ReadProColorValues(int picNo)
        {
            return MainFrom.FormControlSelect.ResourcesStorage.ReadPic(picNo.ToString());
        }
    }
}
