/*
 * Gives typed, read-only access to the images embedded in the program's resources. The
 * ResourceManager property builds one manager over this assembly's embedded resources on its first
 * read, and every later read reuses it. Each image property asks that manager for the entry whose
 * key is its string literal, passes the Culture value, and casts the result to Bitmap. The only
 * ordering rule is that Culture must be set before the reads it should affect.
 */
namespace BralaRio.Properties {
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The resource manager of Resources.resx (embedded as BralaRio.Properties.Resources) that the
    /// Resources.*.Designer.cs files read through, and the images they lack. The art is a blank
    /// placeholder (blank.png, blank.ico).
    /// </summary>
    internal partial class Resources {
        /// <summary>
        /// Null until ResourceManager is first read; after that it holds the one manager that every
        /// image property goes through.
        /// </summary>
        private static ResourceManager resourceMan;
        /// <summary>
        /// Stays null unless Culture is set; a null culture makes ResourceManager.GetObject use the
        /// current thread's UI culture.
        /// </summary>
        private static CultureInfo resourceCulture;

        /// <summary>
        /// Every image property below reads through this getter, so the first image read also pays
        /// for building the manager.
        /// </summary>
        internal static ResourceManager ResourceManager {
            get {
                // Building the manager here, on the first read, means no manager exists until a
                // resource is actually asked for.
                if (resourceMan == null) {
                    // The base name must equal the manifest name of the embedded resources, with
                    // no culture suffix or extension. With any other name no resource set is
                    // found, and GetObject throws MissingManifestResourceException.
                    resourceMan = new ResourceManager("BralaRio.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Setting this changes the culture used by all later lookups of every property, not just
        /// one. When the chosen culture has no entry of its own, the manager falls back to the
        /// neutral resources.
        /// </summary>
        internal static CultureInfo Culture {
            get { return resourceCulture; }
            // The setter does nothing else: bitmaps already read keep whatever culture they were
            // read with.
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Each read calls GetObject again. A key absent from the resources gives null, because
        /// GetObject returns null and casting null to Bitmap stays null. An entry of another type
        /// makes the cast throw InvalidCastException.
        /// </summary>
        internal static Bitmap answerClose => (Bitmap)ResourceManager.GetObject("answerClose", resourceCulture);
        internal static Bitmap answerShow => (Bitmap)ResourceManager.GetObject("answerShow", resourceCulture);
        internal static Bitmap average => (Bitmap)ResourceManager.GetObject("average", resourceCulture);
        internal static Bitmap blackLine => (Bitmap)ResourceManager.GetObject("blackLine", resourceCulture);
        internal static Bitmap bt_fresh => (Bitmap)ResourceManager.GetObject("bt_fresh", resourceCulture);
        internal static Bitmap bt_minApp => (Bitmap)ResourceManager.GetObject("bt_minApp", resourceCulture);
        /// <summary>
        /// The lookup key is the string literal, not the property name. Renaming a property
        /// therefore keeps it working, but editing the string breaks the lookup unless the new text
        /// matches an entry name in Resources.resx.
        /// </summary>
        internal static Bitmap btncheckoff1 => (Bitmap)ResourceManager.GetObject("btncheckoff1", resourceCulture);
        internal static Bitmap btncheckoff2 => (Bitmap)ResourceManager.GetObject("btncheckoff2", resourceCulture);
        internal static Bitmap btncheckon1 => (Bitmap)ResourceManager.GetObject("btncheckon1", resourceCulture);
        internal static Bitmap btncheckon2 => (Bitmap)ResourceManager.GetObject("btncheckon2", resourceCulture);
        internal static Bitmap caozuoshiping => (Bitmap)ResourceManager.GetObject("caozuoshiping", resourceCulture);
        internal static Bitmap chart => (Bitmap)ResourceManager.GetObject("chart", resourceCulture);
        internal static Bitmap chat => (Bitmap)ResourceManager.GetObject("chat", resourceCulture);
        internal static Bitmap close => (Bitmap)ResourceManager.GetObject("close", resourceCulture);
        internal static Bitmap closeDefault => (Bitmap)ResourceManager.GetObject("closeDefault", resourceCulture);
        internal static Bitmap closeHover => (Bitmap)ResourceManager.GetObject("closeHover", resourceCulture);
        internal static Bitmap closePredded => (Bitmap)ResourceManager.GetObject("closePredded", resourceCulture);
        /// <summary>
        /// For example, reading connectclass_icon_by calls GetObject("connectclass_icon_by",
        /// resourceCulture). With Culture left null, that searches the current UI culture's
        /// resources first and then the neutral ones.
        /// </summary>
        internal static Bitmap connectclass_icon_by => (Bitmap)ResourceManager.GetObject("connectclass_icon_by", resourceCulture);
        internal static Bitmap connectclass_icon_collect => (Bitmap)ResourceManager.GetObject("connectclass_icon_collect", resourceCulture);
        internal static Bitmap connectclass_icon_db => (Bitmap)ResourceManager.GetObject("connectclass_icon_db", resourceCulture);
        internal static Bitmap connectclass_icon_dbsj => (Bitmap)ResourceManager.GetObject("connectclass_icon_dbsj", resourceCulture);
        internal static Bitmap connectclass_icon_dbtx => (Bitmap)ResourceManager.GetObject("connectclass_icon_dbtx", resourceCulture);
        internal static Bitmap connectclass_icon_delete => (Bitmap)ResourceManager.GetObject("connectclass_icon_delete", resourceCulture);
        internal static Bitmap connectclass_icon_hx => (Bitmap)ResourceManager.GetObject("connectclass_icon_hx", resourceCulture);
        internal static Bitmap connectclass_icon_line => (Bitmap)ResourceManager.GetObject("connectclass_icon_line", resourceCulture);
        internal static Bitmap connectclass_icon_lx => (Bitmap)ResourceManager.GetObject("connectclass_icon_lx", resourceCulture);
        internal static Bitmap connectclass_icon_praise_guide => (Bitmap)ResourceManager.GetObject("connectclass_icon_praise_guide", resourceCulture);
        internal static Bitmap connectclass_icon_px => (Bitmap)ResourceManager.GetObject("connectclass_icon_px", resourceCulture);
        internal static Bitmap connectclass_icon_remind => (Bitmap)ResourceManager.GetObject("connectclass_icon_remind", resourceCulture);
        internal static Bitmap connectclass_icon_score => (Bitmap)ResourceManager.GetObject("connectclass_icon_score", resourceCulture);
        internal static Bitmap connectclass_icon_time => (Bitmap)ResourceManager.GetObject("connectclass_icon_time", resourceCulture);
        internal static Bitmap connectclass_icon_xx => (Bitmap)ResourceManager.GetObject("connectclass_icon_xx", resourceCulture);
        internal static Bitmap connectclass_icon_xz => (Bitmap)ResourceManager.GetObject("connectclass_icon_xz", resourceCulture);
        internal static Bitmap connectclass_icon_yx => (Bitmap)ResourceManager.GetObject("connectclass_icon_yx", resourceCulture);
        internal static Bitmap connectclass_icon_zfx => (Bitmap)ResourceManager.GetObject("connectclass_icon_zfx", resourceCulture);
        internal static Bitmap connectclass_icon_zjsj => (Bitmap)ResourceManager.GetObject("connectclass_icon_zjsj", resourceCulture);
        internal static Bitmap connectclass_icon_zjtx => (Bitmap)ResourceManager.GetObject("connectclass_icon_zjtx", resourceCulture);
        internal static Bitmap connectclass_icon_zjzbx => (Bitmap)ResourceManager.GetObject("connectclass_icon_zjzbx", resourceCulture);
        internal static Bitmap connectclass_icon_zx => (Bitmap)ResourceManager.GetObject("connectclass_icon_zx", resourceCulture);
        internal static Bitmap connectclass_img_btn_default => (Bitmap)ResourceManager.GetObject("connectclass_img_btn_default", resourceCulture);
        internal static Bitmap connectclass_img_btn_pressed => (Bitmap)ResourceManager.GetObject("connectclass_img_btn_pressed", resourceCulture);
        internal static Bitmap courseExpand => (Bitmap)ResourceManager.GetObject("courseExpand", resourceCulture);
        internal static Bitmap courseTimeBack => (Bitmap)ResourceManager.GetObject("courseTimeBack", resourceCulture);
        internal static Bitmap cousewareLibrary => (Bitmap)ResourceManager.GetObject("cousewareLibrary", resourceCulture);
        internal static Bitmap deletePane => (Bitmap)ResourceManager.GetObject("deletePane", resourceCulture);
        internal static Bitmap divLine => (Bitmap)ResourceManager.GetObject("divLine", resourceCulture);
        internal static Bitmap eraserItem => (Bitmap)ResourceManager.GetObject("eraserItem", resourceCulture);
        internal static Bitmap homeBg => (Bitmap)ResourceManager.GetObject("homeBg", resourceCulture);
        internal static Bitmap icon_clap2 => (Bitmap)ResourceManager.GetObject("icon_clap2", resourceCulture);
        internal static Bitmap icon_compliment => (Bitmap)ResourceManager.GetObject("icon_compliment", resourceCulture);
        internal static Bitmap lineBg => (Bitmap)ResourceManager.GetObject("lineBg", resourceCulture);
        internal static Bitmap localImgs => (Bitmap)ResourceManager.GetObject("localImgs", resourceCulture);
        internal static Bitmap not_clicked_score => (Bitmap)ResourceManager.GetObject("not_clicked_score", resourceCulture);
        internal static Bitmap shadow => (Bitmap)ResourceManager.GetObject("shadow", resourceCulture);
        internal static Bitmap sharpMonitoringGuide => (Bitmap)ResourceManager.GetObject("sharpMonitoringGuide", resourceCulture);
        internal static Bitmap shield => (Bitmap)ResourceManager.GetObject("shield", resourceCulture);
        internal static Bitmap time => (Bitmap)ResourceManager.GetObject("time", resourceCulture);
        internal static Bitmap uploadRes => (Bitmap)ResourceManager.GetObject("uploadRes", resourceCulture);
        internal static Bitmap video_Imag => (Bitmap)ResourceManager.GetObject("video_Imag", resourceCulture);
        /// <summary>
        /// Keys with non-ASCII characters work the same way: C# accepts them as identifiers, and
        /// the key string must match the entry name character for character, including case, since
        /// ResourceManager compares names case-sensitively by default.
        /// </summary>
        internal static Bitmap 搜索icon_主题二 => (Bitmap)ResourceManager.GetObject("搜索icon_主题二", resourceCulture);
        internal static Bitmap 支 => (Bitmap)ResourceManager.GetObject("支", resourceCulture);
        internal static Bitmap 收 => (Bitmap)ResourceManager.GetObject("收", resourceCulture);
        internal static Bitmap 收起 => (Bitmap)ResourceManager.GetObject("收起", resourceCulture);
        internal static Bitmap 放大 => (Bitmap)ResourceManager.GetObject("放大", resourceCulture);
        internal static Bitmap 文件夹 => (Bitmap)ResourceManager.GetObject("文件夹", resourceCulture);
        internal static Bitmap 旋转_180 => (Bitmap)ResourceManager.GetObject("旋转_180", resourceCulture);
        internal static Bitmap 旋转_270 => (Bitmap)ResourceManager.GetObject("旋转_270", resourceCulture);
        internal static Bitmap 旋转_90 => (Bitmap)ResourceManager.GetObject("旋转_90", resourceCulture);
        internal static Bitmap 旋转_发送 => (Bitmap)ResourceManager.GetObject("旋转_发送", resourceCulture);
        internal static Bitmap 旋转_取消 => (Bitmap)ResourceManager.GetObject("旋转_取消", resourceCulture);
        internal static Bitmap 无例题 => (Bitmap)ResourceManager.GetObject("无例题", resourceCulture);
        internal static Bitmap 最小化 => (Bitmap)ResourceManager.GetObject("最小化", resourceCulture);
        internal static Bitmap 橡皮常态 => (Bitmap)ResourceManager.GetObject("橡皮常态", resourceCulture);
        internal static Bitmap 橡皮选中 => (Bitmap)ResourceManager.GetObject("橡皮选中", resourceCulture);
        internal static Bitmap 测试认证失败 => (Bitmap)ResourceManager.GetObject("测试认证失败", resourceCulture);
        internal static Bitmap 测试认证成功 => (Bitmap)ResourceManager.GetObject("测试认证成功", resourceCulture);
        internal static Bitmap 消息聊天图片常规_主题二 => (Bitmap)ResourceManager.GetObject("消息聊天图片常规_主题二", resourceCulture);
        internal static Bitmap 消息聊天图片选中_主题二 => (Bitmap)ResourceManager.GetObject("消息聊天图片选中_主题二", resourceCulture);
        internal static Bitmap 添加资源 => (Bitmap)ResourceManager.GetObject("添加资源", resourceCulture);
        internal static Bitmap 清除 => (Bitmap)ResourceManager.GetObject("清除", resourceCulture);
        internal static Bitmap 渲染 => (Bitmap)ResourceManager.GetObject("渲染", resourceCulture);
        /// <summary>
        /// This class keeps no reference to the Bitmap a read returns and never disposes it, so
        /// what happens to that bitmap is up to the caller.
        /// </summary>
        internal static Bitmap 画笔常态红色 => (Bitmap)ResourceManager.GetObject("画笔常态红色", resourceCulture);
        internal static Bitmap 画笔常态绿色 => (Bitmap)ResourceManager.GetObject("画笔常态绿色", resourceCulture);
        internal static Bitmap 画笔常态蓝色 => (Bitmap)ResourceManager.GetObject("画笔常态蓝色", resourceCulture);
        internal static Bitmap 画笔常态黑色 => (Bitmap)ResourceManager.GetObject("画笔常态黑色", resourceCulture);
        internal static Bitmap 画笔选中红色 => (Bitmap)ResourceManager.GetObject("画笔选中红色", resourceCulture);
        internal static Bitmap 画笔选中绿色 => (Bitmap)ResourceManager.GetObject("画笔选中绿色", resourceCulture);
        /// <summary>
        /// Adding an image takes a new entry in the resources plus a property here in the same
        /// shape, with a key string that matches that entry's name exactly.
        /// </summary>
        internal static Bitmap 画笔选中蓝色 => (Bitmap)ResourceManager.GetObject("画笔选中蓝色", resourceCulture);
    }
}
