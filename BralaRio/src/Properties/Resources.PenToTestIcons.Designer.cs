namespace BralaRio.Properties {
    internal partial class Resources {

        internal static System.Drawing.Bitmap penBluePressed1 {
            get {
                object obj = ResourceManager.GetObject("penBluePressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap penGreenDefault {
            get {
                object obj = ResourceManager.GetObject("penGreenDefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap penGreenDefault1 {
            get {
                object obj = ResourceManager.GetObject("penGreenDefault1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap penGreenPressed {
            get {
                object obj = ResourceManager.GetObject("penGreenPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap penGreenPressed1 {
            get {
                object obj = ResourceManager.GetObject("penGreenPressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap penRedDefault {
            get {
                object obj = ResourceManager.GetObject("penRedDefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap penRedDefault1 {
            get {
                object obj = ResourceManager.GetObject("penRedDefault1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap penRedPressed {
            get {
                object obj = ResourceManager.GetObject("penRedPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap penRedPressed1 {
            get {
                object obj = ResourceManager.GetObject("penRedPressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Phonecall {
            get {
                object obj = ResourceManager.GetObject("Phonecall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Phonecall1 {
            get {
                object obj = ResourceManager.GetObject("Phonecall1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap picture {
            get {
                object obj = ResourceManager.GetObject("picture", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap picture1 {
            get {
                object obj = ResourceManager.GetObject("picture1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pictureDefault {
            get {
                object obj = ResourceManager.GetObject("pictureDefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pictureDefault1 {
            get {
                object obj = ResourceManager.GetObject("pictureDefault1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap picturePressed {
            get {
                object obj = ResourceManager.GetObject("picturePressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap picturePressed1 {
            get {
                object obj = ResourceManager.GetObject("picturePressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap playback_icon_back {
            get {
                object obj = ResourceManager.GetObject("playback_icon_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap playback_icon_back1 {
            get {
                object obj = ResourceManager.GetObject("playback_icon_back1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap playback_icon_empty {
            get {
                object obj = ResourceManager.GetObject("playback_icon_empty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap playback_icon_empty1 {
            get {
                object obj = ResourceManager.GetObject("playback_icon_empty1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap playback_icon_star_gray {
            get {
                object obj = ResourceManager.GetObject("playback_icon_star_gray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap playback_icon_star_gray1 {
            get {
                object obj = ResourceManager.GetObject("playback_icon_star_gray1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap playback_icon_star_yellow {
            get {
                object obj = ResourceManager.GetObject("playback_icon_star_yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap playback_icon_star_yellow1 {
            get {
                object obj = ResourceManager.GetObject("playback_icon_star_yellow1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap playback_icon_time {
            get {
                object obj = ResourceManager.GetObject("playback_icon_time", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap playback_icon_time1 {
            get {
                object obj = ResourceManager.GetObject("playback_icon_time1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap playback_icon_video {
            get {
                object obj = ResourceManager.GetObject("playback_icon_video", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap playback_icon_video1 {
            get {
                object obj = ResourceManager.GetObject("playback_icon_video1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap playback_img_picture {
            get {
                object obj = ResourceManager.GetObject("playback_img_picture", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap playback_img_picture1 {
            get {
                object obj = ResourceManager.GetObject("playback_img_picture1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap playback_img_tx {
            get {
                object obj = ResourceManager.GetObject("playback_img_tx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap playback_img_tx1 {
            get {
                object obj = ResourceManager.GetObject("playback_img_tx1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap poor {
            get {
                object obj = ResourceManager.GetObject("poor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap poor1 {
            get {
                object obj = ResourceManager.GetObject("poor1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ppt_home_bg {
            get {
                object obj = ResourceManager.GetObject("ppt_home_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ppt_home_bg1 {
            get {
                object obj = ResourceManager.GetObject("ppt_home_bg1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Practice {
            get {
                object obj = ResourceManager.GetObject("Practice", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Practice1 {
            get {
                object obj = ResourceManager.GetObject("Practice1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap prompt_default {
            get {
                object obj = ResourceManager.GetObject("prompt_default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap prompt_default1 {
            get {
                object obj = ResourceManager.GetObject("prompt_default1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap radio未选 {
            get {
                object obj = ResourceManager.GetObject("radio未选", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap radio未选1 {
            get {
                object obj = ResourceManager.GetObject("radio未选1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap radio选中 {
            get {
                object obj = ResourceManager.GetObject("radio选中", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap radio选中1 {
            get {
                object obj = ResourceManager.GetObject("radio选中1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap red4x4 {
            get {
                object obj = ResourceManager.GetObject("red4x4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap red4x41 {
            get {
                object obj = ResourceManager.GetObject("red4x41", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap role {
            get {
                object obj = ResourceManager.GetObject("role", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap role1 {
            get {
                object obj = ResourceManager.GetObject("role1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateDockButton {
            get {
                object obj = ResourceManager.GetObject("rotateDockButton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateDockButton1 {
            get {
                object obj = ResourceManager.GetObject("rotateDockButton1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateIconClose {
            get {
                object obj = ResourceManager.GetObject("rotateIconClose", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateIconClose1 {
            get {
                object obj = ResourceManager.GetObject("rotateIconClose1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateIconCloseClicked {
            get {
                object obj = ResourceManager.GetObject("rotateIconCloseClicked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateIconCloseClicked1 {
            get {
                object obj = ResourceManager.GetObject("rotateIconCloseClicked1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateIconHide {
            get {
                object obj = ResourceManager.GetObject("rotateIconHide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateIconHide1 {
            get {
                object obj = ResourceManager.GetObject("rotateIconHide1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateIconLeft {
            get {
                object obj = ResourceManager.GetObject("rotateIconLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateIconLeft1 {
            get {
                object obj = ResourceManager.GetObject("rotateIconLeft1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateIconLeftClicked {
            get {
                object obj = ResourceManager.GetObject("rotateIconLeftClicked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateIconLeftClicked1 {
            get {
                object obj = ResourceManager.GetObject("rotateIconLeftClicked1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateIconMirror {
            get {
                object obj = ResourceManager.GetObject("rotateIconMirror", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateIconMirror1 {
            get {
                object obj = ResourceManager.GetObject("rotateIconMirror1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateIconMirrorClicked {
            get {
                object obj = ResourceManager.GetObject("rotateIconMirrorClicked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateIconMirrorClicked1 {
            get {
                object obj = ResourceManager.GetObject("rotateIconMirrorClicked1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateIconRight {
            get {
                object obj = ResourceManager.GetObject("rotateIconRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateIconRight1 {
            get {
                object obj = ResourceManager.GetObject("rotateIconRight1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateIconRightClicked {
            get {
                object obj = ResourceManager.GetObject("rotateIconRightClicked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotateIconRightClicked1 {
            get {
                object obj = ResourceManager.GetObject("rotateIconRightClicked1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap screenshot {
            get {
                object obj = ResourceManager.GetObject("screenshot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap screenshot1 {
            get {
                object obj = ResourceManager.GetObject("screenshot1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap searchDefault {
            get {
                object obj = ResourceManager.GetObject("searchDefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap searchDefault1 {
            get {
                object obj = ResourceManager.GetObject("searchDefault1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selectDefault {
            get {
                object obj = ResourceManager.GetObject("selectDefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selectDefault1 {
            get {
                object obj = ResourceManager.GetObject("selectDefault1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selectPanelBackImg {
            get {
                object obj = ResourceManager.GetObject("selectPanelBackImg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selectPanelBackImg1 {
            get {
                object obj = ResourceManager.GetObject("selectPanelBackImg1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selectPressed {
            get {
                object obj = ResourceManager.GetObject("selectPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selectPressed1 {
            get {
                object obj = ResourceManager.GetObject("selectPressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selfieDefault {
            get {
                object obj = ResourceManager.GetObject("selfieDefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selfieDefault1 {
            get {
                object obj = ResourceManager.GetObject("selfieDefault1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap setDefault {
            get {
                object obj = ResourceManager.GetObject("setDefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap setDefault1 {
            get {
                object obj = ResourceManager.GetObject("setDefault1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap setPressed {
            get {
                object obj = ResourceManager.GetObject("setPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap setPressed1 {
            get {
                object obj = ResourceManager.GetObject("setPressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_duoxuan_pressed {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_duoxuan_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_duoxuan_pressed1 {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_duoxuan_pressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_fanyeshang {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_fanyeshang", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_fanyeshang1 {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_fanyeshang1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_fanyexia {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_fanyexia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_fanyexia1 {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_fanyexia1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_jietu {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_jietu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_jietu1 {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_jietu1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_shengyin_default {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_shengyin_default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap shangke_icon_shengyin_default1 {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_shengyin_default1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_shengyin_disabled {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_shengyin_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_shengyin_disabled1 {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_shengyin_disabled1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_shengyin_pressed {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_shengyin_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_shengyin_pressed1 {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_shengyin_pressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_xiangqing_disabled {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_xiangqing_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_xiangqing_disabled1 {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_xiangqing_disabled1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_xiangqing_pressed {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_xiangqing_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_xiangqing_pressed1 {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_xiangqing_pressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_yulan {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_yulan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_yulan1 {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_yulan1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_yuyin_default {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_yuyin_default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_yuyin_default1 {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_yuyin_default1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_yuyin_disabled {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_yuyin_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_yuyin_disabled1 {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_yuyin_disabled1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_yuyin_pressed {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_yuyin_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shangke_icon_yuyin_pressed1 {
            get {
                object obj = ResourceManager.GetObject("shangke_icon_yuyin_pressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap snapIncrease {
            get {
                object obj = ResourceManager.GetObject("snapIncrease", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap snapIncrease1 {
            get {
                object obj = ResourceManager.GetObject("snapIncrease1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap snapIncreaseDisabled {
            get {
                object obj = ResourceManager.GetObject("snapIncreaseDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap snapIncreaseDisabled1 {
            get {
                object obj = ResourceManager.GetObject("snapIncreaseDisabled1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap snapReduce {
            get {
                object obj = ResourceManager.GetObject("snapReduce", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap snapReduce1 {
            get {
                object obj = ResourceManager.GetObject("snapReduce1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap snapReduceDisabled {
            get {
                object obj = ResourceManager.GetObject("snapReduceDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap snapReduceDisabled1 {
            get {
                object obj = ResourceManager.GetObject("snapReduceDisabled1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Star_不收藏 {
            get {
                object obj = ResourceManager.GetObject("Star_不收藏", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Star_不收藏1 {
            get {
                object obj = ResourceManager.GetObject("Star_不收藏1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Star_收藏 {
            get {
                object obj = ResourceManager.GetObject("Star_收藏", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Star_收藏1 {
            get {
                object obj = ResourceManager.GetObject("Star_收藏1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap starGrey {
            get {
                object obj = ResourceManager.GetObject("starGrey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap starGrey1 {
            get {
                object obj = ResourceManager.GetObject("starGrey1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap starYellow {
            get {
                object obj = ResourceManager.GetObject("starYellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap starYellow1 {
            get {
                object obj = ResourceManager.GetObject("starYellow1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Switch1Online {
            get {
                object obj = ResourceManager.GetObject("Switch1Online", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Switch1Online1 {
            get {
                object obj = ResourceManager.GetObject("Switch1Online1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Switch2Offline2mine {
            get {
                object obj = ResourceManager.GetObject("Switch2Offline2mine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Switch2Offline2mine1 {
            get {
                object obj = ResourceManager.GetObject("Switch2Offline2mine1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Switch3Online2mine {
            get {
                object obj = ResourceManager.GetObject("Switch3Online2mine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Switch3Online2mine1 {
            get {
                object obj = ResourceManager.GetObject("Switch3Online2mine1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Switch4OnlineSpecial {
            get {
                object obj = ResourceManager.GetObject("Switch4OnlineSpecial", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Switch4OnlineSpecial1 {
            get {
                object obj = ResourceManager.GetObject("Switch4OnlineSpecial1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Switch5Off {
            get {
                object obj = ResourceManager.GetObject("Switch5Off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Switch5Off1 {
            get {
                object obj = ResourceManager.GetObject("Switch5Off1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SwitchBg {
            get {
                object obj = ResourceManager.GetObject("SwitchBg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SwitchBg1 {
            get {
                object obj = ResourceManager.GetObject("SwitchBg1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tab {
            get {
                object obj = ResourceManager.GetObject("tab", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tab1 {
            get {
                object obj = ResourceManager.GetObject("tab1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap test_bg_blue {
            get {
                object obj = ResourceManager.GetObject("test_bg_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap test_bg_blue1 {
            get {
                object obj = ResourceManager.GetObject("test_bg_blue1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap test_icon_choice {
            get {
                object obj = ResourceManager.GetObject("test_icon_choice", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap test_icon_choice1 {
            get {
                object obj = ResourceManager.GetObject("test_icon_choice1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap test_icon_circle_default {
            get {
                object obj = ResourceManager.GetObject("test_icon_circle_default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap test_icon_circle_default1 {
            get {
                object obj = ResourceManager.GetObject("test_icon_circle_default1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
