/*
 * School grades: 0 means no grade info, 1 to 4 are junior-middle years one to four, and 5 to 7 are
 * senior-high years one to three.
 */
using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    public enum StudyPhase
    {
        [Description("暂无年级信息")]UNKNOWN = 0,
        
        [Description("初一")]CHUYI = 1,
        
        [Description("初二")]CHUER = 2,
        
        [Description("初三")]CHUSAN = 3,
        
        [Description("初四")]CHUSI = 4,
        
        [Description("高一")]GAOYI = 5,
        
        [Description("高二")]GAOER = 6,
        
        [Description("高三")]GAOSAN = 7
    }
}
