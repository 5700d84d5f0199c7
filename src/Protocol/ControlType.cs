namespace HMI.Protocol
{
    /// <summary>
    /// The widget types of a page, numbered as the toolbox offers them (0 is its mouse tool).
    /// </summary>
    public enum ControlType
    {
        AUDIO = 1,
        VIDEO,
        TEXT,
        TEXT_SCROLL,
        TEXT_NUM,
        TEXT_DEC,
        LIST,
        PICTURE,
        ROLLER,
        TIMER,
        BTN,
        BTN_Lock,
        CHECKBOX,
        SWITCH,
        VAL,
        SLIDER,
        BAR,
        GAUGE,
        CIRCLE_SLIDER,
        CHART,
        QRCODE,
        IMG_NUM,
        Kb_Num2,
        TOUCH,
        SCREEN,
        Kb_ENG,
        Kb_Eng2,
        Kb_Num,
        Kb_Num_Btn,
        Kb_FULL_NARROW,
        Kb_FULL2,
        Kb_User,
        RTC,
        GIF,
    }
}
