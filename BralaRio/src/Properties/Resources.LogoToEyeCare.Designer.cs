namespace BralaRio.Properties {
    internal partial class Resources {

internal static System.Drawing.Bitmap 好分数辅导logo2 {
get {
object obj = ResourceManager.GetObject("好分数辅导logo2", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 好分数辅导logo小 {
get {
object obj = ResourceManager.GetObject("好分数辅导logo小", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 好分数辅导logo小1 {
get {
object obj = ResourceManager.GetObject("好分数辅导logo小1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 好分数辅导logo登录注册 {
get {
object obj = ResourceManager.GetObject("好分数辅导logo登录注册", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 好分数辅导logo登录注册1 {
get {
object obj = ResourceManager.GetObject("好分数辅导logo登录注册1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 好分数辅导logo首页 {
get {
object obj = ResourceManager.GetObject("好分数辅导logo首页", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 好分数辅导logo首页1 {
get {
object obj = ResourceManager.GetObject("好分数辅导logo首页1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生 {
get {
object obj = ResourceManager.GetObject("学生", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生1 {
get {
object obj = ResourceManager.GetObject("学生1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生666 {
get {
object obj = ResourceManager.GetObject("学生666", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生6661 {
get {
object obj = ResourceManager.GetObject("学生6661", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生Perfect {
get {
object obj = ResourceManager.GetObject("学生Perfect", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生Perfect1 {
get {
object obj = ResourceManager.GetObject("学生Perfect1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生VeryGood {
get {
object obj = ResourceManager.GetObject("学生VeryGood", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生VeryGood1 {
get {
object obj = ResourceManager.GetObject("学生VeryGood1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生完美ICON {
get {
object obj = ResourceManager.GetObject("学生完美ICON", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生完美ICON1 {
get {
object obj = ResourceManager.GetObject("学生完美ICON1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生常规 {
get {
object obj = ResourceManager.GetObject("学生常规", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生常规1 {
get {
object obj = ResourceManager.GetObject("学生常规1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生棒棒哒 {
get {
object obj = ResourceManager.GetObject("学生棒棒哒", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生棒棒哒1 {
get {
object obj = ResourceManager.GetObject("学生棒棒哒1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生棒棒哒ICON {
get {
object obj = ResourceManager.GetObject("学生棒棒哒ICON", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生棒棒哒ICON1 {
get {
object obj = ResourceManager.GetObject("学生棒棒哒ICON1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生溜溜溜ICON {
get {
object obj = ResourceManager.GetObject("学生溜溜溜ICON", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生溜溜溜ICON1 {
get {
object obj = ResourceManager.GetObject("学生溜溜溜ICON1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生点赞ICON {
get {
object obj = ResourceManager.GetObject("学生点赞ICON", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生点赞ICON1 {
get {
object obj = ResourceManager.GetObject("学生点赞ICON1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生赞 {
get {
object obj = ResourceManager.GetObject("学生赞", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生赞1 {
get {
object obj = ResourceManager.GetObject("学生赞1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生选中 {
get {
object obj = ResourceManager.GetObject("学生选中", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生选中1 {
get {
object obj = ResourceManager.GetObject("学生选中1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生锁定选中 {
get {
object obj = ResourceManager.GetObject("学生锁定选中", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生锁定选中1 {
get {
object obj = ResourceManager.GetObject("学生锁定选中1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生非常好ICON {
get {
object obj = ResourceManager.GetObject("学生非常好ICON", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学生非常好ICON1 {
get {
object obj = ResourceManager.GetObject("学生非常好ICON1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学费余额 {
get {
object obj = ResourceManager.GetObject("学费余额", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 学费余额1 {
get {
object obj = ResourceManager.GetObject("学费余额1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 实心小圆点 {
get {
object obj = ResourceManager.GetObject("实心小圆点", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 实心小圆点1 {
get {
object obj = ResourceManager.GetObject("实心小圆点1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 家长 {
get {
object obj = ResourceManager.GetObject("家长", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 家长1 {
get {
object obj = ResourceManager.GetObject("家长1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 家长常规 {
get {
object obj = ResourceManager.GetObject("家长常规", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 家长常规1 {
get {
object obj = ResourceManager.GetObject("家长常规1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 家长选中 {
get {
object obj = ResourceManager.GetObject("家长选中", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 家长选中1 {
get {
object obj = ResourceManager.GetObject("家长选中1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 家长锁定选中 {
get {
object obj = ResourceManager.GetObject("家长锁定选中", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 家长锁定选中1 {
get {
object obj = ResourceManager.GetObject("家长锁定选中1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 展开 {
get {
object obj = ResourceManager.GetObject("展开", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 展开1 {
get {
object obj = ResourceManager.GetObject("展开1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 展开向下 {
get {
object obj = ResourceManager.GetObject("展开向下", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 展开向下1 {
get {
object obj = ResourceManager.GetObject("展开向下1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 已下载 {
get {
object obj = ResourceManager.GetObject("已下载", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 已下载1 {
get {
object obj = ResourceManager.GetObject("已下载1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 已提交 {
get {
object obj = ResourceManager.GetObject("已提交", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 已提交1 {
get {
object obj = ResourceManager.GetObject("已提交1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 帮助 {
get {
object obj = ResourceManager.GetObject("帮助", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 帮助1 {
get {
object obj = ResourceManager.GetObject("帮助1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_1 {
get {
object obj = ResourceManager.GetObject("年级_1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_10 {
get {
object obj = ResourceManager.GetObject("年级_10", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_101 {
get {
object obj = ResourceManager.GetObject("年级_101", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_11 {
get {
object obj = ResourceManager.GetObject("年级_11", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_111 {
get {
object obj = ResourceManager.GetObject("年级_111", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_12 {
get {
object obj = ResourceManager.GetObject("年级_12", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_121 {
get {
object obj = ResourceManager.GetObject("年级_121", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_13 {
get {
object obj = ResourceManager.GetObject("年级_13", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_131 {
get {
object obj = ResourceManager.GetObject("年级_131", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_14 {
get {
object obj = ResourceManager.GetObject("年级_14", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_2 {
get {
object obj = ResourceManager.GetObject("年级_2", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_21 {
get {
object obj = ResourceManager.GetObject("年级_21", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_3 {
get {
object obj = ResourceManager.GetObject("年级_3", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_31 {
get {
object obj = ResourceManager.GetObject("年级_31", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_4 {
get {
object obj = ResourceManager.GetObject("年级_4", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_41 {
get {
object obj = ResourceManager.GetObject("年级_41", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_5 {
get {
object obj = ResourceManager.GetObject("年级_5", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_51 {
get {
object obj = ResourceManager.GetObject("年级_51", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_6 {
get {
object obj = ResourceManager.GetObject("年级_6", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_61 {
get {
object obj = ResourceManager.GetObject("年级_61", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_7 {
get {
object obj = ResourceManager.GetObject("年级_7", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_71 {
get {
object obj = ResourceManager.GetObject("年级_71", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_8 {
get {
object obj = ResourceManager.GetObject("年级_8", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_81 {
get {
object obj = ResourceManager.GetObject("年级_81", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_9 {
get {
object obj = ResourceManager.GetObject("年级_9", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_91 {
get {
object obj = ResourceManager.GetObject("年级_91", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_低年级 {
get {
object obj = ResourceManager.GetObject("年级_低年级", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_低年级1 {
get {
object obj = ResourceManager.GetObject("年级_低年级1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_初中 {
get {
object obj = ResourceManager.GetObject("年级_初中", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_初中1 {
get {
object obj = ResourceManager.GetObject("年级_初中1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_大一 {
get {
object obj = ResourceManager.GetObject("年级_大一", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_大一1 {
get {
object obj = ResourceManager.GetObject("年级_大一1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_大三 {
get {
object obj = ResourceManager.GetObject("年级_大三", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_大三1 {
get {
object obj = ResourceManager.GetObject("年级_大三1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_大二 {
get {
object obj = ResourceManager.GetObject("年级_大二", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_大二1 {
get {
object obj = ResourceManager.GetObject("年级_大二1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_大四 {
get {
object obj = ResourceManager.GetObject("年级_大四", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_大四1 {
get {
object obj = ResourceManager.GetObject("年级_大四1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_小学 {
get {
object obj = ResourceManager.GetObject("年级_小学", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_小学1 {
get {
object obj = ResourceManager.GetObject("年级_小学1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_高中 {
get {
object obj = ResourceManager.GetObject("年级_高中", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 年级_高中1 {
get {
object obj = ResourceManager.GetObject("年级_高中1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 录音 {
get {
object obj = ResourceManager.GetObject("录音", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 录音_主题二 {
get {
object obj = ResourceManager.GetObject("录音_主题二", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 录音_主题二1 {
get {
object obj = ResourceManager.GetObject("录音_主题二1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 录音1 {
get {
object obj = ResourceManager.GetObject("录音1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 录音关闭 {
get {
object obj = ResourceManager.GetObject("录音关闭", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 录音关闭_主题二 {
get {
object obj = ResourceManager.GetObject("录音关闭_主题二", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 录音关闭_主题二1 {
get {
object obj = ResourceManager.GetObject("录音关闭_主题二1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 录音关闭1 {
get {
object obj = ResourceManager.GetObject("录音关闭1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 录音关闭红色 {
get {
object obj = ResourceManager.GetObject("录音关闭红色", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 录音关闭红色1 {
get {
object obj = ResourceManager.GetObject("录音关闭红色1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 悬停声音 {
get {
object obj = ResourceManager.GetObject("悬停声音", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 悬停声音1 {
get {
object obj = ResourceManager.GetObject("悬停声音1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 悬停声音关闭 {
get {
object obj = ResourceManager.GetObject("悬停声音关闭", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 悬停声音关闭1 {
get {
object obj = ResourceManager.GetObject("悬停声音关闭1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 悬停录音 {
get {
object obj = ResourceManager.GetObject("悬停录音", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 悬停录音1 {
get {
object obj = ResourceManager.GetObject("悬停录音1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 悬停录音关闭 {
get {
object obj = ResourceManager.GetObject("悬停录音关闭", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 悬停录音关闭1 {
get {
object obj = ResourceManager.GetObject("悬停录音关闭1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 悬停录音关闭红色 {
get {
object obj = ResourceManager.GetObject("悬停录音关闭红色", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 悬停录音关闭红色1 {
get {
object obj = ResourceManager.GetObject("悬停录音关闭红色1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的学分 {
get {
object obj = ResourceManager.GetObject("我的学分", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的学分1 {
get {
object obj = ResourceManager.GetObject("我的学分1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的消息_主题二 {
get {
object obj = ResourceManager.GetObject("我的消息_主题二", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的消息_主题二1 {
get {
object obj = ResourceManager.GetObject("我的消息_主题二1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的课表常规_主题二 {
get {
object obj = ResourceManager.GetObject("我的课表常规_主题二", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的课表常规_主题二1 {
get {
object obj = ResourceManager.GetObject("我的课表常规_主题二1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的课表未选 {
get {
object obj = ResourceManager.GetObject("我的课表未选", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的课表未选1 {
get {
object obj = ResourceManager.GetObject("我的课表未选1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的课表选中 {
get {
object obj = ResourceManager.GetObject("我的课表选中", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的课表选中_主题二 {
get {
object obj = ResourceManager.GetObject("我的课表选中_主题二", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的课表选中_主题二1 {
get {
object obj = ResourceManager.GetObject("我的课表选中_主题二1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的课表选中1 {
get {
object obj = ResourceManager.GetObject("我的课表选中1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的账户 {
get {
object obj = ResourceManager.GetObject("我的账户", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的账户1 {
get {
object obj = ResourceManager.GetObject("我的账户1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的账户学分提示 {
get {
object obj = ResourceManager.GetObject("我的账户学分提示", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的账户学分提示1 {
get {
object obj = ResourceManager.GetObject("我的账户学分提示1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的账户常规_主题二 {
get {
object obj = ResourceManager.GetObject("我的账户常规_主题二", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的账户常规_主题二1 {
get {
object obj = ResourceManager.GetObject("我的账户常规_主题二1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的账户未选中 {
get {
object obj = ResourceManager.GetObject("我的账户未选中", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的账户未选中1 {
get {
object obj = ResourceManager.GetObject("我的账户未选中1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的账户选中_主题二 {
get {
object obj = ResourceManager.GetObject("我的账户选中_主题二", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的账户选中_主题二1 {
get {
object obj = ResourceManager.GetObject("我的账户选中_主题二1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的资源选中 {
get {
object obj = ResourceManager.GetObject("我的资源选中", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 我的资源选中1 {
get {
object obj = ResourceManager.GetObject("我的资源选中1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 护眼模式常规_主题二 {
get {
object obj = ResourceManager.GetObject("护眼模式常规_主题二", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 护眼模式常规_主题二1 {
get {
object obj = ResourceManager.GetObject("护眼模式常规_主题二1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 护眼模式未选 {
get {
object obj = ResourceManager.GetObject("护眼模式未选", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 护眼模式未选1 {
get {
object obj = ResourceManager.GetObject("护眼模式未选1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 护眼模式选中 {
get {
object obj = ResourceManager.GetObject("护眼模式选中", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 护眼模式选中_主题二 {
get {
object obj = ResourceManager.GetObject("护眼模式选中_主题二", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 护眼模式选中_主题二1 {
get {
object obj = ResourceManager.GetObject("护眼模式选中_主题二1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap 护眼模式选中1 {
get {
object obj = ResourceManager.GetObject("护眼模式选中1", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
    }
}
