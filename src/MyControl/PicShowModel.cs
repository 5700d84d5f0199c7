using System.Collections.Generic;
using System.Windows.Forms;
using HMI.OtherFunction.MultipleLanguage;


namespace HMI.MyControl
{
    // 摘要:
    //     图片，视频，音频展示对象模式
    public enum PicShowModel
    {
        // 摘要:
        //     显示大图
        Big,
        //     显示小图
        Small,
        //     列表
        List,
    }
}
