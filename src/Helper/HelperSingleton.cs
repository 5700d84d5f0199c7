namespace HMI.Helper
{
    /// <summary>
    /// One shared instance of T per program.
    /// </summary>
    public static class HelperSingleton<T> where T : new()
    {
        private static readonly T instance = new T();

        public static T GetInstance()
        {
            return instance;
        }
    }
}
