using System.Collections.Generic;
using BralaRio.SynerelApi;

namespace BralaRio.UtilityHelper
{
    /// <summary>The pages of a handout (online courseware) of the resource library.</summary>
    public static class CoursewareBll
    {
        /// <summary>
        /// Fetches the courseware's detail and lists its pages (knowledge cards, then the questions
        /// of its categories), each saved under saveDir with extension ext; empty when the detail
        /// can't be had.
        /// </summary>
        public static List<LessonImgMeta> GetImageMetaListFromCourseware(Courseware cw, string saveDir, string ext = ".jpg")
        {
            HttpResponseResult result = TeacherFlatApi.GetOnlineCourseWareDetailById(cw == null ? null : cw.id);
            OnlineCoursewareDetail detail = result.CurrentErrorType == ErrorCode.SUCCESS ? result.finaleObj as OnlineCoursewareDetail : null;
            return detail == null ? new List<LessonImgMeta>() : detail.GenerateImageMetaList(saveDir, ext);
        }
    }
}
