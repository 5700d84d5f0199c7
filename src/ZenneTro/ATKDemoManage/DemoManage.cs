/*
 * Keeps a local catalogue of demo entries in an XML file, refreshes it from a copy downloaded from
 * the API, and answers queries over it. DemoManage holds the local catalogue and a downloaded
 * network one. LoadDemoInfoLocal fills the local catalogue. LoadDemoInfoNet marks local entries
 * that have a newer network version, while SynNetDemoInfo replaces the local catalogue outright.
 * DemoModel describes one entry and derives its cache paths, download URL, zip path and image from
 * Img and Ver. DemoModels wraps the entry list so the whole catalogue can be written to and read
 * from one file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using XZLIB;
using Resource = HMI.Properties.Resources;


namespace ZenneTro.ATKDemoManage
{
    /// <summary>
    /// Demo模块，包括原厂实例和用户实例
    /// 功能：
    /// 1.从本地和网络获取原厂实例、用户实例和网络同步器的实例信息
    /// 2.实例自动更新
    /// </summary>
    class DemoManage
    {
        #region IO 变量
        /// <summary>
        /// Recomputed on every read; the file name is appended to CoreSystem.Instance.Path with no
        /// separator added.
        /// </summary>
        private string DemoXMLInfoPath//存储Demo配置文件
        {
            get { return string.Format("{0}Demo_Info.xml", CoreSystem.Instance.Path); }
        }
        #endregion IO 变量

        #region 函数
        /// <summary>
        /// DemoModel.GetImage reads from this same folder, adding its own trailing slash.
        /// </summary>
        string DemoImgPath()
        {
            return CoreSystem.Instance.PathSplit(CoreSystem.Instance.SystemCache) + "DemoImg";
        }

        /// <summary>
        /// Ends with '/', so each entry's Img file name is appended directly.
        /// </summary>
        string DemoImgNetURL()
        {
            return CoreSystem.Instance.PathSplit(CoreSystem.Instance.ApiURL) + "Style/DemoImg/";
        }
        #endregion 函数

        #region 模块变量
        DemoModels XMLURL;
        /// <summary>
        /// The catalogue that every query, save and image download works on; LoadDemoInfoLocal and
        /// SynNetDemoInfo replace it.
        /// </summary>
        DemoModels demoModels_local;
        /// <summary>
        /// Stays null until LoadDemoInfoNet; NewerNetModels enumerates it, so it must only run
        /// after a successful download.
        /// </summary>
        DemoModels demoModels_Net;
        List<DemoModel> demoModels;
        #endregion 模块变量

        /// <summary>
        /// The link to the demo kit and its FPGA firmware.
        /// </summary>
        public HP.DemoKit.HPDemoKit HPDemoKit { get; } = new HP.DemoKit.HPDemoKit();

        public DemoManage()
        {
            XMLURL = new DemoModels();
            // Starts empty, so queries return empty lists and SaveDemoInfo can write a file before
            // anything is loaded.
            demoModels_local = new DemoModels();
        }

        #region 外部接口

        #region 配置文件操作
        /// <summary>
        /// 保存Demo信息
        /// </summary>
        public void SaveDemoInfo()
        {
            // Writes the whole local catalogue over the existing file.
            Tools.Serialize.Serializer.SerializerToFile(this.demoModels_local, DemoXMLInfoPath);
        }

        /// <summary>
        /// 加载Demo配置文件
        /// </summary>
        public void LoadDemoInfoLocal()
        {
            // A missing file is first created from the current in-memory catalogue, so the
            // deserialize below has something to read.
            if (!File.Exists(DemoXMLInfoPath))
                InitDemoInfo();
            demoModels_local = (DemoModels)Tools.Serialize.Serializer.XmlDeserializeFromFile(DemoXMLInfoPath, demoModels_local.GetType());
        }

        /// <summary>
        /// 加载网络Demo配置文件
        /// </summary>
        public void LoadDemoInfoNet()
        {
            // Null means the download or parse failed; the local catalogue is then left untouched.
            this.demoModels_Net = GetUpdateFileInfo(String.Format("{0}Model/Demo_Info.xml", XZLIB.HttpIO.PathSplit(CoreSystem.Instance.ApiURL)));
            if (this.demoModels_Net == null) return;
            foreach (var m in this.demoModels_local.Models)
            {
                // Takes the first newer match in network order, not the highest: local Ver 2 with
                // network entries Ver 5 then Ver 3 gives NewVer 5.
                var modelNet = NewerNetModels(m).FirstOrDefault();
                if (modelNet == null) continue;
                if (modelNet.Ver > m.Ver)//更新
                {
                    // Only NewVer changes and Ver stays, so IsNew keeps reporting the update; the
                    // file is saved after each marked entry.
                    m.NewVer = modelNet.Ver;
                    SaveDemoInfo();
                }
            }
        }

        /// <summary>
        /// 获取更新文件信息
        /// </summary>
        public DemoModels GetUpdateFileInfo(string url)
        {
            // The empty instance supplies the type for deserialization.
            var rst =new DemoModels();
            try
            {
                // Any stale temp file is removed first, so the File.Exists check below reflects
                // only this download.
                string path_tmp = DemoXMLInfoPath + ".tmp";
                if (File.Exists(path_tmp)) File.Delete(path_tmp);
                HttpIO.DownFile(url, path_tmp);
                if (File.Exists(path_tmp))
                {
                    // If parsing throws, the catch returns null and the temp file stays until the
                    // next call deletes it.
                    rst = (DemoModels)Tools.Serialize.Serializer.XmlDeserializeFromFile(path_tmp, rst.GetType());
                    if (File.Exists(path_tmp)) File.Delete(path_tmp);
                    return rst;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                // Every failure collapses to null, so callers cannot tell a network error from a
                // bad file.
                return null;
            }
        }
        #endregion 配置文件操作

        #region 实例管理
        /// <summary>
        /// 获取原厂实例
        /// </summary>
        public List<DemoModel> GetFactoryDemo()
        {
            // The list is new, but it holds the same DemoModel objects as the catalogue, so edits
            // to them are persisted by the next SaveDemoInfo.
            return (from model in demoModels_local.Models where model.Type == DemoType.Factory select model).ToList();
        }

        /// <summary>
        /// 获取厂家的Demo实例
        /// </summary>
        public List<DemoModel> GetFactoryDemo(int devID)
        {
            // Matches both the device ID and the Factory type.
            return (from model in demoModels_local.Models where model.DevID == devID && model.Type == DemoType.Factory select model).ToList();
        }

        /// <summary>
        /// 获取用例文件实例
        /// </summary>
        public List<DemoModel> GetControlDemo()
        {
            // Selects entries whose Type is DemoType.User.
            return (from model in demoModels_local.Models where model.Type == DemoType.User select model).ToList();
        }

        /// <summary>
        /// 获取用户的Demo实例
        /// </summary>
        public List<DemoModel> GetControlDemo(int devID)
        {
            return (from model in demoModels_local.Models where model.DevID == devID && model.Type == DemoType.User select model).ToList();
        }

        /// <summary>
        /// 获取网络同步器的Demo实例
        /// </summary>
        public List<DemoModel> GetComparisonNet_Local()
        {
            // Selects entries whose Type is DemoType.Comparison.
            return (from model in demoModels_local.Models where model.Type == DemoType.Comparison select model).ToList();
        }

        /// <summary>
        /// 获取Dmeo实例
        /// </summary>
        public DemoModel GetDemo_Local(int demoID, int ver)
        {
            // Needs an exact DemoID and Ver match; returns null when there is none, or the first
            // in list order when there are several.
            return (from model in demoModels_local.Models where model.DemoID == demoID && model.Ver == ver select model).FirstOrDefault();

        }

        /// <summary>
        /// 同步Demo
        /// </summary>
        public void SynNetDemoInfo()
        {
            // Unlike LoadDemoInfoNet, this replaces the local catalogue wholesale, so local-only
            // entries and recorded NewVer values are lost.
            DemoModels dms = GetUpdateFileInfo(String.Format("{0}Model/Demo_Info.xml", XZLIB.HttpIO.PathSplit(CoreSystem.Instance.ApiURL)));
            if (dms == null)
            {
                return;
            }
            else
            {
                this.demoModels_local = dms;
            }
            SaveDemoInfo();
        }

        /// <summary>
        /// 创建Demo工作目录
        /// </summary>
        public void InitDemoPath()//创建文件夹
        {
            if (!Directory.Exists(CoreSystem.Instance.SystemCache))//不存在
            {
                // CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(CoreSystem.Instance.SystemCache);//创建
            }
        }

        /// <summary>
        /// 初始化工程信息文件
        /// </summary>
        public void InitDemoInfo()
        {
            // Exceptions are swallowed, so a failed write shows up only when the file is next
            // read.
            try
            {
                SaveDemoInfo();
            }
            catch
            {
            }
        }

        //下载demo图片
        public void DownLoad_DemoImg()
        {
            // Prepares the image folder before any download writes into it.
            CoreSystem.Instance.InitPath(DemoImgPath());
            foreach (var model in demoModels_local.Models)
            {
                string url = this.DemoImgNetURL() + model.Img;
                string local = String.Format("{0}/{1}", this.DemoImgPath(), model.Img);
                // Img comes from the downloaded catalogue; a name such as "../x.png" would resolve
                // outside the image folder and is skipped.
                if (!IsInsideFolder(this.DemoImgPath(), local))
                    continue;
                // Files already present are never fetched again, so a changed image kept under the
                // same name keeps the old copy.
                if (!File.Exists(local))
                {
                    HttpIO.DownFile(url, local);
                }
            }
        }
        #endregion 实例管理
        #endregion 外部接口

        private static bool IsInsideFolder(string baseDir, string path)
        {
            try
            {
                // The trailing separator stops "C:\Cache\DemoImg2\a.png" from passing as inside
                // "C:\Cache\DemoImg"; the comparison ignores case.
                string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string full = Path.GetFullPath(path);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                // Paths that GetFullPath rejects count as outside.
                return false;
            }
        }

        /// <summary>
        /// Deferred query matching DemoID or Id, the same Type and a strictly greater Ver;
        /// demoModels_Net is read only when the result is enumerated.
        /// </summary>
        IEnumerable<DemoModel> NewerNetModels(DemoModel model)
		{
			return (from model_net in this.demoModels_Net.Models
                    where (model_net.DemoID == model.DemoID || model_net.Id == model.Id) && model_net.Ver > model.Ver && model_net.Type == model.Type 
            select model_net);
		}
    }

    #region Model
    [Serializable]
    public class DemoModel : EventArgs
    {
        private string name;
        private int ver;
        /// <summary>
        /// Zero means no update has been recorded; see IsNew.
        /// </summary>
        private int newVer;
        private int demoID;
        private DemoType type;
        private int devID;
        private string url;
        private string local;
        private int id;
        private string img;

        public string Url
        {
            get
            {
                return url;
            }
            set
            {
                url = value;
            }
        }

        public string Local
        {
            get
            {
                return local;
            }

            set
            {
                local = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public int Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        public string Img
        {
            get
            {
                return img;
            }

            set
            {
                img = value;
            }
        }

        public int DemoID
        {
            get
            {
                return demoID;
            }

            set
            {
                demoID = value;
            }
        }

        public int Ver
        {
            get
            {
                return ver;
            }

            set
            {
                ver = value;
            }
        }

        public DemoType Type
        {
            get
            {
                return type;
            }

            set
            {
                type = value;
            }
        }

        public int DevID
        {
            get
            {
                return devID;
            }

            set
            {
                devID = value;
            }
        }

        public int NewVer { get => newVer; set => newVer = value; }

        /// <summary>
        /// A missing file or any read error falls back to a clone of the NoDemo resource, so each
        /// caller gets its own bitmap.
        /// </summary>
        public Image GetImage()
        {
            try
            {
                string path_local = string.Format("{0}{1}", CoreSystem.Instance.PathSplit(CoreSystem.Instance.SystemCache) + "DemoImg/", img);
                if (File.Exists(path_local))
                {
                    return ImageSource.ReadImage(path_local);
                }
            }
            catch
            {

            }
            return Resource.NoDemo.Clone() as Bitmap;
        }

        public string NetURL()
        {
            // Builds nested folders under DemoURL, first Img and then the version number, and ends
            // with '/'.
            return string.Format("{0}{1}/", HttpIO.PathSplit(HttpIO.PathSplit(CoreSystem.Instance.DemoURL) + img), ver);
        }

        public string LocalPath()
        {
            // Mirrors the NetURL layout under SystemCache; IsExist checks this folder.
            return string.Format("{0}{1}/", HttpIO.PathSplit(CoreSystem.Instance.SystemCache) + img, ver);
        }

        public string LocalZip()
        {
            // Turns the version folder into a sibling zip: ".../a3/" becomes ".../a3.zip".
            return string.Format("{0}.zip", this.LocalPath().TrimEnd('/'));
        }

        public string GetFold()
        {
            // "Cam_Basic" gives "Cam", while a name with no underscore gives "Default文件夹"; a null
            // name throws.
            string[] strs = this.name.Split('_');
            return strs.Length > 1?strs[0] : "Default文件夹" ;
        }

        public bool IsExist()
        {
            return Directory.Exists(LocalPath());
        }

        public bool IsNew()
        {
            // Ver 2 with NewVer 3 is new; NewVer 0 (never set) or NewVer 2 is not.
            return this.NewVer != 0 && this.NewVer != this.Ver;
        }

        /// <summary>
        /// Keeps a public parameterless constructor, which XML deserializers such as XmlSerializer
        /// require.
        /// </summary>
        public DemoModel()
        {
        }
    }

    /// <summary>
    /// 集合
    /// </summary>
    [Serializable]
    public class DemoModels
    {
        private List<DemoModel> models;

        public List <DemoModel> Models
        {
            get { return models; }
            set { models = value; }
        }


        /// <summary>
        /// Any i at or past Count returns null, while a negative i throws from the list.
        /// </summary>
        public DemoModel this[int i]
        {
            get
            {
                if (i < this.models.Count)
                    return this.models[i];
                return null;
            }
        }

        public DemoModels()
        {
            // The list is created here so an empty catalogue serializes and queries never hit
            // null; deserialization may replace it.
            models = new List<DemoModel>();
        }


    }
    #endregion Model  
}
