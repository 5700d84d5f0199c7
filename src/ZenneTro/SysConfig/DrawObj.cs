/*
 * Defines a text setting, its coloured parts, and the converter that turns a typed string into a
 * new setting holding just that text. After such a conversion IsTextBreak is false and the parts
 * list is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace ZenneTro
{
    /// <summary>
    /// A text setting: its text, and when IsTextBreak is set, its parts in their colours. A
    /// property grid edits it as its text.
    /// </summary>
    [TypeConverter(typeof(DrawObjConverter))]
    public class DrawObj
    {
        /// <summary>
        /// Starts as an empty string, so ControlCheck can read its Length and characters before any
        /// edit.
        /// </summary>
        public string text { get; set; } = "";

        public bool IsTextBreak { get; set; }

        /// <summary>
        /// Getter only: callers fill this same list rather than replacing it.
        /// </summary>
        public List<TextEvery> textEvery { get; } = new List<TextEvery>();

        public override string ToString()
        {
            return text;
        }
    }

    public class TextEvery
    {
        public TextEvery(string text, Color color)
        {
            Text = text;
            Color = color;
        }

        public string Text { get; }

        public Color Color { get; }
    }

    public class DrawObjConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // A string becomes a fresh DrawObj, dropping any earlier parts. Other values go to the
            // base converter.
            return value is string ? new DrawObj { text = (string)value } : base.ConvertFrom(context, culture, value);
        }
    }
}
