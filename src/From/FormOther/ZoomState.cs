/*
 * Nine zoom states: NONE (0), then edges and corners clockwise from LEFT.
 */
using System.Windows.Forms;

namespace HMI.From.FormOther
{
    public enum ZoomState
    {
        NONE,
        LEFT,
        LEFTTOP,
        TOP,
        RIGHTTOP,
        RIGHT,
        RIGHTBOTTOM,
        BOTTOM,
        LEFTBOTTOM
    }
}
