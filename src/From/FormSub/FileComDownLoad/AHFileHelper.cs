/*
 * Gives a file data size of 0 for any path.
 */
namespace HMI.From.FormSub.FileComDownLoad
{
    class AHFileHelper
    {
        internal static int GetFileDataSize(object path)
        {
       return 0;
        }
    }
}
