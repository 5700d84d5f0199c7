/*
 * Holds a form and a ring progress bar for reporting progress, but none of its methods reads them:
 * every update call returns at once and leaves the ring bar as it was.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace HMI.Utils
{
    class UpdateRingBar
    {
        private UpdateRingBarDelegate updateBarDelegate;
        private ZenneTro.Util.LoadUtil.RingProgramBar progressBar;
        private Form main;

        /// <summary>
        /// Main does not reach the stored form: the getter returns null and the setter discards the
        /// value.
        /// </summary>
        public Form Main
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Form);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdateRingBar(Form form, ZenneTro.Util.LoadUtil.RingProgramBar progressBar)
        {
            // Both references are stored as given, with no null check; the delegate field is not
            // set here.
            this.main = form;
            this.progressBar = progressBar;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateBarValue(int bar)
        {
            return;
        }

        /// <summary>
        /// Always returns 0, regardless of what the ring bar shows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetProgressBar()
        {
            return 0;
        }

        /// <summary>
        /// No value, including an out-of-range one, changes the ring bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateProgressBar(int bar)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateProgressBarZero()
        {
            // Zeroing likewise leaves the ring bar unchanged.
            return;
        }
    }

    delegate void UpdateRingBarDelegate(int bar);
}
