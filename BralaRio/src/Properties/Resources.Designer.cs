namespace BralaRio.Properties {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class Resources {
        
        internal static System.Drawing.Bitmap connectclass_img_btn1 {
            get {
                object obj = ResourceManager.GetObject("connectclass_img_btn1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap connectclass_tost_fs {
            get {
                object obj = ResourceManager.GetObject("connectclass_tost_fs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap connectclass_tost_fs1 {
            get {
                object obj = ResourceManager.GetObject("connectclass_tost_fs1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap connectclass_tost_tj {
            get {
                object obj = ResourceManager.GetObject("connectclass_tost_tj", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap connectclass_tost_tj1 {
            get {
                object obj = ResourceManager.GetObject("connectclass_tost_tj1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap connectclass_tost_ts {
            get {
                object obj = ResourceManager.GetObject("connectclass_tost_ts", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap connectclass_tost_ts1 {
            get {
                object obj = ResourceManager.GetObject("connectclass_tost_ts1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap connectclass1 {
            get {
                object obj = ResourceManager.GetObject("connectclass1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap course_icon_remind_2x {
            get {
                object obj = ResourceManager.GetObject("course_icon_remind_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap course_icon_remind_2x1 {
            get {
                object obj = ResourceManager.GetObject("course_icon_remind_2x1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap course_icon_remind_3x {
            get {
                object obj = ResourceManager.GetObject("course_icon_remind_3x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap course_icon_remind_3x1 {
            get {
                object obj = ResourceManager.GetObject("course_icon_remind_3x1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap down {
            get {
                object obj = ResourceManager.GetObject("down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap down_copy {
            get {
                object obj = ResourceManager.GetObject("down_copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap down_copy1 {
            get {
                object obj = ResourceManager.GetObject("down_copy1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap down1 {
            get {
                object obj = ResourceManager.GetObject("down1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eraser {
            get {
                object obj = ResourceManager.GetObject("eraser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eraser_default {
            get {
                object obj = ResourceManager.GetObject("eraser_default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eraser_default1 {
            get {
                object obj = ResourceManager.GetObject("eraser_default1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon eraser1 {
            get {
                object obj = ResourceManager.GetObject("eraser1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Example {
            get {
                object obj = ResourceManager.GetObject("Example", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Example1 {
            get {
                object obj = ResourceManager.GetObject("Example1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap excellent {
            get {
                object obj = ResourceManager.GetObject("excellent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap excellent1 {
            get {
                object obj = ResourceManager.GetObject("excellent1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap file {
            get {
                object obj = ResourceManager.GetObject("file", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap file1 {
            get {
                object obj = ResourceManager.GetObject("file1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap fileDefault {
            get {
                object obj = ResourceManager.GetObject("fileDefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap fileDefault1 {
            get {
                object obj = ResourceManager.GetObject("fileDefault1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap filePressed {
            get {
                object obj = ResourceManager.GetObject("filePressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap filePressed1 {
            get {
                object obj = ResourceManager.GetObject("filePressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap good {
            get {
                object obj = ResourceManager.GetObject("good", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap good1 {
            get {
                object obj = ResourceManager.GetObject("good1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Group_5 {
            get {
                object obj = ResourceManager.GetObject("Group_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Group_51 {
            get {
                object obj = ResourceManager.GetObject("Group_51", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap headdefault {
            get {
                object obj = ResourceManager.GetObject("headdefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap headdefault1 {
            get {
                object obj = ResourceManager.GetObject("headdefault1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap hint1 {
            get {
                object obj = ResourceManager.GetObject("hint1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap hint11 {
            get {
                object obj = ResourceManager.GetObject("hint11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap hint2 {
            get {
                object obj = ResourceManager.GetObject("hint2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap hint21 {
            get {
                object obj = ResourceManager.GetObject("hint21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap home_tab_huifang_default {
            get {
                object obj = ResourceManager.GetObject("home_tab_huifang_default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap home_tab_huifang_default1 {
            get {
                object obj = ResourceManager.GetObject("home_tab_huifang_default1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap home_tab_huifang_pressed {
            get {
                object obj = ResourceManager.GetObject("home_tab_huifang_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap home_tab_huifang_pressed1 {
            get {
                object obj = ResourceManager.GetObject("home_tab_huifang_pressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Homework {
            get {
                object obj = ResourceManager.GetObject("Homework", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Homework1 {
            get {
                object obj = ResourceManager.GetObject("Homework1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_Help {
            get {
                object obj = ResourceManager.GetObject("icon_Help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_Help1 {
            get {
                object obj = ResourceManager.GetObject("icon_Help1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_Ok {
            get {
                object obj = ResourceManager.GetObject("icon_Ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_Ok1 {
            get {
                object obj = ResourceManager.GetObject("icon_Ok1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgMicbubble {
            get {
                object obj = ResourceManager.GetObject("imgMicbubble", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgMicbubble1 {
            get {
                object obj = ResourceManager.GetObject("imgMicbubble1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgMicbubble11 {
            get {
                object obj = ResourceManager.GetObject("imgMicbubble11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgMicbubble2 {
            get {
                object obj = ResourceManager.GetObject("imgMicbubble2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgshortcut {
            get {
                object obj = ResourceManager.GetObject("imgshortcut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgshortcut1 {
            get {
                object obj = ResourceManager.GetObject("imgshortcut1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ImgSpeakerbubble {
            get {
                object obj = ResourceManager.GetObject("ImgSpeakerbubble", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ImgSpeakerbubble1 {
            get {
                object obj = ResourceManager.GetObject("ImgSpeakerbubble1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap input_password {
            get {
                object obj = ResourceManager.GetObject("input_password", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap input_password1 {
            get {
                object obj = ResourceManager.GetObject("input_password1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap input_user {
            get {
                object obj = ResourceManager.GetObject("input_user", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap input_user1 {
            get {
                object obj = ResourceManager.GetObject("input_user1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap judgeComplete {
            get {
                object obj = ResourceManager.GetObject("judgeComplete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap judgeComplete1 {
            get {
                object obj = ResourceManager.GetObject("judgeComplete1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lecture_icon_default {
            get {
                object obj = ResourceManager.GetObject("lecture_icon_default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lecture_icon_default1 {
            get {
                object obj = ResourceManager.GetObject("lecture_icon_default1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lecture_icon_js {
            get {
                object obj = ResourceManager.GetObject("lecture_icon_js", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lecture_icon_js1 {
            get {
                object obj = ResourceManager.GetObject("lecture_icon_js1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lecture_icon_pressed {
            get {
                object obj = ResourceManager.GetObject("lecture_icon_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lecture_icon_pressed1 {
            get {
                object obj = ResourceManager.GetObject("lecture_icon_pressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lecture_icon_wx {
            get {
                object obj = ResourceManager.GetObject("lecture_icon_wx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lecture_icon_wx1 {
            get {
                object obj = ResourceManager.GetObject("lecture_icon_wx1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lecture_icon_xz {
            get {
                object obj = ResourceManager.GetObject("lecture_icon_xz", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lecture_icon_xz1 {
            get {
                object obj = ResourceManager.GetObject("lecture_icon_xz1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lecture_icon_zd {
            get {
                object obj = ResourceManager.GetObject("lecture_icon_zd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lecture_icon_zd1 {
            get {
                object obj = ResourceManager.GetObject("lecture_icon_zd1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap line {
            get {
                object obj = ResourceManager.GetObject("line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap line1 {
            get {
                object obj = ResourceManager.GetObject("line1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap loading {
            get {
                object obj = ResourceManager.GetObject("loading", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap loading1 {
            get {
                object obj = ResourceManager.GetObject("loading1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LockIconClose {
            get {
                object obj = ResourceManager.GetObject("LockIconClose", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LockIconClose1 {
            get {
                object obj = ResourceManager.GetObject("LockIconClose1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LockIconMax {
            get {
                object obj = ResourceManager.GetObject("LockIconMax", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LockIconMax1 {
            get {
                object obj = ResourceManager.GetObject("LockIconMax1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LockIconMinium {
            get {
                object obj = ResourceManager.GetObject("LockIconMinium", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LockIconMinium1 {
            get {
                object obj = ResourceManager.GetObject("LockIconMinium1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LockImgExtend {
            get {
                object obj = ResourceManager.GetObject("LockImgExtend", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LockImgExtend1 {
            get {
                object obj = ResourceManager.GetObject("LockImgExtend1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logo_3x {
            get {
                object obj = ResourceManager.GetObject("logo_3x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logo_3x1 {
            get {
                object obj = ResourceManager.GetObject("logo_3x1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logUpLoad {
            get {
                object obj = ResourceManager.GetObject("logUpLoad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logUpLoad1 {
            get {
                object obj = ResourceManager.GetObject("logUpLoad1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap main_light_bkg_top123 {
            get {
                object obj = ResourceManager.GetObject("main_light_bkg_top123", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap main_light_bkg_top1231 {
            get {
                object obj = ResourceManager.GetObject("main_light_bkg_top1231", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap main_light_bkg_top124 {
            get {
                object obj = ResourceManager.GetObject("main_light_bkg_top124", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap main_light_bkg_top1241 {
            get {
                object obj = ResourceManager.GetObject("main_light_bkg_top1241", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mine_icon_circle {
            get {
                object obj = ResourceManager.GetObject("mine_icon_circle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mine_icon_circle_teacher {
            get {
                object obj = ResourceManager.GetObject("mine_icon_circle_teacher", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mine_img_result_ring {
            get {
                object obj = ResourceManager.GetObject("mine_img_result_ring", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mine_img_result_ring_teacher {
            get {
                object obj = ResourceManager.GetObject("mine_img_result_ring_teacher", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_dy_default {
            get {
                object obj = ResourceManager.GetObject("nav_icon_dy_default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_dy_default1 {
            get {
                object obj = ResourceManager.GetObject("nav_icon_dy_default1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_dy_pressed {
            get {
                object obj = ResourceManager.GetObject("nav_icon_dy_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_dy_pressed1 {
            get {
                object obj = ResourceManager.GetObject("nav_icon_dy_pressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_eraser_default {
            get {
                object obj = ResourceManager.GetObject("nav_icon_eraser_default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_eraser_default1 {
            get {
                object obj = ResourceManager.GetObject("nav_icon_eraser_default1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_eraser_pressed {
            get {
                object obj = ResourceManager.GetObject("nav_icon_eraser_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_eraser_pressed1 {
            get {
                object obj = ResourceManager.GetObject("nav_icon_eraser_pressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_tx {
            get {
                object obj = ResourceManager.GetObject("nav_icon_tx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_tx__selected {
            get {
                object obj = ResourceManager.GetObject("nav_icon_tx__selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_tx__selected1 {
            get {
                object obj = ResourceManager.GetObject("nav_icon_tx__selected1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_tx_default {
            get {
                object obj = ResourceManager.GetObject("nav_icon_tx_default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_tx_default1 {
            get {
                object obj = ResourceManager.GetObject("nav_icon_tx_default1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_tx_pressed {
            get {
                object obj = ResourceManager.GetObject("nav_icon_tx_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_tx_pressed1 {
            get {
                object obj = ResourceManager.GetObject("nav_icon_tx_pressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_tx1 {
            get {
                object obj = ResourceManager.GetObject("nav_icon_tx1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_wj__default {
            get {
                object obj = ResourceManager.GetObject("nav_icon_wj__default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_wj__default1 {
            get {
                object obj = ResourceManager.GetObject("nav_icon_wj__default1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_wj__selected {
            get {
                object obj = ResourceManager.GetObject("nav_icon_wj__selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_wj__selected1 {
            get {
                object obj = ResourceManager.GetObject("nav_icon_wj__selected1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_zp__default {
            get {
                object obj = ResourceManager.GetObject("nav_icon_zp__default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_zp__default1 {
            get {
                object obj = ResourceManager.GetObject("nav_icon_zp__default1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_zp__selected {
            get {
                object obj = ResourceManager.GetObject("nav_icon_zp__selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_icon_zp__selected1 {
            get {
                object obj = ResourceManager.GetObject("nav_icon_zp__selected1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap newDefault {
            get {
                object obj = ResourceManager.GetObject("newDefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap newDefault1 {
            get {
                object obj = ResourceManager.GetObject("newDefault1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap newPressed {
            get {
                object obj = ResourceManager.GetObject("newPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap newPressed1 {
            get {
                object obj = ResourceManager.GetObject("newPressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap notice_img_xf {
            get {
                object obj = ResourceManager.GetObject("notice_img_xf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap notice_img_xf1 {
            get {
                object obj = ResourceManager.GetObject("notice_img_xf1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap notice_img_yz {
            get {
                object obj = ResourceManager.GetObject("notice_img_yz", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap notice_img_yz1 {
            get {
                object obj = ResourceManager.GetObject("notice_img_yz1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap openDefault {
            get {
                object obj = ResourceManager.GetObject("openDefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap openDefault1 {
            get {
                object obj = ResourceManager.GetObject("openDefault1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap openPressed {
            get {
                object obj = ResourceManager.GetObject("openPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap openPressed1 {
            get {
                object obj = ResourceManager.GetObject("openPressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap outDefault {
            get {
                object obj = ResourceManager.GetObject("outDefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap outDefault1 {
            get {
                object obj = ResourceManager.GetObject("outDefault1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap outPressed {
            get {
                object obj = ResourceManager.GetObject("outPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap outPressed1 {
            get {
                object obj = ResourceManager.GetObject("outPressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Path {
            get {
                object obj = ResourceManager.GetObject("Path", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Path1 {
            get {
                object obj = ResourceManager.GetObject("Path1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pdfThumbnail {
            get {
                object obj = ResourceManager.GetObject("pdfThumbnail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pdfThumbnail1 {
            get {
                object obj = ResourceManager.GetObject("pdfThumbnail1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap penBlackDefault {
            get {
                object obj = ResourceManager.GetObject("penBlackDefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap penBlackDefault1 {
            get {
                object obj = ResourceManager.GetObject("penBlackDefault1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap penBlackPressed {
            get {
                object obj = ResourceManager.GetObject("penBlackPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap penBlackPressed1 {
            get {
                object obj = ResourceManager.GetObject("penBlackPressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap penBlueDefault {
            get {
                object obj = ResourceManager.GetObject("penBlueDefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap penBlueDefault1 {
            get {
                object obj = ResourceManager.GetObject("penBlueDefault1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap penBluePressed {
            get {
                object obj = ResourceManager.GetObject("penBluePressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
