using System.Windows.Forms;
using System.Xml.Serialization;

namespace HMI.OtherFunction.AppConfigInfo
{
    // 摘要:
    //     枚举语言
    public enum Language
    {
        // 摘要:
        //     中文
        Chinese,
        //     英语
        English,

        //繁体中文
        Chinese_X
    }
}
