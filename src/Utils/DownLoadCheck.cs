using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace HMI.Utils
{
    static class VersionText
    {
        /// <summary>
        /// The number in a version text ("V1.2" gives 1.2); 0 when there is none.
        /// </summary>
        public static double MaskHexVersion(this string text)
        {
            double version;
            return double.TryParse(Regex.Match(text, @"\d+(\.\d+)?").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out version) ? version : 0;
        }
    }

    static class IniFile
    {
        /// <summary>
        /// Whether the configuration turns off the unchanged-image check; the program keeps no such file.
        /// </summary>
        public static bool GetIniConfigModel()
        {
            return false;
        }
    }

    static class Related_files
    {
        /// <summary>
        /// Whether the image, past its own head, starts with the head command: it was made for this head already.
        /// </summary>
        public static bool StartsWithHeadCmd(byte[] image, byte[] headCmd)
        {
            return image.Length >= headCmd.Length && image.Take(headCmd.Length).SequenceEqual(headCmd);
        }
    }
}
