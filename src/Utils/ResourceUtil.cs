/*
 * Produces bitmaps for the UI: a blank dark canvas sized to the primary screen, and named images
 * looked up in the assembly's embedded resources.
 */
using System.Resources;
using System.Drawing;
using System.Globalization;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
namespace HMI.Utils
{
    /// <summary>
    /// 资源图片处理
    /// </summary>
    class ResourceUtil
    {
        /// <summary>
        /// 获取添加页面的位图
        /// </summary>
        /// <returns>位图</returns>
        public static Bitmap GetResourceBmp_AddPage()
        {
            // 创建要显示的内容
            Bitmap btmTemp = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height-90);

            // On a 1920×1080 screen the canvas is 1920×990 and filled with RGB 50,50,50; the
            // Graphics is disposed before return, while the bitmap belongs to the caller.
            Graphics gTemp = Graphics.FromImage(btmTemp);
            gTemp.FillRectangle(new SolidBrush(Color.FromArgb(50, 50, 50)), 0, 0, btmTemp.Width, btmTemp.Height);
            gTemp.Dispose();

            return btmTemp;
        }
        /// <summary>
        /// Enumerates the current culture's resource set and returns the first key equal,
        /// case-sensitively, to name; a missing key gives null, a non-string name throws on the
        /// cast, and a non-bitmap resource throws on the Bitmap cast.
        /// </summary>
        public static Bitmap GetResourceBmp_Resources(object name)
        {
            Bitmap btmTemp;
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("GSTHMI.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());
            System.Resources.ResourceSet rs = rm.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, true, true);

            // 获取命名空间下的所有字符资源
            IDictionaryEnumerator id = rs.GetEnumerator();

            object obTempBtm;

            while (id.MoveNext())
            {
               if (id.Key.ToString() == (string)name)
                {
                    rm.GetObject(id.Key.ToString());

                    obTempBtm = rm.GetObject(id.Key.ToString());

                    btmTemp = (Bitmap)obTempBtm;

                    return btmTemp;
                }
            }

           
            //不存在的名称
            return null;
        }

    }
}
