using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using HMI.My;
using HMI.Protocol;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ZenneTro.Function;
using ZenneTro.ZenneTroAttrStruct;

namespace ZenneTro
{
    /// <summary>
    /// A widget on a page: its type, name, place, size and z-order, and its event scripts. Each
    /// event's entry is a ControlBasic of its own holding the script (EventText) and whether it
    /// runs (Ena).
    /// </summary>
    public class ControlBasic
    {
        private static int selectCount;
        private bool selected;
        private readonly ControlEventMap controls = new ControlEventMap();

        [JsonConverter(typeof(StringEnumConverter))]
        public ControlType Type { get; set; }

        public string Name { get; set; }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public int ZIndex { get; set; }

        /// <summary>
        /// The id of the library picture that the widget shows; 0 for none.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int PictureID { get; set; }

        /// <summary>
        /// The font of a text widget's text; none when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? FontID { get; set; }

        [JsonIgnore]
        public wid_type widType
        {
            get { return (wid_type)Type; }
        }

        /// <summary>
        /// A text widget's text; null for other widgets.
        /// </summary>
        [JsonIgnore]
        public object widget
        {
            get { return Type == ControlType.TEXT ? new MyRichText(this) : null; }
        }

        /// <summary>
        /// The name of the picture dialog's picture that the widget shows, or of its state's.
        /// The dialog renames and clears these only in enabled widgets.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string selectPicIndex { get; set; }

        public List<ControlState> stateList { get; set; } = new List<ControlState>();

        public bool ShouldSerializestateList()
        {
            return stateList.Count > 0;
        }

        [System.ComponentModel.DefaultValue(true)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public bool enable { get; set; } = true;

        /// <summary>
        /// A state of the widget (pressed, on, ...) with its own picture.
        /// </summary>
        public class ControlState
        {
            public string selectPicIndex { get; set; }
        }

        [JsonIgnore]
        public Rectangle Bounds
        {
            get { return new Rectangle(Left, Top, Width, Height); }
        }

        [JsonIgnore]
        public bool Selected
        {
            get { return selected; }
            set
            {
                if (value && !selected)
                {
                    SelectOrder = ++selectCount;
                }
                selected = value;
            }
        }

        /// <summary>
        /// When the widget was selected: the last selected one has the highest number.
        /// </summary>
        [JsonIgnore]
        public int SelectOrder { get; private set; }

        [JsonIgnore]
        public bool MouseOver { get; set; }

        /// <summary>
        /// The name by which scripts reach the widget.
        /// </summary>
        [JsonIgnore]
        public string ObjName
        {
            get { return Name; }
        }

        /// <summary>
        /// The attributes that a script can set: the name and the place and size.
        /// </summary>
        [JsonIgnore]
        public List<ControlAttr> ControlAttrList
        {
            get
            {
                List<ControlAttr> list = new List<ControlAttr> { new ControlAttr { Text = "Name", Group = "属性", ValueType = AttrType.String } };
                foreach (string name in new[] { "Left", "Top", "Width", "Height" })
                {
                    list.Add(new ControlAttr { Text = name, Group = "属性", ValueType = AttrType.Int });
                }
                return list;
            }
        }

        /// <summary>
        /// Every attribute of the list applies to the widget.
        /// </summary>
        public VALIDITY IsVailable(ControlAttr attr)
        {
            return ControlAttrList.Exists(a => a.Text == attr.Text) ? VALIDITY.VALID : VALIDITY.NULL;
        }

        /// <summary>
        /// A value is valid when it is not empty.
        /// </summary>
        public VALIDITY IsVailable(string value)
        {
            return string.IsNullOrEmpty(value) ? VALIDITY.NULL : VALIDITY.VALID;
        }

        /// <summary>
        /// The events a widget runs scripts for: every event for every widget type, none for an
        /// event's entry.
        /// </summary>
        [JsonIgnore]
        public List<ControlEvent> ControlEvent
        {
            get
            {
                return Enum.IsDefined(typeof(ControlType), Type) ? Enum.GetValues(typeof(ControlEvent)).Cast<ControlEvent>().ToList() : new List<ControlEvent>();
            }
        }

        /// <summary>
        /// The entry of each event; a new entry starts with the event's starting code from the
        /// program's INI file.
        /// </summary>
        public ControlEventMap Controls
        {
            get
            {
                foreach (ControlEvent item in ControlEvent)
                {
                    if (!controls.ContainsKey(item))
                    {
                        controls[item] = new ControlBasic { EventText = OperationINI.Read(Name, item.ToString()) };
                    }
                }
                return controls;
            }
        }

        public string EventText { get; set; }

        public bool Ena { get; set; } = true;

        [JsonIgnore]
        public ControlType DoType
        {
            get { return Type; }
        }

        [JsonIgnore]
        public int Layer
        {
            get { return ZIndex; }
        }

        /// <summary>
        /// A widget's own events are the top level of the names its scripts use.
        /// </summary>
        [JsonIgnore]
        public ControlBasic ControllerCore
        {
            get { return this; }
        }

        [JsonIgnore]
        public ControlBasic ControlIniFile
        {
            get { return this; }
        }

        /// <summary>
        /// The scripts of all the widget's events.
        /// </summary>
        [JsonIgnore]
        public string CodeInside
        {
            get { return string.Join("\n", Controls.Values.Select(c => c.EventText)); }
        }

        public void OnMouseLeave(object sender, EventArgs e)
        {
            MouseOver = false;
        }
    }
}
