/*
 * Exposes a fixed set of static, typed accessors for Bitmap, Icon and byte[] values, plus the
 * ResourceManager and Culture members that sit beside them. Every getter in the class returns
 * null. That covers ResourceManager, Culture and each image, icon and byte-array property,
 * including the four pic_ properties at the end, which forward to Resources_Add, Resources_Del,
 * Resources_AllDel and Resources_Replace. No state is shared: both static fields stay null and
 * nothing reads them, and the Culture setter discards its value. The order or number of calls
 * therefore never changes any result, and any caller that dereferences a value from here must
 * check for null first.
 */
namespace HMI.Properties {
    /// <summary>
    /// DebuggerNonUserCode applies to every member of the class. With Just My Code enabled, the
    /// debugger steps over these getters rather than into them, so a null coming out of them shows
    /// up first in the calling code.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    internal class Resources {
        
        /// <summary>
        /// Never read or assigned. ResourceManager returns null without touching
        /// this field.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Never read or assigned. Culture returns null and its setter discards
        /// the value, so this field keeps its default of null.
        /// </summary>
        private static object resourceCulture;
        
        /// <summary>
        /// Every member is static, so an instance carries no state and reaches nothing extra. Being
        /// internal, the constructor can be called only from this assembly. The attribute silences
        /// the code-analysis rule about uncalled private code for it.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        /// Advanced editor-browsable state hides ResourceManager from code completion in editors
        /// that filter advanced members. It stays fully callable.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Nothing is created, cached or stored in resourceMan. Every read yields the same
                // null, so a call such as ResourceManager.GetString("x") throws
                // NullReferenceException before any lookup happens.
                return null;
            }
        }
        
        /// <summary>
        /// Culture takes the same advanced-member hiding and uncalled-code suppression as the
        /// members above.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // The getter ignores any earlier assignment. After Culture = new
                // CultureInfo("de-DE"), reading Culture still gives null.
                return null;
            }
            // The empty body drops the assigned value. resourceCulture is not written, and neither
            // the thread's CurrentCulture nor its CurrentUICulture changes. Assigning null or any
            // culture has the same non-effect.
            set {
            }
        }
        
        /// <summary>
        /// Each Bitmap property from here on is get-only and returns null. Reading
        /// _1_atk_button.Width throws NullReferenceException, and passing it to Graphics.DrawImage
        /// throws ArgumentNullException. Assigning it to a PictureBox or Button Image property
        /// leaves that control with no image.
        /// </summary>
        internal static System.Drawing.Bitmap _1_atk_button {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// The members appear in text order rather than numeric order, so _10 through _19 sit
        /// between _1 and _2, and _20 through _24 come after _2.
        /// </summary>
        internal static System.Drawing.Bitmap _10_atk_audio {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap _11_atk_video {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// _12_atk_text and atk_text are separate properties with no link between them. Both return
        /// null, so swapping one reference for the other changes nothing at run time.
        /// </summary>
        internal static System.Drawing.Bitmap _12_atk_text {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap _13_atk_text_scroll {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// _14_atk_text_num, _15_atk_text_dec and _13_atk_text_scroll each have an atk_ counterpart
        /// with the same suffix. Each pair is still two independent getters.
        /// </summary>
        internal static System.Drawing.Bitmap _14_atk_text_num {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap _15_atk_text_dec {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// _16_atk_text_slide and _17_atk_text_menu have no atk_-prefixed counterpart anywhere in
        /// the class.
        /// </summary>
        internal static System.Drawing.Bitmap _16_atk_text_slide {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap _17_atk_text_menu {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap _18_atk_scroll_bar {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap _19_atk_picture {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// _2_button_lock drops the atk_ part its neighbours carry. Its closest counterpart,
        /// atk_button_lock, is a separate getter.
        /// </summary>
        internal static System.Drawing.Bitmap _2_button_lock {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// _20_text_roller pairs by suffix with atk_txt_roller, but the spellings differ (text and
        /// txt). Code that builds member names from a shared suffix would not find both.
        /// </summary>
        internal static System.Drawing.Bitmap _20_text_roller {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap _21_atk_timer {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap _22_atk_value {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// _23_atk_fsview and _24_atk_FsView differ in prefix and in letter case. C# identifiers
        /// are case-sensitive, so these are two independent properties, and any reference must
        /// match the case exactly.
        /// </summary>
        internal static System.Drawing.Bitmap _23_atk_fsview {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap _24_atk_FsView {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// _3_atk_CheckBox uses a capital C and B, while atk_checkbox is all lower case. A lookup
        /// by name, such as through reflection with default binding flags, must use each spelling
        /// as written.
        /// </summary>
        internal static System.Drawing.Bitmap _3_atk_CheckBox {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap _4_atk_switch {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap _5_atk_slider {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap _6_atk_bar {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap _7_atk_gauge {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap _8_atk_chart {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap _9_atk_qrcode {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// AddHSpac has no setter, so the value cannot be replaced from outside. A different image
        /// can only come from changing this getter.
        /// </summary>
        internal static System.Drawing.Bitmap AddHSpac {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap AddVSpac {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// The byte-array properties return null, not an empty array. result.Length throws
        /// NullReferenceException, new MemoryStream(result) throws ArgumentNullException, and a
        /// foreach over it throws too, so a null check has to come before any read.
        /// </summary>
        internal static byte[] Alibaba_PuHuiTi_Medium {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// This byte array is independent of the previous one. No buffer is shared, and each read
        /// evaluates its own getter.
        /// </summary>
        internal static byte[] Alibaba_PuHuiTi_Regular {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// AlignBottom, AlignHcen, AlignLeft, AlignRight, AlignTop and AlignVcen all return null,
        /// so reference comparison cannot tell them apart. For example, AlignLeft == AlignRight
        /// evaluates to true.
        /// </summary>
        internal static System.Drawing.Bitmap AlignBottom {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap AlignHcen {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap AlignLeft {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap AlignRight {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap AlignTop {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap AlignVcen {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// angly_0 carries an underscore that angly90, angly180 and angly270 lack. A name built by
        /// joining "angly" with an angle value would miss this one.
        /// </summary>
        internal static System.Drawing.Bitmap angly_0 {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap angly180 {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap angly270 {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap angly90 {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// Twelve atk_ properties (circleslider, gif, imgnum, kb_en, kb_full, kb_num, kb_user,
        /// list, moust, rtc, screen and touch) have no numbered counterpart. Every other atk_ name
        /// here does.
        /// </summary>
        internal static System.Drawing.Bitmap atk_audio {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_bar {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_button {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_button_lock {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_chart {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_checkbox {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_circleslider {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_gauge {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_gif {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_imgnum {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// atk_kb_en, atk_kb_full, atk_kb_num and atk_kb_user are Bitmaps. KB_Full further down is
        /// a byte[], so despite the similar names the two cannot be assigned to each other.
        /// </summary>
        internal static System.Drawing.Bitmap atk_kb_en {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_kb_full {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_kb_num {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_kb_user {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_list {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_moust {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_picture {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_qrcode {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_rtc {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_screen {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_scroll_bar {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_slider {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_switch {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_text {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_text_dec {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_text_num {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_text_scroll {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_timer {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_touch {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_txt_roller {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_value {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap atk_video {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// cmb_bg_80_26 and Debug_Cmb_bg_80 are different properties with different capitalisation
        /// of Cmb. Each returns its own null.
        /// </summary>
        internal static System.Drawing.Bitmap cmb_bg_80_26 {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// Two prefixes are spelled differently: Compli_ on CopyUDisk and OpenProjectPath, and
        /// Complie_ on the next five. Each reference must use the prefix as written.
        /// </summary>
        internal static System.Drawing.Bitmap Compli_CopyUDisk {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Compli_OpenProjectPath {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Complie_Bg {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Complie_Complie {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Complie_Debug {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Complie_Download {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Complie_SD {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Control_kb_full_bg {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// The _0, _1 and _2 variants of Debug_Btn_bg_110 and Debug_Btn_bg_80 all return null. The
        /// three states of each are therefore indistinguishable at run time.
        /// </summary>
        internal static System.Drawing.Bitmap Debug_Btn_bg_110_0 {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Debug_Btn_bg_110_1 {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Debug_Btn_bg_110_2 {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Debug_Btn_bg_80_0 {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Debug_Btn_bg_80_1 {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Debug_Btn_bg_80_2 {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Debug_Cmb_bg_100 {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Debug_Cmb_bg_80 {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap demoDef {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap demoDownLoad {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// EqualHeight, EqualHspac, EqualSize, EqualVSpac and EqualWidth share a prefix but no
        /// code. EqualHspac has a lower-case s where EqualVSpac and AddHSpac use an upper-case S.
        /// </summary>
        internal static System.Drawing.Bitmap EqualHeight {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap EqualHspac {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap EqualSize {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap EqualVSpac {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap EqualWidth {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap EventEditForm_CancelNote {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap EventEditForm_Find {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// EventEditForm_Lock and EventEditForm_Lock2 are separate getters. Neither reads the
        /// other.
        /// </summary>
        internal static System.Drawing.Bitmap EventEditForm_Lock {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap EventEditForm_Lock2 {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap EventEditForm_Note {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap FormStart_TopBg {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// hmi_Logo is an Icon, not a Bitmap, so hmi_Logo.ToBitmap() throws NullReferenceException
        /// rather than producing an image.
        /// </summary>
        internal static System.Drawing.Icon hmi_Logo {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// The font preview window's icon: null, like hmi_Logo.
        /// </summary>
        internal static System.Drawing.Icon preview {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// KB_Full is the third byte[] property. The same null rules apply as for the two byte
        /// arrays above: check it before reading Length or wrapping it in a stream.
        /// </summary>
        internal static byte[] KB_Full {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap LayerOperate_Bottom {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap LayerOperate_Top {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Layout_Bg {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// LayoutBottom and LayoutTop are distinct from the six LayoutPage properties that follow,
        /// and from Layout_Bg above, even though all share the Layout stem.
        /// </summary>
        internal static System.Drawing.Bitmap LayoutBottom {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap LayoutPageBottom {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap LayoutPageHCen {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap LayoutPageLeft {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap LayoutPageRight {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap LayoutPageTop {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap LayoutPageVCen {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap LayoutTop {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// LessHSpac and LessVSpac mirror AddHSpac and AddVSpac in naming only. No code links the
        /// Add, Less and Equal groups.
        /// </summary>
        internal static System.Drawing.Bitmap LessHSpac {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap LessVSpac {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// Logo and Logo_64 are Bitmaps, while LogoIco_64 is an Icon. A value of one type cannot
        /// stand in for the other without conversion, and each returns null.
        /// </summary>
        internal static System.Drawing.Bitmap Logo {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Logo_64 {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Icon LogoIco_64 {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// MennuIcon is spelled with a double n, unlike the Menu_ properties after it. References
        /// must match that spelling.
        /// </summary>
        internal static System.Drawing.Bitmap MennuIcon {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Menu_Back {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Menu_Close {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Menu_Control_Bg {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Menu_Control_Bg1 {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Menu_Demo {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Menu_NewProject {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Menu_OpenProject {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Menu_Option {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Menu_Other_Bg {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Menu_Reseat {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Menu_Save {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Menu_Tool_Bg {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// Three prefixes coexist: MenuOthe_ on two members, MenuOther_ on the rest, and DataCen
        /// versus DataCenter. MenuOthe_DataCen, MenuOthe_DataCen2 and MenuOther_DataCenter are
        /// three separate getters.
        /// </summary>
        internal static System.Drawing.Bitmap MenuOthe_DataCen {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap MenuOthe_DataCen2 {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap MenuOther_AboutUs {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap MenuOther_AVConver {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap MenuOther_DataCenter {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap MenuOther_Font {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap MenuOther_GifTool {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap MenuOther_ResetLayout {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap MenuOther_SofterWareUpdate {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap MenuOther_Start {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap MenuOther_UpdateLog {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// OpenFile_Computer, OpenFile_File and OpenFile_Recntlye each return null independently.
        /// Recntlye is used as spelled.
        /// </summary>
        internal static System.Drawing.Bitmap OpenFile_Computer {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap OpenFile_File {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap OpenFile_Recntlye {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// The four ProjectHistory_ properties share only the prefix. ProjectHistory_Close and
        /// ProjectHistory_Close_Arrow_Top are unrelated getters.
        /// </summary>
        internal static System.Drawing.Bitmap ProjectHistory_Arrow_Bottom {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap ProjectHistory_Close {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap ProjectHistory_Close_Arrow_Top {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap ProjectHistory_Logo {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// Resources_Add, Resources_Del, Resources_AllDel and Resources_Replace feed pic_AddItem,
        /// pic_DelItem, pic_DelAllItem and pic_ReplaceItem. Changing any of these four getters
        /// changes the matching pic_ property as well.
        /// </summary>
        internal static System.Drawing.Bitmap Resources_Add {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Resources_AllDel {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Resources_Del {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Resources_Replace {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap startForm {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// TopMenu_Redo and TopMenu_Redo_N are separate, as are TopMenu_Undo and TopMenu_Undo_N. A
        /// caller switching between the two of a pair gets null either way.
        /// </summary>
        internal static System.Drawing.Bitmap TopMenu_Redo {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap TopMenu_Redo_N {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap TopMenu_Save {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap TopMenu_Undo {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap TopMenu_Undo_N {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap TopMenu_Zero {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap weixin {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// The word_ group splits into word_back and word_start, then eleven word_UI_ members.
        /// word_UI_max and word_UI_max_n are independent getters.
        /// </summary>
        internal static System.Drawing.Bitmap word_back {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap word_start {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap word_UI_back {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap word_UI_close {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap word_UI_dropdown {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap word_UI_history {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap word_UI_max {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap word_UI_max_n {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap word_UI_min {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap word_UI_Open {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap word_UI_page {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap word_UI_redo {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// word_UI_save, TopMenu_Save, Menu_Save and Save further down are four distinct
        /// properties. Because names are case-sensitive, Save and save would also be different
        /// members.
        /// </summary>
        internal static System.Drawing.Bitmap word_UI_save {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap word_UI_start {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap word_UI_undo {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap picBackDownL1 {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap DownDrop2 {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// add is lower case and has no link to Resources_Add or pic_AddItem. Only the pic_
        /// property forwards to the Resources_ one.
        /// </summary>
        internal static System.Drawing.Bitmap add {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap newbuild {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap demo {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap Save {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// restart and Menu_Reseat are unrelated getters despite the similar meaning their names
        /// suggest.
        /// </summary>
        internal static System.Drawing.Bitmap restart {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap close {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap startnow {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap fast {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap info {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap cancel {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// C# accepts Unicode letters in identifiers, so these two byte[] properties must be
        /// referenced with exactly the same characters. They follow the same null rules as the
        /// other byte arrays.
        /// </summary>
        internal static byte[] 工程历史选中 {
            get {
                return null;
            }
        }
        
        internal static byte[] 移除选中图片 {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// HMI_MODEL and NoDemo are ordinary Bitmap getters like the rest. Each read returns null.
        /// </summary>
        internal static System.Drawing.Bitmap HMI_MODEL {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap NoDemo {
            get {
                return null;
            }
        }
        
        internal static System.Drawing.Bitmap pic_AddItem {
            get {
                // pic_AddItem holds no value of its own. Each read runs the Resources_Add getter
                // and returns its result, null here, so the two names always agree and nothing is
                // cached between reads.
                return Resources_Add;
            }
        }
        
        internal static System.Drawing.Bitmap pic_DelItem {
            get {
                // pic_DelItem forwards the same way to Resources_Del. It returns whatever that
                // getter returns on each call.
                return Resources_Del;
            }
        }
        
        internal static System.Drawing.Bitmap pic_DelAllItem {
            get {
                // The word order differs across the pair: pic_DelAllItem reads Resources_AllDel,
                // not a member named Resources_DelAll.
                return Resources_AllDel;
            }
        }
        
        internal static System.Drawing.Bitmap pic_ReplaceItem {
            get {
                // pic_ReplaceItem reads Resources_Replace on every access. It stays null for as
                // long as that getter does.
                return Resources_Replace;
            }
        }
    }
}
