using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace HMI.Utils
{
    /// <summary>
    /// Ties a ProgressBar and its label to the owning form so callers can move the bar through one
    /// object.
    /// </summary>
    class UpdateBar
    {
        private UpdateBarDelegate updateBarDelegate;
        private ProgressBar progressBar;
        private Label lab_bar;
        private Form main;

        /// <summary>
        /// Stores the three references; nothing is checked for null here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdateBar(Form form, ProgressBar progressBar, Label lab_bar)
        {
            this.main = form;
            this.progressBar = progressBar;
            this.lab_bar = lab_bar;
            this.updateBarDelegate = new UpdateBarDelegate(UpdateBarValue);
        }

        /// <summary>
        /// A bar that fills the panel.
        /// </summary>
        public UpdateBar(Panel panel) : this(panel.FindForm(), new ProgressBar { Dock = DockStyle.Fill }, null)
        {
            panel.Controls.Add(this.progressBar);
        }

        /// <summary>
        /// Percent done, from any thread.
        /// </summary>
        public int Value
        {
            set { UpdateProgressBar(value); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateBarValue(int bar)
        {
            this.progressBar.Value = System.Math.Max(0, System.Math.Min(100, bar));
        }

        /// <summary>
        /// Always returns 0, whatever the bar shows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetProgressBar()
        {
            return 0;
        }

        /// <summary>
        /// Moves the bar to the value, kept within 0 to 100, from any thread; the label is left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateProgressBar(int bar)
        {
            this.progressBar.Invoke(this.updateBarDelegate, bar);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateProgressBarZero()
        {
            return;
        }
    }

    delegate void UpdateBarDelegate(int bar);
}
