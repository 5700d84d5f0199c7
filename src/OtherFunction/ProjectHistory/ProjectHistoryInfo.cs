/*
 * Keeps the recent-project list in memory and persists it as one JSON string in the first element
 * of the user setting HistoryPath. ReadHistoryPath must run first: it loads the list or starts an
 * empty one, and until then the list is null, so SaveHistoryPath(string) adds nothing. Every edit
 * changes the list and then calls SaveHistoryPath, which tidies the list before it writes and
 * saves the settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;

namespace HMI.OtherFunction.ProjectHistory
{
    class ProjectHistoryInfo
    {
        private List<HistoryInfoModel> historyInfo; 

        /// <summary>
        /// Despite its name, this returns the stored JSON text of the list, or null when the
        /// setting is null or empty.
        /// </summary>
        private string path
        {
            get{
                string[] paths = Properties.Settings.Default.HistoryPath;
                return paths != null && paths.Length > 0 ? paths[0] : null;
            }
        }

        /// <summary>
        /// 保存路径
        /// </summary>
        /// <param name="path"></param>
        public void SaveHistoryPath(string path)
        {
            // A path already in the list is not added again, and its time is not refreshed.
            if (this.historyInfo != null &&
                !CheckRepeat(path))
            {
                HistoryInfoModel info = new HistoryInfoModel(path);
                historyInfo.Add(info);
                SaveHistoryPath();
            }
        }

        /// <summary>
        /// 同步保存路径
        /// </summary>
        public void SaveHistoryPath()
        {
            // The lock keeps one tidy-and-write on this instance from interleaving with another.
            lock (this)
            {
                TidyPath();
                Properties.Settings.Default.HistoryPath = new string[] { Newtonsoft.Json.JsonConvert.SerializeObject(this.historyInfo) };
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// 读取路径
        /// </summary>
        public void ReadHistoryPath()
        {
            // With nothing stored, an empty list is written so that the setting holds valid JSON
            // next time.
            if (this.historyInfo == null && string.IsNullOrEmpty(path))
            {
                this.historyInfo = new List<HistoryInfoModel>();
                SaveHistoryPath();
                return;
            }
            // Replaces the in-memory list, so edits made since the last save are lost; stored text
            // of null yields null and a fresh list below.
            this.historyInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<List<HistoryInfoModel>>(path);
            if(historyInfo != null) Properties.Settings.Default.HistoryPath = new string[] { Newtonsoft.Json.JsonConvert.SerializeObject(this.historyInfo) };
            else { 
                this.historyInfo = new List<HistoryInfoModel>();
                SaveHistoryPath(); 
            }
        }

        public List<HistoryInfoModel> GetHistoryPath()
        {
            return historyInfo.Where(x => x.Path.Length > 0 && Directory.Exists(new DirectoryInfo(x.Path).Parent.FullName)).ToList();
        }
        /// <summary>
        /// The stored history, newest day first; within a day the stored order stays.
        /// </summary>
        public List<HistoryInfoModel> GetHistoryRecordByDay()
        {
            ReadHistoryPath();
            // Sorting by Date ignores the time of day, so entries from 09:00 and 17:00 on one day
            // keep their list order.
            return GetHistoryPath().OrderByDescending(x => x.DateTime.Date).ToList();
        }

        /// <summary>
        /// Deduplication keeps the first entry per path in list order, so [A Monday, B, A Tuesday]
        /// becomes [A Monday, B]. Null and empty paths are then dropped, and so is any entry whose
        /// containing folder no longer exists.
        /// </summary>
        private void TidyPath()
        {
            //去重
            historyInfo= historyInfo.GroupBy(d => d.Path)
                .Select(dg => dg.First()).Where(dg => dg.Path != null).ToList();
            historyInfo = historyInfo.Where(x => x.Path.Length > 0).ToList();

            // Removal runs over a copy, because removing from a list while enumerating it throws.
            List<HistoryInfoModel> info = new List<HistoryInfoModel>();
            info.AddRange(this.historyInfo.ToArray());
            foreach (var item in info)
            {
                if (!Directory.Exists(new DirectoryInfo(item.Path).Parent.FullName))
                {
                    this.historyInfo.Remove(item);
                }
            }
        }

        /// <summary>
        /// 删除某个路径
        /// </summary>
        /// <param name="path"></param>
        public void DeleteHistoryPath(string path)
        {
            this.historyInfo.Remove(historyInfo
                .Where(x => x.Path == path).FirstOrDefault());

            SaveHistoryPath();
        }
        public void DeleteHistoryPath(HistoryInfoModel info)
        {
            this.historyInfo.Remove(historyInfo
                .Where(x => x.DateTime.Equals(info.DateTime) && x.Path.Equals(info.Path)).FirstOrDefault());
            SaveHistoryPath();
        }

        /// <summary>
        /// If no entry matches, info is still inserted at the top, and deduplication keeps this top
        /// copy.
        /// </summary>
        public void MoveTop(HistoryInfoModel info)
        {
            this.historyInfo.Remove(historyInfo
                .Where(x => x.DateTime.Equals(info.DateTime) && x.Path.Equals(info.Path)).FirstOrDefault());
            this.historyInfo.Insert(0, info);
            SaveHistoryPath();
        }

        /// <summary>
        /// 将路径移到最下方
        /// </summary>
        /// <param name="info"></param>
        public void MoveBottom(HistoryInfoModel info)
        {
            this.historyInfo.Remove(historyInfo
                .Where(x => x.DateTime.Equals(info.DateTime) && x.Path.Equals(info.Path)).FirstOrDefault());
            // Deduplication keeps the first entry per path, so an earlier entry with the same path
            // causes this appended one to be dropped on save.
            this.historyInfo.Add(info);
            SaveHistoryPath();
        }

        /// <summary>
        /// 检查是否重复
        /// </summary>
        /// <param name="path">路径</param>
        /// <param name="index">重复路径下表</param>
        /// <returns>true 重复，false 未重复</returns>
        private bool CheckRepeat(string path, ref int index)
        {
            // Path.Equals is case-sensitive; index is set only on a match.
            for (int i = 0; i < historyInfo.Count; i++)
            {
                if (historyInfo[i].Path.Equals(path))
                {
                    index = i;//找到重复索引
                    return true;
                }
            }
            return false;
        }
        private bool CheckRepeat(string path)
        {
            int index = -1;
            return CheckRepeat(path, ref index);
        }
    }
}
