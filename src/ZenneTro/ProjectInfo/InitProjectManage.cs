namespace ZenneTro.ProjectInfo
{
    public static class InitProjectManage
    {
        /// <summary>
        /// A number made from the two strings, by which a picture is stored and read again.
        /// </summary>
        public static string StringCompose(string first, string second)
        {
            return ((uint)(first + second).GetHashCode() % int.MaxValue).ToString();
        }
    }
}
