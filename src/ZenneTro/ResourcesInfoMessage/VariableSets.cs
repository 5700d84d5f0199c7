using System;
using System.Diagnostics;
using System.IO;

namespace ZenneTro.ResourcesInfoMessage
{
    /// <summary>
    /// Settings and players shared by the resource panels.
    /// </summary>
    public static class VariableSets
    {
        public enum ResourcesType
        {
            Audio,
        }

        public enum HmiType
        {
            IPC,
        }

        public static TimeLineWorkControl timeLineWorkControl = new TimeLineWorkControl();
    }

    /// <summary>
    /// The work area's players.
    /// </summary>
    public class TimeLineWorkControl
    {
        public AudioControl audioControl = new AudioControl();
    }

    /// <summary>
    /// Plays one audio file at a time in the program's media player.
    /// </summary>
    public class AudioControl
    {
        private Process player;

        public static string PlayerPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MediaPlayer", "MediaPlayer", "MediaPlayer.exe"); }
        }

        public void Play(string path)
        {
            ReleaseAudio();
            this.player = Process.Start(PlayerPath, "\"" + path + "\"");
        }

        public void ReleaseAudio()
        {
            if (this.player != null && !this.player.HasExited)
            {
                this.player.Kill();
            }
            this.player = null;
        }
    }
}
