using RobotpenGateway;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.Component;
using BralaRio.Properties;

namespace BralaRio.View
{
    partial class DrawBoardMainForm
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawBoardMainForm));
            this.panelDraw = new System.Windows.Forms.Panel();
            this.flp_LeftTool = new System.Windows.Forms.FlowLayoutPanel();
            this.btnBlack = new System.Windows.Forms.Button();
            this.btnEraser = new System.Windows.Forms.Button();
            this.btnEraserRect = new System.Windows.Forms.Button();
            this.btnChart = new System.Windows.Forms.Button();
            this.btnShieldEye = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btn_CourseExtenInfo = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnUploadImg = new System.Windows.Forms.Button();
            this.btn_IMForm = new System.Windows.Forms.Button();
            this.btnVideo = new System.Windows.Forms.Button();
            this.btnAddRes = new System.Windows.Forms.Button();
            this.panelIM = new System.Windows.Forms.Panel();
            this.flp_LeftDown = new System.Windows.Forms.FlowLayoutPanel();
            this.panelDish = new System.Windows.Forms.Panel();
            this.btn_Thanks = new System.Windows.Forms.Button();
            this.btn_Praise = new System.Windows.Forms.Button();
            this.pictureBox_timeIcon = new System.Windows.Forms.PictureBox();
            this.lbl_TodayCourseTotalMin = new CCWin.SkinControl.SkinLabel();
            this.picVideoShow = new System.Windows.Forms.PictureBox();
            this.picChartShow = new System.Windows.Forms.PictureBox();
            this.picSetShow = new System.Windows.Forms.PictureBox();
            this.Toast_scoreGuide = new BralaRio.Component.ToastShowImgInfoControl();
            this.Toast_PraiseGuide = new BralaRio.Component.ToastShowImgInfoControl();
            this.Toast_ChooseAnswerGuide = new BralaRio.Component.ToastShowImgInfoControl();
            this.btn_Score = new BralaRio.Component.EllipsePicBox();
            this.panel_left = new BralaRio.Component.PanelEx();
            this.Toast_ThanksGuide = new BralaRio.Component.ToastShowImgInfoControl();
            this.loadCourseImgComp = new BralaRio.Component.LoadCwComponent();
            this.flp_LeftTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDraw
            // 
            resources.ApplyResources(this.panelDraw, "panelDraw");
            this.panelDraw.BackColor = System.Drawing.Color.Transparent;
            this.panelDraw.Margin = new System.Windows.Forms.Padding(0);
            this.panelDraw.Name = "panelDraw";
            this.panelDraw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseDown);
            this.panelDraw.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseMove);
            this.panelDraw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseUp);
            // 
            // flp_LeftTool
            // 
            resources.ApplyResources(this.flp_LeftTool, "flp_LeftTool");
            this.flp_LeftTool.BackColor = System.Drawing.Color.White;
            this.flp_LeftTool.Controls.Add(this.btnBlack);
            this.flp_LeftTool.Controls.Add(this.btnChart);
            this.flp_LeftTool.Controls.Add(this.btnUploadImg);
            this.flp_LeftTool.Controls.Add(this.btnUpload);
            this.flp_LeftTool.Controls.Add(this.btnSelect);
            this.flp_LeftTool.Controls.Add(this.btnEraser);
            this.flp_LeftTool.Controls.Add(this.btnShieldEye);
            this.flp_LeftTool.Controls.Add(this.btnVideo);
            this.flp_LeftTool.Controls.Add(this.btnClose);
            this.flp_LeftTool.Controls.Add(this.btnAddRes);
            this.flp_LeftTool.Name = "flp_LeftTool";
            // 
            // btnBlack
            // 
            this.btnBlack.BackColor = System.Drawing.Color.Transparent;
            this.btnBlack.BackgroundImage = global::BralaRio.Properties.Resources.blackLine;
            resources.ApplyResources(this.btnBlack, "btnBlack");
            this.btnBlack.FlatAppearance.BorderColor = System.Drawing.Color.MediumSlateBlue;
            this.btnBlack.FlatAppearance.BorderSize = 0;
            this.btnBlack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBlack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBlack.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.btnBlack.Name = "btnBlack";
            this.btnBlack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pen_MouseDown);
            this.btnBlack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pen_MouseUp);
            // 
            // btnEraser
            // 
            this.btnEraser.BackColor = System.Drawing.Color.Transparent;
            this.btnEraser.BackgroundImage = global::BralaRio.Properties.Resources.eraserItem;
            resources.ApplyResources(this.btnEraser, "btnEraser");
            this.btnEraser.FlatAppearance.BorderColor = System.Drawing.Color.MediumSlateBlue;
            this.btnEraser.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEraser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEraser.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.btnEraser.Name = "btnEraser";
            this.btnEraser.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pen_MouseDown);
            this.btnEraser.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pen_MouseUp);
            // 
            // btnEraserRect
            // 
            this.btnEraserRect.BackColor = System.Drawing.Color.Transparent;
            this.btnEraserRect.BackgroundImage = global::BralaRio.Properties.Resources.eraser;
            resources.ApplyResources(this.btnEraserRect, "btnEraserRect");
            this.btnEraserRect.FlatAppearance.BorderColor = System.Drawing.Color.MediumSlateBlue;
            this.btnEraserRect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEraserRect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEraserRect.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.btnEraserRect.Name = "btnEraserRect";
            this.btnEraserRect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pen_MouseDown);
            this.btnEraserRect.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pen_MouseUp);
            // 
            // btnChart
            // 
            this.btnChart.BackColor = System.Drawing.Color.Transparent;
            this.btnChart.BackgroundImage = global::BralaRio.Properties.Resources.chart;
            resources.ApplyResources(this.btnChart, "btnChart");
            this.btnChart.FlatAppearance.BorderColor = System.Drawing.Color.MediumSlateBlue;
            this.btnChart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnChart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnChart.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.btnChart.Name = "btnChart";
            this.btnChart.Click += new System.EventHandler(this.btnChart_Click);
            // 
            // btnShieldEye
            // 
            this.btnShieldEye.BackColor = System.Drawing.Color.Transparent;
            this.btnShieldEye.BackgroundImage = global::BralaRio.Properties.Resources.shield;
            resources.ApplyResources(this.btnShieldEye, "btnShieldEye");
            this.btnShieldEye.FlatAppearance.BorderColor = System.Drawing.Color.MediumSlateBlue;
            this.btnShieldEye.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnShieldEye.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnShieldEye.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.btnShieldEye.Name = "btnShieldEye";
            this.btnShieldEye.Click += new System.EventHandler(this.btnShieldEye_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::BralaRio.Properties.Resources.close;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.MediumSlateBlue;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.Margin = new System.Windows.Forms.Padding(0, 0, 0, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnSelect.BackgroundImage = global::BralaRio.Properties.Resources.deletePane;
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.FlatAppearance.BorderColor = System.Drawing.Color.MediumSlateBlue;
            this.btnSelect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSelect.Margin = new System.Windows.Forms.Padding(0, 0, 0, 11);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btn_CourseExtenInfo
            // 
            this.btn_CourseExtenInfo.BackColor = System.Drawing.Color.Transparent;
            this.btn_CourseExtenInfo.BackgroundImage = global::BralaRio.Properties.Resources.courseExpand;
            resources.ApplyResources(this.btn_CourseExtenInfo, "btn_CourseExtenInfo");
            this.btn_CourseExtenInfo.FlatAppearance.BorderColor = System.Drawing.Color.MediumSlateBlue;
            this.btn_CourseExtenInfo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_CourseExtenInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_CourseExtenInfo.Margin = new System.Windows.Forms.Padding(0, 0, 0, 9);
            this.btn_CourseExtenInfo.Name = "btn_CourseExtenInfo";
            this.btn_CourseExtenInfo.Click += new System.EventHandler(this.btn_CourseExtenInfo_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.BackColor = System.Drawing.Color.Transparent;
            this.btnUpload.BackgroundImage = global::BralaRio.Properties.Resources.cousewareLibrary;
            resources.ApplyResources(this.btnUpload, "btnUpload");
            this.btnUpload.FlatAppearance.BorderColor = System.Drawing.Color.MediumSlateBlue;
            this.btnUpload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUpload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUpload.Margin = new System.Windows.Forms.Padding(0, 0, 0, 9);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnUploadImg
            // 
            this.btnUploadImg.BackColor = System.Drawing.Color.Transparent;
            this.btnUploadImg.BackgroundImage = global::BralaRio.Properties.Resources.localImgs;
            resources.ApplyResources(this.btnUploadImg, "btnUploadImg");
            this.btnUploadImg.FlatAppearance.BorderColor = System.Drawing.Color.MediumSlateBlue;
            this.btnUploadImg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUploadImg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUploadImg.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.btnUploadImg.Name = "btnUploadImg";
            this.btnUploadImg.Click += new System.EventHandler(this.btnUploadImg_Click);
            // 
            // btn_IMForm
            // 
            this.btn_IMForm.BackColor = System.Drawing.Color.Transparent;
            this.btn_IMForm.BackgroundImage = global::BralaRio.Properties.Resources.chat;
            resources.ApplyResources(this.btn_IMForm, "btn_IMForm");
            this.btn_IMForm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_IMForm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_IMForm.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_IMForm.Name = "btn_IMForm";
            this.btn_IMForm.Click += new System.EventHandler(this.btn_IMForm_Click);
            // 
            // btnVideo
            // 
            this.btnVideo.BackColor = System.Drawing.Color.Transparent;
            this.btnVideo.BackgroundImage = global::BralaRio.Properties.Resources.video_Imag;
            resources.ApplyResources(this.btnVideo, "btnVideo");
            this.btnVideo.FlatAppearance.BorderColor = System.Drawing.Color.MediumSlateBlue;
            this.btnVideo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnVideo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnVideo.Margin = new System.Windows.Forms.Padding(0, 0, 0, 9);
            this.btnVideo.Name = "btnVideo";
            this.btnVideo.Click += new System.EventHandler(this.btnVideo_Click);
            // 
            // btnAddRes
            // 
            this.btnAddRes.BackColor = System.Drawing.Color.Transparent;
            this.btnAddRes.BackgroundImage = global::BralaRio.Properties.Resources.uploadRes;
            resources.ApplyResources(this.btnAddRes, "btnAddRes");
            this.btnAddRes.FlatAppearance.BorderColor = System.Drawing.Color.MediumSlateBlue;
            this.btnAddRes.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddRes.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddRes.Margin = new System.Windows.Forms.Padding(0, 0, 0, 9);
            this.btnAddRes.Name = "btnAddRes";
            this.btnAddRes.Click += new System.EventHandler(this.btnAddRes_Click);
            // 
            // panelIM
            // 
            resources.ApplyResources(this.panelIM, "panelIM");
            this.panelIM.BackgroundImage = global::BralaRio.Properties.Resources.lineBg;
            this.panelIM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelIM.Name = "panelIM";
            // 
            // flp_LeftDown
            // 
            resources.ApplyResources(this.flp_LeftDown, "flp_LeftDown");
            this.flp_LeftDown.BackColor = System.Drawing.Color.White;
            this.flp_LeftDown.Name = "flp_LeftDown";
            // 
            // panelDish
            // 
            resources.ApplyResources(this.panelDish, "panelDish");
            this.panelDish.BackColor = System.Drawing.Color.White;
            this.panelDish.Name = "panelDish";
            // 
            // btn_Thanks
            // 
            this.btn_Thanks.BackColor = System.Drawing.Color.Transparent;
            this.btn_Thanks.BackgroundImage = global::BralaRio.Properties.Resources.icon_clap2;
            resources.ApplyResources(this.btn_Thanks, "btn_Thanks");
            this.btn_Thanks.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_Thanks.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_Thanks.Name = "btn_Thanks";
            this.btn_Thanks.Click += new System.EventHandler(this.btn_Thanks_Click);
            // 
            // btn_Praise
            // 
            this.btn_Praise.BackColor = System.Drawing.Color.Transparent;
            this.btn_Praise.BackgroundImage = global::BralaRio.Properties.Resources.icon_compliment;
            resources.ApplyResources(this.btn_Praise, "btn_Praise");
            this.btn_Praise.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_Praise.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_Praise.Name = "btn_Praise";
            this.btn_Praise.Click += new EventHandler(this.btnPraise_Click);
            // 
            // pictureBox_timeIcon
            // 
            this.pictureBox_timeIcon.Image = global::BralaRio.Properties.Resources.time;
            resources.ApplyResources(this.pictureBox_timeIcon, "pictureBox_timeIcon");
            this.pictureBox_timeIcon.Name = "pictureBox_timeIcon";
            this.pictureBox_timeIcon.TabStop = false;
            // 
            // lbl_TodayCourseTotalMin
            // 
            this.lbl_TodayCourseTotalMin.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TodayCourseTotalMin.BackgroundImage = global::BralaRio.Properties.Resources.courseTimeBack;
            resources.ApplyResources(this.lbl_TodayCourseTotalMin, "lbl_TodayCourseTotalMin");
            this.lbl_TodayCourseTotalMin.Name = "lbl_TodayCourseTotalMin";
            // 
            // picVideoShow
            // 
            resources.ApplyResources(this.picVideoShow, "picVideoShow");
            this.picVideoShow.Image = global::BralaRio.Properties.Resources.caozuoshiping;
            this.picVideoShow.Name = "picVideoShow";
            this.picVideoShow.TabStop = false;
            this.picVideoShow.Click += new System.EventHandler(this.picVideoShow_Click);
            // 
            // picChartShow
            // 
            resources.ApplyResources(this.picChartShow, "picChartShow");
            this.picChartShow.Image = global::BralaRio.Properties.Resources.caozuoshiping;
            this.picChartShow.InitialImage = global::BralaRio.Properties.Resources.sharpMonitoringGuide;
            this.picChartShow.Name = "picChartShow";
            this.picChartShow.TabStop = false;
            // 
            // picSetShow
            // 
            resources.ApplyResources(this.picSetShow, "picSetShow");
            this.picSetShow.Image = global::BralaRio.Properties.Resources.caozuoshiping;
            this.picSetShow.InitialImage = global::BralaRio.Properties.Resources.sharpMonitoringGuide;
            this.picSetShow.Name = "picSetShow";
            this.picSetShow.TabStop = false;
            this.picSetShow.Click += new System.EventHandler(this.picSetShow_Click);
            // 
            // Toast_scoreGuide
            // 
            resources.ApplyResources(this.Toast_scoreGuide, "Toast_scoreGuide");
            this.Toast_scoreGuide.Name = "Toast_scoreGuide";
            this.Toast_scoreGuide.PictureType = BralaRio.Component.ToastShowImgControlType.scoreGuide;
            // 
            // Toast_PraiseGuide
            // 
            resources.ApplyResources(this.Toast_PraiseGuide, "Toast_PraiseGuide");
            this.Toast_PraiseGuide.Name = "Toast_PraiseGuide";
            this.Toast_PraiseGuide.PictureType = BralaRio.Component.ToastShowImgControlType.praiseGuide;
            // 
            // Toast_ChooseAnswerGuide
            // 
            resources.ApplyResources(this.Toast_ChooseAnswerGuide, "Toast_ChooseAnswerGuide");
            this.Toast_ChooseAnswerGuide.Name = "Toast_ChooseAnswerGuide";
            this.Toast_ChooseAnswerGuide.PictureType = BralaRio.Component.ToastShowImgControlType.ansGuide;
            // 
            // btn_Score
            // 
            this.btn_Score.BackColor = System.Drawing.Color.Transparent;
            this.btn_Score.BackgroundImage = global::BralaRio.Properties.Resources.not_clicked_score;
            this.btn_Score.ErrorImage = global::BralaRio.Properties.Resources.not_clicked_score;
            resources.ApplyResources(this.btn_Score, "btn_Score");
            this.btn_Score.InitialImage = global::BralaRio.Properties.Resources.not_clicked_score;
            this.btn_Score.Name = "btn_Score";
            this.btn_Score.TabStop = false;
            this.btn_Score.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Score_MouseDown);
            this.btn_Score.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_Score_MouseMove);
            this.btn_Score.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Score_MouseUp);
            // 
            // panel_left
            // 
            resources.ApplyResources(this.panel_left, "panel_left");
            this.panel_left.BackColor = System.Drawing.Color.White;
            this.panel_left.BackgroundImage = global::BralaRio.Properties.Resources.divLine;
            this.panel_left.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_left.Name = "panel_left";
            // 
            // Toast_ThanksGuide
            // 
            resources.ApplyResources(this.Toast_ThanksGuide, "Toast_ThanksGuide");
            this.Toast_ThanksGuide.Name = "Toast_ThanksGuide";
            this.Toast_ThanksGuide.PictureType = BralaRio.Component.ToastShowImgControlType.thanksGuide;
            // 
            // loadCourseImgComp
            // 
            this.loadCourseImgComp.BackColor = System.Drawing.Color.Transparent;
            this.loadCourseImgComp.BackgroundImage = global::BralaRio.Properties.Resources.shadow;
            resources.ApplyResources(this.loadCourseImgComp, "loadCourseImgComp");
            this.loadCourseImgComp.Name = "loadCourseImgComp";
            // 
            // DrawBoardMainForm
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::BralaRio.Properties.Resources.homeBg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btn_Praise);
            this.Controls.Add(this.btn_Thanks);
            this.Controls.Add(this.Toast_ThanksGuide);
            this.Controls.Add(this.btn_Score);
            this.Controls.Add(this.Toast_ChooseAnswerGuide);
            this.Controls.Add(this.Toast_PraiseGuide);
            this.Controls.Add(this.Toast_scoreGuide);
            this.Controls.Add(this.lbl_TodayCourseTotalMin);
            this.Controls.Add(this.pictureBox_timeIcon);
            this.Controls.Add(this.picVideoShow);
            this.Controls.Add(this.picChartShow);
            this.Controls.Add(this.loadCourseImgComp);
            this.Controls.Add(this.btn_CourseExtenInfo);
            this.Controls.Add(this.panel_left);
            this.Controls.Add(this.flp_LeftDown);
            this.Controls.Add(this.panelDish);
            this.Controls.Add(this.panelDraw);
            this.Controls.Add(this.panelIM);
            this.Controls.Add(this.picSetShow);
            this.Controls.Add(this.flp_LeftTool);
            this.DoubleBuffered = true;
            this.Name = "DrawBoardMainForm";
            this.Load += new System.EventHandler(this.DrawBoardMainForm_Load);
            this.flp_LeftTool.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panelDraw;
        private System.Windows.Forms.Panel panelDish;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.FlowLayoutPanel flp_LeftTool;
        private System.Windows.Forms.Button btnBlack;
        private PanelEx panel_left;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.FlowLayoutPanel flp_LeftDown;
        private System.Windows.Forms.Button btn_CourseExtenInfo;
        private LoadCwComponent loadCourseImgComp;
        private System.Windows.Forms.Button btnUploadImg;
        private System.Windows.Forms.Button btnChart;
        private System.Windows.Forms.PictureBox picChartShow;
        private System.Windows.Forms.Button btnEraser;
        private System.Windows.Forms.PictureBox pictureBox_timeIcon;
        private CCWin.SkinControl.SkinLabel lbl_TodayCourseTotalMin;
        private System.Windows.Forms.Button btnShieldEye;
        private System.Windows.Forms.Button btnAddRes;
        private System.Windows.Forms.Button btnEraserRect;
        private System.Windows.Forms.Panel panelIM;
        private System.Windows.Forms.Button btn_IMForm;
        private System.Windows.Forms.Button btnVideo;
        private System.Windows.Forms.PictureBox picVideoShow;
        private ToastShowImgInfoControl Toast_PraiseGuide;
        private ToastShowImgInfoControl Toast_ThanksGuide;
        private ToastShowImgInfoControl Toast_ChooseAnswerGuide;
        private EllipsePicBox btn_Score;
        private System.Windows.Forms.Button btn_Thanks;
        private System.Windows.Forms.Button btn_Praise;
        private ToastShowImgInfoControl Toast_scoreGuide;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox picSetShow;
    }
}
