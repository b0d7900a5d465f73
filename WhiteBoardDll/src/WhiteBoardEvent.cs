/*
 * Declares the shared value sets used by the whiteboard code: page positions, image rotation and
 * insertion, dock commands, sync command kinds, capture levels, toasts and reward styles. Many
 * members are aliases that reuse another member's number, so comparisons and switches treat them
 * as one case, and Enum.ToString on a shared value may return any of its names. Most enums count
 * up from zero in declaration order, so inserting a member ahead of others shifts their numbers.
 */
using System;

namespace WhiteBoardDll
{
    public enum PointYType
    {
        OnePage,
        AllPage,
        Center,
        DrawBottom,
        /// <summary>
        /// These three names add no values: Relative equals OnePage (0), while BaseHigh and Yzhihh
        /// both equal AllPage (1).
        /// </summary>
        Relative = OnePage,
        BaseHigh = AllPage,
        Yzhihh = AllPage,
    }

    public enum ImageRotateType
    {
        ImageRotateTypeLeftRotate,
        ImageRotateTypeRightRotate,
        ImageRotateTypeHorizFlip,
        ImageRotateTypeNoneRotate,
        Left = ImageRotateTypeLeftRotate,
        Right = ImageRotateTypeRightRotate,
        Horizon = ImageRotateTypeHorizFlip,
        Default = ImageRotateTypeNoneRotate,
        // The wire angles of ObjectConvert: RotatedNone is sent as a quarter turn anticlockwise,
        // Rotated270 as a quarter turn clockwise, Rotated90 as no turn.
        RotatedNone = Left,
        Rotated270 = Right,
        Rotated180 = Horizon,
        Rotated90 = Default,
    }

    public enum InsertImagePositionType
    {
        StartPoint,
        Append,
        NextPage,
        Center,
        Custom,
        Full,
        /// <summary>
        /// Original, Web and TopLeftPoint are all 0, the three center spellings are all 2 and
        /// eImgPosition_WithinPaper is 5, so Enum.Parse on any of these names yields the same
        /// value.
        /// </summary>
        Original = StartPoint,
        Web = StartPoint,
        TopLeftPoint = StartPoint,
        CENTER = Center,
        center = Center,
        IMAGE_POSITION_CENTER = Center,
        eImgPosition_WithinPaper = Full,
    }

    public enum DockCmdStatus
    {
        NewDock,
        CloseDock,
        MinDock,
        MaxDock,
        CreatyDock = NewDock,
        Remove = CloseDock,
        PageTurning = MinDock,
        CreateAndShow = MaxDock,
    }

    public enum InsertImageType
    {
        Gray = 0,
        RGB = 1,
        /// <summary>
        /// Draw continues from RGB, giving Draw 2, Local 3, BackImg 4 and so on up to
        /// eImgType_fit_screen at 7.
        /// </summary>
        Draw,
        Local,
        BackImg,
        ImgTypeIOS,
        Yjiuhgt,
        eImgType_fit_screen,
    }

    public enum CaptureCanvasLevel: int
    {
        LineLevel,

        ImageLevel,

        ImageWithWhiteBg,

        LineAndImageWithLocalBg,

        LineAndImageWithWhiteBg,

        /// <summary>
        /// Default is 4, the same value as LineAndImageWithWhiteBg.
        /// </summary>
        Default = LineAndImageWithWhiteBg,
    }

    public enum ToastType
    {
        None,
        Warning,
        Error,
        Success,
    }

    public enum ShowLocation
    {
        Default,
        CenterScreen,
        CenterParent
    }

    public enum SycDrawCmdType
    {
        Line,
        Rotate,
        Imge,
        ImgeUrl,
        Resource,
        Dock,
        Eraser,
        SendGif,
        Question,
        /// <summary>
        /// A switch cannot list an alias and its target as separate case labels, because C# rejects
        /// duplicate case values, so SyncLineCmd, DrawLine and Line form one case.
        /// </summary>
        SyncLineCmd = Line,
        DrawLine = Line,
        SyncEraserCmd = Eraser,
        SyncInsertImage = Imge,
        InsertImage = Imge,
        TypeOfInsertImage = Imge,
        SyncInsertImageURL = ImgeUrl,
        UpdateInsertImage = ImgeUrl,
        SyncPictureRotateCmd = Rotate,
        SyncViewDockCmd = Dock,
    }

    public enum SyncImageShowType
    {
        normal,
        eraser,
        shape,
        CoursewareImage,
        OnlyPhoto,
        Both,
        Close,
        ST_STUDENT,
        ST_SMALLCLASS,
        Normal = normal,
        SHOW_HUGE_TYPE = shape,
    }

    public enum SyncImageType
    {
        jpg = 0,
        png = 1,
        /// <summary>
        /// webp is 3 and no member has the value 2, so casting 2 gives a value that Enum.IsDefined
        /// rejects.
        /// </summary>
        webp = 3,
        JPEG = jpg,
        PNG = png,
        WebP = webp,
    }

    public enum RoundStyle
    {
        /// <summary>
        /// Numbered 0 to 7 and not flags, so OR-ing members does not combine corners: Left | Right
        /// is 2 | 3 = 3, which is Right.
        /// </summary>
        None,
        All,
        Left,
        Right,
        Top,
        Bottom,
        BottomLeft,
        BottomRight
    }

    // One name per value here and in ThanksStyle: the reward bar lists Enum.GetValues, which
    // repeats a value for each of its names.
    public enum PraiseStyle
    {
        /// <summary>
        /// Numbering starts at 1, so default(PraiseStyle), which is 0, matches no member. Each
        /// member's text sits in a DescriptionAttribute, which reflection on its field returns and
        /// ToString does not.
        /// </summary>
        [System.ComponentModel.Description("点赞")]
        ThumbsUp = 1,
        [System.ComponentModel.Description("666")]
        Good = 2,
        [System.ComponentModel.Description("棒棒哒")]
        Stick = 3,
        [System.ComponentModel.Description("完美")]
        Perfect = 4,
        [System.ComponentModel.Description("非常好")]
        VeryGood = 5,
    }

    public enum ThanksStyle
    {
        /// <summary>
        /// As in PraiseStyle, values start at 1 and 0 names nothing.
        /// </summary>
        [System.ComponentModel.Description("送花")]
        Flowers = 1,
        [System.ComponentModel.Description("比心")]
        FingerHeart = 2,
        [System.ComponentModel.Description("太棒辣")]
        Fantastic = 3,
        [System.ComponentModel.Description("蟹蟹老师")]
        ThanksTeacher = 4,
    }

    public enum ImgPageKeepState
    {
        Memory,
        File,
        Image,
    }

    public enum RewardSendRole
    {
        Teacher = 1,
        Student = 2,
        /// <summary>
        /// teacher and student differ from Teacher and Student only in case and share their numbers
        /// 1 and 2, so a case-insensitive parse gives the same value either way.
        /// </summary>
        teacher = Teacher,
        student = Student,
    }
}
