using System;

namespace HMI.From.HistoryProject
{
    /// <summary>
    /// What one entry of the recent-projects list shows.
    /// </summary>
    public class ProjectSaveInfo
    {
        public string ProjectPath { get; set; }

        public string ProjectName { get; set; }

        public int WhetherShown { get; set; }

        public bool SelectedShow { get; set; }

        public DateTime? CreateTime { get; set; }
    }
}
