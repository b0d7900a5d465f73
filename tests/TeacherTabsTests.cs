/*
 * UI tests drive the teacher's tabs as real WinForms controls against a shared fake server host.
 * They reach private fields and handlers by reflection. xUnit makes a new instance for each test,
 * so the constructor opens a fresh teacher session each time. A test takes a tab's page out of
 * FrmMain, hosts it in a plain form and calls its click handlers directly. Ui.Until then pumps
 * messages while waiting for the asynchronous load, and the test checks the controls and the
 * host's state. The cropping, zoom and LaTeX tests run without the server.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BralaRio;
using BralaRio.Component;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.View;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>The teacher's tabs: certification test, resource library, PDF viewer and image cropping.</summary>
    public class TeacherTabsTests
    {
        /// <summary>
        /// One host serves every test and its state builds up across them, so tests look items up
        /// by title or count records added after a baseline.
        /// </summary>
        static readonly Server.Host host = Server.Host.Shared;
        /// <summary>
        /// Get and Call use these flags so they can reach private fields and handlers as well as
        /// public ones.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Runs once per process, configuring log4net from the application's config file before any
        /// test starts.
        /// </summary>
        static TeacherTabsTests() { log4net.Config.XmlConfigurator.Configure(); }

        public TeacherTabsTests()
        {
            // Posts from the program and the core land on this thread's message queue, which Until
            // pumps while waiting.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // The user type and login data are set globally before the session call, which
            // receives them.
            Global.utype = UserType.teacher;
            var data = new UserLoginSessionData { username = "teacher", password = "teacher123", userType = 2 };
            Global.g_oLoginSessionData = data;
            var resp = new LoginSessionResponseData();
            // A false return fails construction, so no test runs without a teacher session.
            Assert.True(TeacherFlatApi.SetTeacherFlatSession(data, ref resp));
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field ends in a
        /// NullReferenceException rather than a clear message.
        /// </summary>
        static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }
        /// <summary>
        /// Exceptions thrown by the invoked handler arrive wrapped in TargetInvocationException.
        /// </summary>
        static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, Any).Invoke(o, args); }

        /// <summary>The page FrmMain makes for the tab, shown in a window of its own (FrmMain itself would start the gate).</summary>
        static T Tab<T>(ShowFrmType type) where T : Control
        {
            var main = new FrmMain();
            main.ShowTargetForm(type);
            // ShowTargetForm builds the page and stores it in FrmMain's private pages dictionary
            // under its ShowFrmType key.
            var page = (T)Get<System.Collections.IDictionary>(main, "pages")[type];
            var f = new Form { Size = new Size(1000, 800) };
            // Adding the page here moves it out of FrmMain and into this form, which is then
            // shown.
            f.Controls.Add(page);
            f.Show();
            return page;
        }

        [Fact]
        public void CertificationAsksToConfirmBlanksAndMarksTheWrongAnswer()
        {
            // Removing the cached question file means the question set is fetched from the host
            // again.
            File.Delete(VertifyDataBll.VertifyDataTestQuestionsJsonFile);
            var setting = Tab<VertifySetting>(ShowFrmType.QuestionTest);
            Get<Button>(Get<StartTestList>(setting, "startTestList"), "btn_start").PerformClick();
            var test = setting.Controls.OfType<VertifyControl>().Single();
            {
                // Both the 20 question metas and their 20 id controls must exist before answers
                // are set.
                Assert.True(Until(() => test.questionMetaList.Count == 20 && Get<System.Collections.IList>(test, "_questionIdCtrlList").Count == 20, 15000));
                var qs = test.questionMetaList;
                qs.ForEach(q => q.teaAns = q.answers.ToList());
                // Question 1 gets the first letter from A to D that is not among its answers. For
                // answers {A, C} that gives {B}, so it must be marked FAULT.
                qs[1].teaAns = new[] { "A", "B", "C", "D" }.Except(qs[1].answers).Take(1).ToList();
                // A blank answer makes submission open the confirmation form, and no report is
                // added.
                qs[19].teaAns.Clear();
                Call(test, "btnSubmit_Click", test, EventArgs.Empty);
                var confirm = Application.OpenForms.OfType<FrmSubmitConfirm>().Single();
                Assert.False(test.Controls.OfType<VertifyReport>().Any());
                confirm.Close();

                qs[19].teaAns = qs[19].answers.ToList();
                // Record count taken before the real submission, so the new record can be singled
                // out with Skip.
                int records = host.State.certRecords.Count;
                Call(test, "btnSubmit_Click", test, EventArgs.Empty);
                Assert.Single(test.Controls.OfType<VertifyReport>());
                Assert.Equal(CheckQuestionResult.FAULT, qs[1].checkResult);
                Assert.All(qs.Where(q => q != qs[1]), q => Assert.Equal(CheckQuestionResult.RIGHT, q.checkResult));
                // 19 right out of 20 gives 0.95, compared to three decimal places.
                Assert.Equal(0.95, host.State.certRecords.Skip(records).Single().accuracy, 3);
                setting.FindForm().Close();
            }
        }

        [Fact]
        public void FavouredDocumentShowsUnderFavourites()
        {
            var res = Tab<ResourceMain>(ShowFrmType.TeacherResource);
            var docs = Get<FlowLayoutPanel>(res, "flp_Mydoc");
            Func<FlowLayoutPanel, string, ResourceItem> find = (flp, title) =>
                flp.Controls.OfType<ResourceItem>().FirstOrDefault(i => Get<TeacherResource>(i, "_trRes").title == title);
            Assert.True(Until(() => find(docs, "Quadratic equations") != null, 15000));
            // The collection label on the item favours the document, and bt_mark then switches to
            // the favourites panel, which reloads.
            Call(find(docs, "Quadratic equations"), "lbl_collection_Click", docs, EventArgs.Empty);
            Call(res, "bt_mark_Click", res, EventArgs.Empty);
            var marks = Get<FlowLayoutPanel>(res, "flp_Mark");
            Assert.True(Until(() => find(marks, "Quadratic equations") != null, 15000));
            res.FindForm().Close();
        }

        [Fact]
        public void PdfOpensWithTwoRenderedPages()
        {
            // The host serves ks3 objects from this map by key, and this PDF is built with two
            // text pages. bad.png holds three bytes that the test expects not to decode. lost.pdf
            // gets no entry, so fetching it fails.
            host.State.ks3Files["/test/two.pdf"] = Server.Teach.Pdf(new[] { "Page one", "Page two" });
            host.State.ks3Files["/test/bad.png"] = new byte[] { 1, 2, 3 };
            // The three resources are added while holding a lock on the host's State.
            lock (host.State)
            {
                host.State.resources.Add(new Server.Resource { id = Guid.NewGuid().ToString("N"), ownerId = "1001", title = "two pages",
                    createTime = Server.State.Now(), url = host.Url("ks3") + "/object?key=/test/two.pdf" });
                host.State.resources.Add(new Server.Resource { id = Guid.NewGuid().ToString("N"), ownerId = "1001", title = "lost pdf",
                    createTime = Server.State.Now(), url = host.Url("ks3") + "/object?key=/test/lost.pdf" });
                // Type 2 with file type png places this item in the image list rather than the
                // documents list.
                host.State.resources.Add(new Server.Resource { id = Guid.NewGuid().ToString("N"), ownerId = "1001", title = "bad picture", type = 2,
                    fileType = "png", createTime = Server.State.Now(), url = host.Url("ks3") + "/object?key=/test/bad.png" });
            }
            var res = Tab<ResourceMain>(ShowFrmType.TeacherResource);
            var docs = Get<FlowLayoutPanel>(res, "flp_Mydoc");
            Func<ResourceItem> item = () => docs.Controls.OfType<ResourceItem>().FirstOrDefault(i => Get<TeacherResource>(i, "_trRes").title == "two pages");
            Assert.True(Until(() => item() != null, 15000));
            Call(item(), "ResourceItem_Click", item(), EventArgs.Empty);
            var viewer = res.Controls.OfType<PDFViewer>().Single();
            var pages = Get<LessonImgShowItem>(viewer, "imgShowItem").imgMetaList;
            // Waits until both pages have a local image file. Each page is then sampled at 100
            // points along its diagonal, and at least one must be non-white to show something was
            // rendered.
            Assert.True(Until(() => pages.Count == 2 && pages.All(m => File.Exists(m.m_sLocalSaveFullPath)), 15000));
            foreach (var page in pages)
                using (var bmp = new Bitmap(page.m_sLocalSaveFullPath))
                    Assert.Contains(Enumerable.Range(0, 100).Select(i => bmp.GetPixel(bmp.Width * i / 100, bmp.Height * i / 100).ToArgb()), c => c != Color.White.ToArgb());

            // A document that can't be fetched isn't marked downloaded, and a picture that doesn't decode says so.
            var lost = docs.Controls.OfType<ResourceItem>().First(i => Get<TeacherResource>(i, "_trRes").title == "lost pdf");
            Call(lost, "lb_download_Click", lost, EventArgs.Empty);
            // A finished worker is the only sign the failed download is over, so the label is
            // checked only after that.
            Assert.True(Until(() => !Get<System.ComponentModel.BackgroundWorker>(lost, "DownloadDocumentWorker").IsBusy, 15000));
            Assert.NotEqual("已下载", Get<Label>(lost, "lb_downloadWords").Text);
            Call(res, "bt_myImg_Click", res, EventArgs.Empty);
            var imgs = Get<FlowLayoutPanel>(res, "flp_MyImg");
            Func<ResourceItem> bad = () => imgs.Controls.OfType<ResourceItem>().FirstOrDefault(i => Get<TeacherResource>(i, "_trRes").title == "bad picture");
            Assert.True(Until(() => bad() != null, 15000));
            Call(bad(), "ResourceItem_Click", bad(), EventArgs.Empty);
            Assert.True(Until(() => !Get<System.ComponentModel.BackgroundWorker>(bad(), "DownloadImgWorker").IsBusy, 15000));
            // The toast's first child control carries the message text.
            Assert.Contains(Application.OpenForms.OfType<ToastShowControl>(), t => t.Visible && t.Controls[0].Text == "该图片已失效，请重新上传后使用");
            res.FindForm().Close();
        }

        [Fact]
        public void CropGivesTheSelectedPartOfTheImage()
        {
            var img = new Bitmap(400, 200);
            // The left half, x 0 to 199, is red, and the right half, x 200 to 399, is blue.
            using (var g = Graphics.FromImage(img)) { g.Clear(Color.Red); g.FillRectangle(Brushes.Blue, 200, 0, 200, 200); }
            Image cut = null;
            var sel = new FrmImgSelector { OrignalImg = img };
            sel.selectDelegate = (i, s) => cut = i;
            sel.Show();
            Application.DoEvents();
            // The cut button is pressed before the mouse events reach ipb_cut.
            Call(sel, "btnCut_Click", sel, EventArgs.Empty);
            var pic = Get<PictureBox>(sel, "picBoxImg");
            // getImageArea gives where the image is drawn inside the picture box, so mouse
            // positions can be placed relative to it.
            var area = sel.getImageArea(img.Size, new Rectangle(pic.Location, pic.Size));
            var box = Get<Control>(sel, "ipb_cut");
            Action<string, int, int> mouse = (name, x, y) => Call(box, name, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            // The drag goes from just right of the image's centre line to near its bottom-right
            // corner, selecting about the blue half with a 2-pixel margin. That is why the cut
            // width may be 180 to 200 and its centre must be blue.
            mouse("OnMouseDown", area.X + area.Width / 2 + 2, area.Y + 2);
            mouse("OnMouseMove", area.Right - 2, area.Bottom - 2);
            mouse("OnMouseUp", area.Right - 2, area.Bottom - 2);
            // btnOk_Click hands the cut image to selectDelegate, which stores it in cut.
            Call(sel, "btnOk_Click", sel, EventArgs.Empty);
            Assert.NotNull(cut);
            Assert.InRange(cut.Width, 180, 200);
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)cut).GetPixel(cut.Width / 2, cut.Height / 2).ToArgb());
            sel.Close();
        }

        [Fact]
        public void AClassCoursewareViewerZoomsWithoutAHost()
        {
            // LoadCwComponent makes the class's viewer from the courseware item alone, with no resource page.
            var viewer = new PDFViewer(new LessonImgShowItem());
            var page = Get<PictureBox>(viewer, "pB_page");
            // Width before the click, used as the baseline for the zoom check.
            int width = page.Width;
            Call(viewer, "pic_ZoomOut_Click", viewer, EventArgs.Empty);
            Assert.True(page.Width > width);
            viewer.Dispose();
        }

        [Fact]
        public void QuestionTextTakesAShortColourAndAnUpperCaseTable()
        {
            // The colour is the three-digit form #f00, which stands for FF0000, and the table tags
            // are upper case, with a header cell spanning two columns.
            var parts = LatexBll.GetLatexDataList("<span style=\"color:#f00;font-weight:bold\">a</span>" +
                "<TABLE><TR><TH colspan=\"2\">2</TH></TR><TR><TD>x</TD><TD>y</TD></TR></TABLE>", LatexBll.textFont);
            Assert.Equal(Color.Red.ToArgb(), parts.First(p => p.originval == "a").TextColor.ToArgb());
            // mTdMetaDic maps each row index to that row's cells in order.
            var rows = Get<System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<TableTDMeta>>>(parts.OfType<TableLatexData>().Single(), "mTdMetaDic");
            Assert.Equal(2, rows[0][0].ColSpanNum);
            Assert.Equal(new[] { "x", "y" }, rows[1].Select(c => c.originval));
        }
    }
}
