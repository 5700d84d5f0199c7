/*
 * Plain data classes describe the available hardware as a tree. A HardWareInfo holds series, each
 * series holds models, and each model carries a screen size label, resolution, hardware version
 * list and description. None of the classes fills or checks its lists, so they stay null until
 * assigned.
 */
using ZenneTro;
using System;
using System.Collections.Generic;

namespace HMI.From.FormSub.Emulator
{
    /// <summary>
    /// 硬件信息介绍
    /// </summary>
    public class HardWareInfo
    {

        private List<HardWareInfoSerial> hwInfoSerials;

        public List<HardWareInfoSerial> HwInfoSerials { get => hwInfoSerials; set => hwInfoSerials = value; }
    }

    public class HardWareInfoSerial
    {
        private string name;
        private List<HWInfoModel> hWInfoModels;

        public string Name { get => name; set => name = value; }
        public List<HWInfoModel> HWInfoModels { get => hWInfoModels; set => hWInfoModels = value; }
    }

    public class HWInfoModel
    {
        private string name;
        private _hmi_inch _Hmi_Inch;
        private string inch;
        private UInt16 widht;
        private UInt16 height;
        private List<int> hWVer;
        int hwVerIndex = 0;
        public int HwVerIndex;
        private string description;


        public string Name { get => name; set => name = value; }
        public _hmi_inch Hmi_Inch { get => _Hmi_Inch; set => _Hmi_Inch = value; }
        public string Inch { get => inch; set => inch = value; }
        public ushort Widht { get => widht; set => widht = value; }
        public ushort Height { get => height; set => height = value; }
        public List<int> HWVer { get => hWVer; set => hWVer = value; }
        public string Description { get => description; set => description = value; }

        /// <summary>
        /// For Name "A 1", Widht 480 and Height 272, the text ends in "A1 W480xH272", preceded by
        /// Hmi_Inch's own text and a space. A null Name makes Replace throw.
        /// </summary>
        public override string ToString()
        {
            return $"{Hmi_Inch} {Name.Replace(" ","")} W{Widht}xH{Height}";
        }
    }
}
