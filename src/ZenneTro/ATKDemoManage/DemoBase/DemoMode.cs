using System;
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
        /// Raised when the demo mode or model changed.
        /// </summary>
        public static event EventHandler ReflashEvent;

        public static void GlobleReflashEvent()
        {
            ReflashEvent?.Invoke(null, EventArgs.Empty);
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
