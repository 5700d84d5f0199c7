using System;

namespace PropertyGridEx.MyAttrs
{
    /// <summary>
    /// What a settings property holds: an HMI text of at most Length characters, or a hex string
    /// of Length bytes.
    /// </summary>
    public class MyAttributes : Attribute
    {
        public MyAttributes(string kind, int length)
        {
            Kind = kind;
            Length = length;
        }

        public string Kind { get; }

        public int Length { get; }

        public static Attribute MyAttrsValueHMIText(int maxLength)
        {
            return new MyAttributes("HMIText", maxLength);
        }

        public static Attribute MyAttrsValueHMIStringHex(int bytes)
        {
            return new MyAttributes("HMIStringHex", bytes);
        }
    }
}
