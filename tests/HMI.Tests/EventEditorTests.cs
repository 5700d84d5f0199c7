using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HMI.From.FormChild;
using Xunit;
using ZenneTro.FunctionInterface;
using ZenneTro.UI;
using static HMI.Tests.TestSupport;

namespace HMI.Tests
{
    public class EventEditorTests
    {
        private static Color ColorAt(RichTextBox box, int index)
        {
            box.Select(index, 1);
            return box.SelectionColor;
        }

        [Fact]
        public void OutputLogsInColourClearsAndEscTogglesThePanel()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                OutputForm output = main.outputWindow;
                RichTextBox box = Field<RichTextBox>(output, "rtb_LogInfo");
                main.ShowOutputForm();
                output.UpdateLogInfoEnd("start ", Color.Blue);
                ((IUpdateInfo)Field<EditForm>(main, "editForm")).Log("page");
                output.UpdateLogInfo("error\r\n", Color.Red);
                Assert.Equal(new[] { "start page", "error", "" }, box.Lines);
                Assert.Equal(Color.Red, ColorAt(box, box.Text.IndexOf("error")));

                Field<ToolStripMenuItem>(output, "清空ToolStripMenuItem").PerformClick();
                Assert.Equal("", box.Text);

                Call(output, "ProcessDialogKey", Keys.Escape);
                Assert.True(output.IsHidden);
                Call(output, "ProcessDialogKey", Keys.Escape);
                Assert.False(output.IsHidden);
            }
        }
    }
}
