using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AIO;
using Newtonsoft.Json;
using ZenneTro.FunctionInterface;
using ZenneTro.ResourcesInfoMessage;
using ZenneTro.ZenneTroPage;

namespace ZenneTro.ProjectInfo
{
    /// <summary>
    /// The open project. Its own data (screen size, pages and their widgets) is saved as JSON in the
    /// one project file; its resources stay in folders beside that file.
    /// </summary>
    public class ProjectManage
    {
        /// <summary>
        /// Full path of the project file.
        /// </summary>
        [JsonIgnore]
        public string ProjectPath { get; set; }

        /// <summary>
        /// The project's folder, ending with a separator: its resource folders are under it.
        /// </summary>
        [JsonIgnore]
        public string ProjectFilePath
        {
            get { return Path.GetDirectoryName(ProjectPath) + Path.DirectorySeparatorChar; }
        }

        [JsonIgnore]
        public string ProjPath
        {
            get { return ProjectFilePath; }
        }

        [JsonIgnore]
        public string project_path
        {
            get { return ProjectFilePath; }
        }

        [JsonIgnore]
        public bool isProject
        {
            get { return !string.IsNullOrEmpty(ProjectPath); }
        }

        /// <summary>
        /// Size of the device's screen, which is the size of every page.
        /// </summary>
        public Size HBFSet { get; set; } = new Size(800, 480);

        public PageInfoList PageList { get; set; } = new PageInfoList();

        /// <summary>
        /// The pictures of each picture library by the library's name in the project tree, once
        /// t_Pic has read them from the project's picture table.
        /// </summary>
        [JsonIgnore]
        public Dictionary<string, List<PicModel>> PicLibrary { get; set; }

        /// <summary>
        /// The device the project is made for.
        /// </summary>
        public HmiEquipment HmiEquipmentData { get; set; } = new HmiEquipment();

        [JsonIgnore]
        public HmiEquipment device
        {
            get { return HmiEquipmentData; }
        }

        public List<AudioModel> AudioModels { get; set; } = new List<AudioModel>();

        /// <summary>
        /// The folder under the project's folder that holds the videos and their "&lt;ID&gt;.xg" files.
        /// </summary>
        [JsonIgnore]
        public string VideosPath
        {
            get { return "Videos" + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// The fonts copied into the project's Font folder.
        /// </summary>
        public List<FontModel> Fonts { get; set; } = new List<FontModel>();

        /// <summary>
        /// The fonts at the sizes that the project uses.
        /// </summary>
        public List<Tag_advocabularyFont> font_list { get; set; } = new List<Tag_advocabularyFont>();

        /// <summary>
        /// Attribute values of the texts, by their father's ID.
        /// </summary>
        [JsonIgnore]
        public List<AttributeValues> AttributeValues { get; } = new List<AttributeValues>();

        /// <summary>
        /// The page being edited.
        /// </summary>
        [JsonIgnore]
        public ATKPageUIList CurPage { get; set; }

        /// <summary>
        /// The page list, told when the current page changes.
        /// </summary>
        [JsonIgnore]
        public IPageUIMessage PageUI { get; set; }

        /// <summary>
        /// Page actions in the order they were done ("AddPage uid", "DelPage uid").
        /// </summary>
        [JsonIgnore]
        public List<string> Actions { get; } = new List<string>();

        // The parts of the project that the forms reach under their own names: all are this one
        // project, its page list and the current page's widgets.
        [JsonIgnore]
        public ProjectManage Current
        {
            get { return this; }
        }

        [JsonIgnore]
        public ProjectManage ManagePageList
        {
            get { return this; }
        }

        [JsonIgnore]
        public ProjectManage PageOpreation
        {
            get { return this; }
        }

        [JsonIgnore]
        public ProjectManage history
        {
            get { return this; }
        }

        [JsonIgnore]
        public ProjectManage ControlGroup
        {
            get { return this; }
        }

        [JsonIgnore]
        public ProjectManage description
        {
            get { return this; }
        }

        [JsonIgnore]
        public ProjectManage Resources
        {
            get { return this; }
        }

        [JsonIgnore]
        public ProjectManage pageSystem
        {
            get { return this; }
        }

        [JsonIgnore]
        public List<ATKPageUIList> pageList
        {
            get { return PageList.Pages; }
        }

        [JsonIgnore]
        public PageInfoList AllPageUIList
        {
            get { return PageList; }
        }

        [JsonIgnore]
        public List<ControlBasic> ControlList
        {
            get { return CurPage != null ? CurPage.Controls : new List<ControlBasic>(); }
        }

        /// <summary>
        /// Baud rate of the serial download to the device.
        /// </summary>
        public UartBaud Baud { get; set; } = UartBaud.BAUD_115200;

        /// <summary>
        /// The project's version, sent to the device with a download (at most 4 characters).
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// The device application the project is made for.
        /// </summary>
        public EdgeInfo Edge { get; set; } = new EdgeInfo();

        /// <summary>
        /// Head of the image last sent to the device.
        /// </summary>
        [JsonIgnore]
        public EM_COM_HEAD_PARAM_PARSER Head = new EM_COM_HEAD_PARAM_PARSER();

        // The download reaches the project's settings and image as project.MiscParams.DLHead.AppFW: all are
        // the project itself.
        [JsonIgnore]
        public ProjectManage AppFW;

        public ProjectManage()
        {
            this.AppFW = this;
        }

        [JsonIgnore]
        public ProjectManage MiscParams
        {
            get { return this; }
        }

        [JsonIgnore]
        public ProjectManage DLHead
        {
            get { return this; }
        }

        // The project's settings and model under the emulator's names: the project itself.
        [JsonIgnore]
        public ProjectManage Info
        {
            get { return this; }
        }

        /// <summary>
        /// The image that a download sends: the project's own file, as nothing produces another.
        /// </summary>
        [JsonIgnore]
        public string DataForProduced
        {
            get { return ProjectPath; }
        }

        [JsonIgnore]
        public string LoaderForProduced
        {
            get { return ProjectPath; }
        }

        [JsonIgnore]
        public string FilePath
        {
            get { return ProjectPath; }
        }

        [JsonIgnore]
        public string ProjectName
        {
            get { return Path.GetFileNameWithoutExtension(ProjectPath); }
        }

        [JsonIgnore]
        public ProjectManage ProjectModel
        {
            get { return this; }
        }

        /// <summary>
        /// The pages, as the picture dialog walks them for the pictures they use.
        /// </summary>
        [JsonIgnore]
        public List<ATKPageUIList> Faceplate
        {
            get { return PageList.Pages; }
        }

        /// <summary>
        /// The picture dialog's pictures, read by PicManage from the project's resource folder.
        /// </summary>
        [JsonIgnore]
        public List<PicModel> PicList { get; set; } = new List<PicModel>();

        public enum EditState
        {
            View,
            Edit,
        }

        [JsonIgnore]
        public EditState EdiState { get; set; } = EditState.Edit;

        /// <summary>
        /// Reads the pictures of the resource folder ("/Res/") into PicList, numbered 1, 101, ...
        /// as the dialog numbers new ones.
        /// </summary>
        public void PicManage(string folder)
        {
            ResourcesStorage storage = new ResourcesStorage(ProjectPath, folder);
            storage.ReadResLib();
            PicList = storage.resBinFile.picInfoList.Select((info, i) => new PicModel { PicName = info.picName, PicID = 1 + i * 100, Width = info.picWidth, Height = info.picHeight, Pic = storage.ReadPic(info.picName) }).ToList();
        }

        [JsonIgnore]
        public ATKPageUIList CurUiList
        {
            get { return CurPage; }
        }

        /// <summary>
        /// The text encoding of the device.
        /// </summary>
        public EncodeType UiEncode { get; set; }

        /// <summary>
        /// The title and the icon of the device's screen.
        /// </summary>
        public string UITitleText { get; set; }

        public string HeadIconUrl { get; set; }

        private XZ.Edit.EditTextBox edit;

        /// <summary>
        /// The editor of the project's page files: closing a file tells that the page changed.
        /// </summary>
        [JsonIgnore]
        public XZ.Edit.EditTextBox editTextBox
        {
            get { return edit ?? (edit = new XZ.Edit.EditTextBox()); }
        }

        /// <summary>
        /// The emulator's settings saved in the project's folder, or null.
        /// </summary>
        public HMI.From.FormSub.EmulatorConfig ReadEmulatorConfig()
        {
            return HMI.From.FormSub.EmulatorConfig.Read(ProjectPath);
        }

        /// <summary>
        /// The function settings, edited in the system settings panel.
        /// </summary>
        public FunctionSet FunctionSet { get; set; } = new FunctionSet();

        /// <summary>
        /// Whether the project changed since it was opened or saved.
        /// </summary>
        [JsonIgnore]
        public bool Modified { get; set; }

        [JsonIgnore]
        public ProjectManage Document
        {
            get { return this; }
        }

        [JsonIgnore]
        public ProjectDir_Property DirSet
        {
            get { return new ProjectDir_Property(ProjectFilePath); }
        }

        public void Modefy()
        {
            Modified = true;
        }

        /// <summary>
        /// The page being edited: a script names a widget's events after the page's name.
        /// </summary>
        [JsonIgnore]
        public ATKPageUIList tc_All
        {
            get { return CurPage; }
        }

        /// <summary>
        /// Whether the project has its file.
        /// </summary>
        [JsonIgnore]
        public bool OpenFileFlag
        {
            get { return ProjectPath != null; }
        }

        /// <summary>
        /// Shows the list of the scripts' API; set by the main window.
        /// </summary>
        [JsonIgnore]
        public System.Action ApiList { get; set; }

        public void ShowCsv()
        {
            ApiList?.Invoke();
        }

        public void Action_AddPage(string uid)
        {
            Actions.Add("AddPage " + uid);
        }

        public void Action_DelPage(string uid)
        {
            Actions.Add("DelPage " + uid);
        }

        /// <summary>
        /// Starts an undo step; its actions are recorded when it is committed.
        /// </summary>
        public void BeginComEater()
        {
        }

        public void commit(string action)
        {
            Actions.Add(action);
        }

        /// <summary>
        /// Keeps a font copied into the Font folder (in place of one of the same ID) and uses it at
        /// its size.
        /// </summary>
        public void AddFont(FontModel font)
        {
            Fonts.RemoveAll(f => f.fontID == font.fontID);
            Fonts.Add(font);
            if (!font_list.Any(f => f.fontID == font.fontID && f.size == font.fontSize))
            {
                font_list.Add(new Tag_advocabularyFont { fontID = font.fontID, size = font.fontSize });
            }
        }

        /// <summary>
        /// Uses the tag's font at its size with its cache mode: a use of the same font and size
        /// takes the tag's place rather than being added twice.
        /// </summary>
        public Tag_advocabularyFont AddNoCoverFont(Tag_advocabularyFont tag, string ext)
        {
            font_list.RemoveAll(f => f.fontID == tag.fontID && f.size == tag.size);
            font_list.Add(tag);
            return tag;
        }

        /// <summary>
        /// Asks for another project file and puts copies of its pages after the page at index.
        /// </summary>
        public void LoadPageFromExpansion(int index)
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = "工程文件(*.atk;*.kml)|*.atk;*.kml" };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                LoadPageFromExpansion(index, dialog.FileName);
            }
        }

        public void LoadPageFromExpansion(int index, string path)
        {
            // Each page read from the other file takes the next free number of this project.
            foreach (ATKPageUIList page in Open(path).PageList.Pages)
            {
                ATKPageUIList added = PageList.AddPage(page.size);
                added.Name = page.Name;
                added.Controls = page.Controls;
                PageList.Pages.Remove(added);
                PageList.Pages.Insert(++index, added);
            }
        }

        /// <summary>
        /// A new project of the given file, with its first two pages, which stay.
        /// </summary>
        public static ProjectManage New(string path)
        {
            ProjectManage project = new ProjectManage { ProjectPath = path };
            project.PageList.AddPage(project.HBFSet);
            project.PageList.AddPage(project.HBFSet);
            return project;
        }

        public static ProjectManage Open(string path)
        {
            // Paths written for Windows (as the demo's) use backslashes.
            path = Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar));
            ProjectManage project = JsonConvert.DeserializeObject<ProjectManage>(File.ReadAllText(path)) ?? new ProjectManage();
            project.ProjectPath = path;
            project.CurPage = project.PageList.Pages.FirstOrDefault();
            return project;
        }

        public void Save()
        {
            File.WriteAllText(ProjectPath, JsonConvert.SerializeObject(this, Formatting.Indented));
            Modified = false;
        }
    }
}
