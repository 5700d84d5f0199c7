using HMI.MyControl;
using HMI.Properties;

namespace HMI.Configuration
{
    /// <summary>
    /// The user's choices that the panels keep between runs.
    /// </summary>
    public static class MyConfig
    {
        public static PicShowModel PicShowModel
        {
            get { return (PicShowModel)Settings.Default.ShowPicFormPicShowModel; }
            set
            {
                Settings.Default.ShowPicFormPicShowModel = (int)value;
                Settings.Default.Save();
            }
        }
    }
}
