namespace Res.Properties {
    /// <summary>
    /// The event editor toolbar's images. Those that HMI.Properties holds under other names come
    /// from there; every one is null, as all the program's images are.
    /// </summary>
    internal class Resources {
        
        internal static System.Drawing.Bitmap chexiaozhushi_ {
            get {
                return global::HMI.Properties.Resources.EventEditForm_CancelNote;
            }
        }
        
        internal static System.Drawing.Bitmap zhushi_ {
            get {
                return global::HMI.Properties.Resources.EventEditForm_Note;
            }
        }
        
        internal static System.Drawing.Bitmap Lock_ {
            get {
                return global::HMI.Properties.Resources.EventEditForm_Lock;
            }
        }
        
        internal static System.Drawing.Bitmap UnLock_ {
            get {
                return global::HMI.Properties.Resources.EventEditForm_Lock2;
            }
        }
        
        internal static System.Drawing.Bitmap Find_ {
            get {
                return global::HMI.Properties.Resources.EventEditForm_Find;
            }
        }
        
        internal static System.Drawing.Bitmap MessageAPI_ {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap GetSd_ {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap PageSet_ {
            get {
                return global::HMI.Properties.Resource_Blockly.SysAPI_Page;
            }
        }
        
        internal static System.Drawing.Bitmap GetValue_ {
            get {
                return global::HMI.Properties.Resource_Blockly.SysAPI_Get;
            }
        }
        
        internal static System.Drawing.Bitmap Play_ {
            get {
                return global::HMI.Properties.Resource_Blockly.SysAPI_Play;
            }
        }
        
        internal static System.Drawing.Bitmap ObjMove_ {
            get {
                return global::HMI.Properties.Resource_Blockly.SysAPI_Move;
            }
        }
        
        internal static System.Drawing.Bitmap MouseClick_ {
            get {
                return global::HMI.Properties.Resource_Blockly.SysAPI_Click;
            }
        }
        
        internal static System.Drawing.Bitmap Visible_ {
            get {
                return global::HMI.Properties.Resource_Blockly.SysAPI_Vis;
            }
        }
        
        internal static System.Drawing.Bitmap AddCurve_ {
            get {
                return global::HMI.Properties.Resource_Blockly.SysAPI_Cadd;
            }
        }
        
        internal static System.Drawing.Bitmap MouseCovx_ {
            get {
                return global::HMI.Properties.Resource_Blockly.SysAPI_Covx;
            }
        }
        
        internal static System.Drawing.Bitmap SysReset_ {
            get {
                return global::HMI.Properties.Resource_Blockly.SysAPI_Rest;
            }
        }
        
        internal static System.Drawing.Bitmap SysAlarmAck_ {
            get {
                return global::HMI.Properties.Resource_Blockly.SysAPI_ACK;
            }
        }
        
        internal static System.Drawing.Bitmap RTCS_ {
            get {
                return global::HMI.Properties.Resource_Blockly.SysAPI_Rtcs;
            }
        }
        
        internal static System.Drawing.Bitmap Beep_ {
            get {
                return global::HMI.Properties.Resource_Blockly.SysAPIBeep;
            }
        }
        
        internal static System.Drawing.Bitmap Version_ {
            get {
                return global::HMI.Properties.Resource_Blockly.SysAPI_version;
            }
        }
        
        internal static System.Drawing.Bitmap Random_ {
            get {
                return global::HMI.Properties.Resource_Blockly.SysAPI_randset;
            }
        }
        
        internal static System.Drawing.Bitmap ClearCurve_ {
            get {
                return global::HMI.Properties.Resource_Blockly.SysAPI_Cclear;
            }
        }
        
        internal static System.Drawing.Bitmap DataLog_ {
            get {
                return global::HMI.Properties.Resource_Blockly.SysAPI_Caddt;
            }
        }
        
        internal static System.Drawing.Bitmap Print_ {
            get {
                return global::HMI.Properties.Resource_Blockly.SysAPI_Print;
            }
        }
        
        internal static System.Drawing.Bitmap PrintHard_ {
            get {
                return global::HMI.Properties.Resource_Blockly.SysAPI_Printh;
            }
        }
    }
}
