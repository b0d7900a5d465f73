using System.Drawing;
using System.Linq;
using WhiteBoardDll;
using Xunit;

namespace Tests
{
    public partial class ClassroomTests
    {
        // J22: the teacher's rotate of a region reaches the student's board: a flat stroke turns upright.
        [Fact]
        public void RotatedRegionReachesTheStudent()
        {
            var teacher = new Teacher(NewRoom());
            var student = EnterStudent(teacher.Room);
            DrawBoard lines = FindAll<DrawBoard>(student).Single();
            Assert.True(Until(() => teacher.Events.Contains("OtherJoinRoom"), 15000));
            teacher.Draw(20);
            Assert.True(Until(() => Ink(lines, 0, 150) > 0, 10000));
            Assert.Equal(0, Ink(lines, 160, 400));
            var region = new DrawMeta { startPoint = new PointF(0, 0), endPoint = new PointF(150, 150) };
            teacher.Session.Whiteborad().DrawRotate(region, ImageRotateType.ImageRotateTypeLeftRotate);
            Assert.True(Until(() => Ink(lines, 160, 400) > 0, 10000));
            Leave(student, teacher);
        }
    }
}
