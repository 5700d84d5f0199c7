
/*
 * One stored text entry and whether it is treated as hexadecimal, defaulting to false.
 */
namespace HMI.From.FormSub
{
    public class EmulatorConfigDataModel
    {
        private string strData1;
        private bool isHex = false;

        public string StrData1 { get => strData1; set => strData1 = value; }
        public bool IsHex { get => isHex; set => isHex = value; }
    }
}
