using System.Drawing;
using System.Windows.Forms;

namespace HMI.Controller
{
    /// <summary>
    /// Words of the tool windows by key. The program has no word library, so a key is its own word.
    /// </summary>
    public static class WordLibControler
    {
        public static readonly WordLib word = new WordLib();

        public static Font GetWindowFont()
        {
            return Control.DefaultFont;
        }

        public class WordLib
        {
            public string this[string key]
            {
                get { return key; }
            }
        }
    }
}
