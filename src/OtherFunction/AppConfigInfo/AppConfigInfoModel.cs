namespace HMI.OtherFunction.AppConfigInfo
{
    /// <summary>
    /// Only the public FontFamily field is visible to callers; the private field of the same name
    /// stays separate.
    /// </summary>
    class AppConfigInfoModel
    {
        private object fontFamily;

        public object FontFamily;
    }
}
