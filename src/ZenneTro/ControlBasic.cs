using System;
using System.Drawing;
using HMI.Protocol;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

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

        public void OnMouseLeave(object sender, EventArgs e)
        {
            MouseOver = false;
        }
    }
}
