using System;
using System.Collections.Generic;
using System.Drawing;
using HMI.Protocol;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ZenneTro.ZenneTroAttrStruct;

namespace ZenneTro
{
    /// <summary>
    /// A widget on a page: its type, name, place, size and z-order.
    /// </summary>
    public class ControlBasic
    {
        private static int selectCount;
        private bool selected;

        [JsonConverter(typeof(StringEnumConverter))]
        public ControlType Type { get; set; }

        public string Name { get; set; }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public int ZIndex { get; set; }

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

        public void OnMouseLeave(object sender, EventArgs e)
        {
            MouseOver = false;
        }
    }
}
