namespace BralaRio.Properties {
    using System;
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    internal partial class Resources {

        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap test_icon_correct {
            get {
                object obj = ResourceManager.GetObject("test_icon_correct", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap test_icon_correct1 {
            get {
                object obj = ResourceManager.GetObject("test_icon_correct1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap test_icon_error {
            get {
                object obj = ResourceManager.GetObject("test_icon_error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap test_icon_error1 {
            get {
                object obj = ResourceManager.GetObject("test_icon_error1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] Thumbs {
            get {
                object obj = ResourceManager.GetObject("Thumbs", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Triangle {
            get {
                object obj = ResourceManager.GetObject("Triangle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Triangle1 {
            get {
                object obj = ResourceManager.GetObject("Triangle1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Triangle11 {
            get {
                object obj = ResourceManager.GetObject("Triangle11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Triangle2 {
            get {
                object obj = ResourceManager.GetObject("Triangle2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Triangle21 {
            get {
                object obj = ResourceManager.GetObject("Triangle21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Triangle3 {
            get {
                object obj = ResourceManager.GetObject("Triangle3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap tutor_icon_circular_default {
            get {
                object obj = ResourceManager.GetObject("tutor_icon_circular_default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap tutor_icon_circular_default1 {
            get {
                object obj = ResourceManager.GetObject("tutor_icon_circular_default1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap tutor_icon_circular_pressed {
            get {
                object obj = ResourceManager.GetObject("tutor_icon_circular_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap tutor_icon_circular_pressed1 {
            get {
                object obj = ResourceManager.GetObject("tutor_icon_circular_pressed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap tutor_img_credit_small {
            get {
                object obj = ResourceManager.GetObject("tutor_img_credit_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap tutor_img_credit_small1 {
            get {
                object obj = ResourceManager.GetObject("tutor_img_credit_small1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap tutor_img_scyd {
            get {
                object obj = ResourceManager.GetObject("tutor_img_scyd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap tutor_img_scyd1 {
            get {
                object obj = ResourceManager.GetObject("tutor_img_scyd1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap tutor_img_title {
            get {
                object obj = ResourceManager.GetObject("tutor_img_title", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap tutor_img_title1 {
            get {
                object obj = ResourceManager.GetObject("tutor_img_title1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap up {
            get {
                object obj = ResourceManager.GetObject("up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap up_copy {
            get {
                object obj = ResourceManager.GetObject("up_copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap up_copy1 {
            get {
                object obj = ResourceManager.GetObject("up_copy1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap up1 {
            get {
                object obj = ResourceManager.GetObject("up1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap UpdateComplete {
            get {
                object obj = ResourceManager.GetObject("UpdateComplete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap UpdateComplete1 {
            get {
                object obj = ResourceManager.GetObject("UpdateComplete1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Url图片加载中 {
            get {
                object obj = ResourceManager.GetObject("Url图片加载中", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Url图片加载中1 {
            get {
                object obj = ResourceManager.GetObject("Url图片加载中1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Url图片加载失败 {
            get {
                object obj = ResourceManager.GetObject("Url图片加载失败", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Url图片加载失败1 {
            get {
                object obj = ResourceManager.GetObject("Url图片加载失败1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap VideoMax {
            get {
                object obj = ResourceManager.GetObject("VideoMax", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap VideoMax1 {
            get {
                object obj = ResourceManager.GetObject("VideoMax1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap VideoMin {
            get {
                object obj = ResourceManager.GetObject("VideoMin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap VideoMin1 {
            get {
                object obj = ResourceManager.GetObject("VideoMin1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap VideoPause {
            get {
                object obj = ResourceManager.GetObject("VideoPause", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap VideoPause1 {
            get {
                object obj = ResourceManager.GetObject("VideoPause1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap VideoPlay {
            get {
                object obj = ResourceManager.GetObject("VideoPlay", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap VideoPlay1 {
            get {
                object obj = ResourceManager.GetObject("VideoPlay1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap work_icon_explain {
            get {
                object obj = ResourceManager.GetObject("work_icon_explain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap work_icon_explain1 {
            get {
                object obj = ResourceManager.GetObject("work_icon_explain1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap yueKe {
            get {
                object obj = ResourceManager.GetObject("yueKe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap yueKe1 {
            get {
                object obj = ResourceManager.GetObject("yueKe1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap yueKeDelete {
            get {
                object obj = ResourceManager.GetObject("yueKeDelete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap yueKeDelete1 {
            get {
                object obj = ResourceManager.GetObject("yueKeDelete1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ziyuan_icon_add_2 {
            get {
                object obj = ResourceManager.GetObject("ziyuan_icon_add_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ziyuan_icon_add_21 {
            get {
                object obj = ResourceManager.GetObject("ziyuan_icon_add_21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ziyuan_icon_error {
            get {
                object obj = ResourceManager.GetObject("ziyuan_icon_error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ziyuan_icon_error1 {
            get {
                object obj = ResourceManager.GetObject("ziyuan_icon_error1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ziyuan_icon_sure {
            get {
                object obj = ResourceManager.GetObject("ziyuan_icon_sure", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ziyuan_icon_sure1 {
            get {
                object obj = ResourceManager.GetObject("ziyuan_icon_sure1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ziyuan_icon_warning {
            get {
                object obj = ResourceManager.GetObject("ziyuan_icon_warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ziyuan_icon_warning1 {
            get {
                object obj = ResourceManager.GetObject("ziyuan_icon_warning1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ziyuan_icon_wj {
            get {
                object obj = ResourceManager.GetObject("ziyuan_icon_wj", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ziyuan_icon_wj1 {
            get {
                object obj = ResourceManager.GetObject("ziyuan_icon_wj1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ziyuan_img_default {
            get {
                object obj = ResourceManager.GetObject("ziyuan_img_default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ziyuan_img_default1 {
            get {
                object obj = ResourceManager.GetObject("ziyuan_img_default1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ziyuan_img_load {
            get {
                object obj = ResourceManager.GetObject("ziyuan_img_load", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ziyuan_img_load1 {
            get {
                object obj = ResourceManager.GetObject("ziyuan_img_load1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ziyuan_img_selected {
            get {
                object obj = ResourceManager.GetObject("ziyuan_img_selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ziyuan_img_selected1 {
            get {
                object obj = ResourceManager.GetObject("ziyuan_img_selected1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 上 {
            get {
                object obj = ResourceManager.GetObject("上", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 上1 {
            get {
                object obj = ResourceManager.GetObject("上1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 下 {
            get {
                object obj = ResourceManager.GetObject("下", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 下1 {
            get {
                object obj = ResourceManager.GetObject("下1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 下载 {
            get {
                object obj = ResourceManager.GetObject("下载", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 下载1 {
            get {
                object obj = ResourceManager.GetObject("下载1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 下载2 {
            get {
                object obj = ResourceManager.GetObject("下载2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 下载21 {
            get {
                object obj = ResourceManager.GetObject("下载21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 不可见 {
            get {
                object obj = ResourceManager.GetObject("不可见", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 不可见1 {
            get {
                object obj = ResourceManager.GetObject("不可见1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 习题 {
            get {
                object obj = ResourceManager.GetObject("习题", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 习题1 {
            get {
                object obj = ResourceManager.GetObject("习题1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 习题11 {
            get {
                object obj = ResourceManager.GetObject("习题11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 习题2 {
            get {
                object obj = ResourceManager.GetObject("习题2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 付费 {
            get {
                object obj = ResourceManager.GetObject("付费", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 付费1 {
            get {
                object obj = ResourceManager.GetObject("付费1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 例题 {
            get {
                object obj = ResourceManager.GetObject("例题", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 例题1 {
            get {
                object obj = ResourceManager.GetObject("例题1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 例题11 {
            get {
                object obj = ResourceManager.GetObject("例题11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 例题2 {
            get {
                object obj = ResourceManager.GetObject("例题2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 充值 {
            get {
                object obj = ResourceManager.GetObject("充值", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 充值1 {
            get {
                object obj = ResourceManager.GetObject("充值1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 关闭 {
            get {
                object obj = ResourceManager.GetObject("关闭", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 关闭1 {
            get {
                object obj = ResourceManager.GetObject("关闭1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 关闭按钮 {
            get {
                object obj = ResourceManager.GetObject("关闭按钮", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 关闭按钮_2x {
            get {
                object obj = ResourceManager.GetObject("关闭按钮_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 关闭按钮_2x1 {
            get {
                object obj = ResourceManager.GetObject("关闭按钮_2x1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 关闭按钮_3x {
            get {
                object obj = ResourceManager.GetObject("关闭按钮_3x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 关闭按钮_3x1 {
            get {
                object obj = ResourceManager.GetObject("关闭按钮_3x1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 关闭按钮1 {
            get {
                object obj = ResourceManager.GetObject("关闭按钮1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 关闭按钮悬停 {
            get {
                object obj = ResourceManager.GetObject("关闭按钮悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 关闭按钮悬停1 {
            get {
                object obj = ResourceManager.GetObject("关闭按钮悬停1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 切换镜头 {
            get {
                object obj = ResourceManager.GetObject("切换镜头", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 切换镜头1 {
            get {
                object obj = ResourceManager.GetObject("切换镜头1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 剩余课时 {
            get {
                object obj = ResourceManager.GetObject("剩余课时", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 剩余课时1 {
            get {
                object obj = ResourceManager.GetObject("剩余课时1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 剩余豆豆 {
            get {
                object obj = ResourceManager.GetObject("剩余豆豆", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 剩余豆豆1 {
            get {
                object obj = ResourceManager.GetObject("剩余豆豆1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 勾选_主题二 {
            get {
                object obj = ResourceManager.GetObject("勾选_主题二", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 勾选_主题二1 {
            get {
                object obj = ResourceManager.GetObject("勾选_主题二1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 化 {
            get {
                object obj = ResourceManager.GetObject("化", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 化1 {
            get {
                object obj = ResourceManager.GetObject("化1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 历 {
            get {
                object obj = ResourceManager.GetObject("历", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 历1 {
            get {
                object obj = ResourceManager.GetObject("历1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 历史课程未选 {
            get {
                object obj = ResourceManager.GetObject("历史课程未选", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 历史课程未选1 {
            get {
                object obj = ResourceManager.GetObject("历史课程未选1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 历史课程空白页 {
            get {
                object obj = ResourceManager.GetObject("历史课程空白页", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 历史课程空白页1 {
            get {
                object obj = ResourceManager.GetObject("历史课程空白页1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 历史课程选中 {
            get {
                object obj = ResourceManager.GetObject("历史课程选中", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 历史课程选中1 {
            get {
                object obj = ResourceManager.GetObject("历史课程选中1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 发送文件常规_主题二 {
            get {
                object obj = ResourceManager.GetObject("发送文件常规_主题二", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 发送文件常规_主题二1 {
            get {
                object obj = ResourceManager.GetObject("发送文件常规_主题二1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 发送文件选中_主题二 {
            get {
                object obj = ResourceManager.GetObject("发送文件选中_主题二", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 发送文件选中_主题二1 {
            get {
                object obj = ResourceManager.GetObject("发送文件选中_主题二1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 向上 {
            get {
                object obj = ResourceManager.GetObject("向上", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 向上1 {
            get {
                object obj = ResourceManager.GetObject("向上1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 向下 {
            get {
                object obj = ResourceManager.GetObject("向下", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 向下1 {
            get {
                object obj = ResourceManager.GetObject("向下1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 回放_主题二 {
            get {
                object obj = ResourceManager.GetObject("回放_主题二", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 回放_主题二1 {
            get {
                object obj = ResourceManager.GetObject("回放_主题二1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 回放选中_主题二 {
            get {
                object obj = ResourceManager.GetObject("回放选中_主题二", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 回放选中_主题二1 {
            get {
                object obj = ResourceManager.GetObject("回放选中_主题二1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 图片 {
            get {
                object obj = ResourceManager.GetObject("图片", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 图片_主题二 {
            get {
                object obj = ResourceManager.GetObject("图片_主题二", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 图片_主题二1 {
            get {
                object obj = ResourceManager.GetObject("图片_主题二1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 图片1 {
            get {
                object obj = ResourceManager.GetObject("图片1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 图片选择_主题二 {
            get {
                object obj = ResourceManager.GetObject("图片选择_主题二", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 图片选择_主题二1 {
            get {
                object obj = ResourceManager.GetObject("图片选择_主题二1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 在线咨询 {
            get {
                object obj = ResourceManager.GetObject("在线咨询", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 在线咨询1 {
            get {
                object obj = ResourceManager.GetObject("在线咨询1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 在线约课 {
            get {
                object obj = ResourceManager.GetObject("在线约课", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 在线约课1 {
            get {
                object obj = ResourceManager.GetObject("在线约课1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 在线约课选中 {
            get {
                object obj = ResourceManager.GetObject("在线约课选中", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 在线约课选中1 {
            get {
                object obj = ResourceManager.GetObject("在线约课选中1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 地 {
            get {
                object obj = ResourceManager.GetObject("地", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 地1 {
            get {
                object obj = ResourceManager.GetObject("地1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 声音 {
            get {
                object obj = ResourceManager.GetObject("声音", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 声音1 {
            get {
                object obj = ResourceManager.GetObject("声音1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 声音_主题二 {
            get {
                object obj = ResourceManager.GetObject("声音_主题二", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 声音_主题二1 {
            get {
                object obj = ResourceManager.GetObject("声音_主题二1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 声音关闭 {
            get {
                object obj = ResourceManager.GetObject("声音关闭", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 声音关闭_主题二 {
            get {
                object obj = ResourceManager.GetObject("声音关闭_主题二", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 声音关闭_主题二1 {
            get {
                object obj = ResourceManager.GetObject("声音关闭_主题二1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 声音关闭1 {
            get {
                object obj = ResourceManager.GetObject("声音关闭1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 声音关闭悬浮_主题二 {
            get {
                object obj = ResourceManager.GetObject("声音关闭悬浮_主题二", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 声音关闭悬浮_主题二1 {
            get {
                object obj = ResourceManager.GetObject("声音关闭悬浮_主题二1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 声音关闭悬浮_主题二2 {
            get {
                object obj = ResourceManager.GetObject("声音关闭悬浮_主题二2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 声音悬浮_主题二 {
            get {
                object obj = ResourceManager.GetObject("声音悬浮_主题二", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 声音悬浮_主题二1 {
            get {
                object obj = ResourceManager.GetObject("声音悬浮_主题二1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Icon 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Icon 好分数辅导logo {
            get {
                object obj = ResourceManager.GetObject("好分数辅导logo", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   返回类似于 System.Drawing.Bitmap 的类型(Icon 为 System.Drawing.Icon)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 好分数辅导logo1 {
            get {
                object obj = ResourceManager.GetObject("好分数辅导logo1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
