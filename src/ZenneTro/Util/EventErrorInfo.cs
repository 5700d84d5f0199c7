namespace ZenneTro.Util
{
    /// <summary>
    /// An error in a widget's event script: where it is (line counted from 1) and its text.
    /// </summary>
    public class EventErrorInfo
    {
        public int page_id;
        public string control_id;
        public ControlEvent event_id;
        public int line;
        public string content;
    }
}
