using HMI.From.FormSub.Emulator;

namespace ZenneTro.ATKDemoManage.DemoBase
{
    /// <summary>
    /// Whether the program works with a demo, and on which device model.
    /// </summary>
    public static class DemoMode
    {
        public const int NONE = 0;

        public const int HP_DEMOKIT = 1;

        public static int Mode { get; set; } = NONE;

        public static HWInfoModel DemoModel { get; set; }

        /// <summary>
        /// Nothing in the program follows the demo mode, so there is nothing to refresh.
        /// </summary>
        public static void GlobleReflashEvent()
        {
        }
    }

    /// <summary>
    /// The device laid out for a demo.
    /// </summary>
    public static class SpreadDevInstance
    {
        public static void RemoveSpread()
        {
            DemoMode.Mode = DemoMode.NONE;
            DemoMode.DemoModel = null;
        }
    }
}
