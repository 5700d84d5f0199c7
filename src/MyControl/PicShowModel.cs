using System.Collections.Generic;
using System.Windows.Forms;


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
        //     图片铺满控件，文字在上
        DisposeImg,
        //     图片在左，文字在右
        InsertImg,
    }
}
