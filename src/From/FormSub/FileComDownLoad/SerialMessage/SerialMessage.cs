using System.Windows.Forms;

namespace HMI.From.FormSub.FileComDownLoad.SerialMessage
{
    // 摘要:
    //     数据位的枚举类型
    public enum DataBits
    {
        // 摘要:
        //     数据位  5
        Five = 5,
        //     数据位  6
        Six = 6,
        //     数据位  7
        Sevent = 7,
        //     数据位  8
        Eight = 8,
    }

    // 摘要:
    //     文件下载状态
    public enum FileDownState
    {
        // 摘要:
        //     文件下载OK
        FileDownLoad_Ok = 0,
        //     错误信息  连接设备错误
        Err_ConnDev = 1,
        //     错误信息  更新波特率错误
        Err_UpdateBaudRate = 2,
        //     错误信息  修改波特率错误
        Err_ChangeBaudRate = 3,
        //     错误信息  握手错误
        Err_HandShake = 4,
        //     错误信息  发送文件头错误
        Err_FileHeard = 5,
        //     错误信息  发送文件头错误  信息
        Err_FileHeard_Info = 6,
        //     错误信息  发送文件头错误  检测是否为同一文件
        Err_FileHeard_Same = 7,
        //     错误信息  发送文件头错误  检测是否为超过主缓存大小
        Err_FileHeard_Size = 8,
        //     错误信息  发送文件头错误  发送
        Err_FileHeard_Fun = 9,
        //     错误信息  发送文件错误
        Err_SendFileData = 10,
        //     错误信息  检查HMI升级信息错误
        Err_FileUpdateCheck = 11,
        //     错误信息  校验固件信息错误
        Err_CheckFwInfo = 12,
    //     错误信息  发送开始错误
    Err_Start = 13,

    //     错误信息  发送结束错误
    Err_End = 14,
    //     错误信息  未知错误
    Err_Unknown = 15,

        // The names the download engine (ComDownFile) gives the same states, and its own.
        DOWN_OK = FileDownLoad_Ok,
        RECEIVE_FW_HEAD_ERROR = Err_FileHeard,
        FW_DATA_ERROR = Err_SendFileData,
        FW_DATA_DOWN_ERROR = Err_End,
        CHECK_BASIC_FAULT = Err_FileUpdateCheck,
        EMODE_ERROR = Err_CheckFwInfo,
        DOWN_RESTART = 16,
        UDPATE_APP_AFTER_INIT = 17,
        UP_FILE_ERROR = 18,
        FORCE_EXIT = 19,
    }
}
