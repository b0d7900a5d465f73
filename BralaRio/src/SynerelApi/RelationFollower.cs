using System;
using BralaRio.UtilityHelper;

namespace BralaRio.SynerelApi
{
    public class RelationFollower
    {
        /// <summary>
        /// <para  type="String">姓名</para> 
        /// </summary> 
        public String name = "";
        /// <summary>
        /// <para  type="String">电话</para> 
        /// </summary> 
        public String phone = "";
        /// <summary>
        /// <para  type="String">id</para> 
        /// </summary> 
        public String id;
        /// <summary>
        /// <para  type="Integer (int)">学管师类型</para> 
        /// <para >1 咨询</para> 
        /// <para >2 规划师</para> 
        /// <para >3 家长</para> 
        /// </summary> 
        public FollowerType type;
        /// <summary>
        /// Returns type only when it is a defined FollowerType member, else NONE. A deserialized
        /// enum field can hold a number that has no member.
        /// </summary>
        public FollowerType ResType {
            get {
                foreach (FollowerType followertype in Enum.GetValues(typeof(FollowerType)))
                {
                    if (type == followertype)
                    {
                        return followertype;
                    }                    
                }
                return FollowerType.NONE;
            }
        }
        /// <summary>
        /// Description text of ResType, so undefined codes show the NONE description.
        /// </summary>
        public string TypeString {
            get {
                return EnumHelper.GetDescription(ResType, true);
            }
        }
    }
}
