/*
 * Holds the emulator window settings and an array of stored data entries, and saves all of it as
 * indented JSON in Emulator.json beside the project file. Read returns null when that file is
 * absent, so callers must build a default themselves. The get and set helpers act on the entry
 * selected by Index, so Models must be assigned and Index kept within its bounds before they are
 * called.
 */
using System;
using System.IO;
using HMI.From.FormSub.Emulator.Communication;
using Newtonsoft.Json;

namespace HMI.From.FormSub
{
    public class EmulatorConfig
    {
        private int index = 0;
        private EmulatorConfigDataModel[] models;

        /// <summary>
        /// DataModel集合
        /// </summary>
        public EmulatorConfigDataModel[] Models { get => models; set => models = value; }
        public int Index { get => index; set => index = value; }

        /// <summary>
        /// The emulator window's settings.
        /// </summary>
        public string EmulatorComName { get; set; }
        public string EmulatorDevComName { get; set; }
        public string EmulatorBaudrate { get; set; } = "115200";
        public bool IsReceHextring { get; set; }
        public bool IsSendHextring { get; set; }
        public bool IsAutoFrameEnd { get; set; }
        public bool EnterAddCMD { get; set; }
        /// <summary>
        /// JsonProperty makes Newtonsoft include this internal property in Save and Read, which
        /// would otherwise skip it as non-public.
        /// </summary>
        [JsonProperty]
        internal EmulatorModelType emulatorType { get; set; }

        /// <summary>
        /// The settings file in the folder of the project file.
        /// </summary>
        private static string FilePath(string projectPath)
        {
            // GetDirectoryName drops the file name, so for a project at dir/app.prj the settings
            // go to dir/Emulator.json.
            return Path.Combine(Path.GetDirectoryName(projectPath), "Emulator.json");
        }

        public void Save(string projectPath)
        {
            File.WriteAllText(FilePath(projectPath), JsonConvert.SerializeObject(this, Formatting.Indented));
        }

        public static EmulatorConfig Read(string projectPath)
        {
            string path = FilePath(projectPath);
            return File.Exists(path) ? JsonConvert.DeserializeObject<EmulatorConfig>(File.ReadAllText(path)) : null;
        }

        /// <summary>
        /// Throws if models is null or index is outside the array, and the same holds for the other
        /// three helpers.
        /// </summary>
        public string GetStrData()
        {
            return models[index].StrData1;
        }
        public bool GetIsHex()
        {
            return models[index].IsHex;
        }


        public void SetStrData(string str)
        {
            models[index].StrData1 = str;
        }

        public void SetIsHex(bool b)
        {
            models[index].IsHex = b;
        }
    }
}
