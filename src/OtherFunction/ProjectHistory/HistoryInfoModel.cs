/*
 * Records one opened project as a path and the time it was opened. Json.NET writes only the public
 * Path and DateTime properties, because every alias below is marked JsonIgnore; HistoryInfo only
 * wraps a list of these records.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace HMI.OtherFunction.ProjectHistory
{
    public class HistoryInfoModel
    {
        string path;
        DateTime dateTime;

        /// <summary>
        /// 路径
        /// </summary>
        public string Path { get => path; set => path = value; }

        /// <summary>
        /// 打开时间
        /// </summary>
        public DateTime DateTime { get => dateTime; set => dateTime = value; }

        // The names the history list and its entries use for the same two values.
        [JsonIgnore] public string ProjectPath => path;
        [JsonIgnore] public string HistoryPath => path;
        /// <summary>
        /// Derived from the stored path; for example C:\work\demo.hmi gives demo.
        /// </summary>
        [JsonIgnore] public string ProjectName => System.IO.Path.GetFileNameWithoutExtension(path);
        [JsonIgnore] public string Name => ProjectName;
        [JsonIgnore] public DateTime LastUsingTime => dateTime;
        /// <summary>
        /// The same stored time as a nullable value, which is never null here.
        /// </summary>
        [JsonIgnore] public DateTime? CreateTime => dateTime;

        public HistoryInfoModel() { }

        /// <summary>
        /// Stamps the entry with the current local time when it is created.
        /// </summary>
        public HistoryInfoModel(string path)
        {
            this.path = path;
            this.dateTime = DateTime.Now;
        }

        public override string ToString()
        {
            return "历史记录：" + path + " 打开时间：" + dateTime;
        }
    }

    public class HistoryInfo
    {
        private List<HistoryInfoModel> historyInfos;

        public List<HistoryInfoModel> HistoryInfos { get => historyInfos; set => historyInfos = value; }
    }
}
