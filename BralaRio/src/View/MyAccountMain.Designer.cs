namespace BralaRio.View
{
    partial class MyAccountMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyAccountMain));
            this.panel_Body = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.p_list = new BralaRio.Component.PanelEx();
            this.p_classDatabody = new CCWin.SkinControl.SkinPanel();
            this.p_creditDatabody = new CCWin.SkinControl.SkinPanel();
            this.p_doudouDatabody = new CCWin.SkinControl.SkinPanel();
            this.p_feesDatabody = new CCWin.SkinControl.SkinPanel();
            this.p_loading = new BralaRio.Component.LoadingControl();
            this.panelEx1 = new BralaRio.Component.PanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx2 = new BralaRio.Component.PanelEx();
            this.accountInformationFees = new AccountInformationFees();
            this.accountInformationDoudou = new AccountInformationDoudou();
            this.accountInformationCredit = new AccountInformationCredit();
            this.accountInformationClass = new AccountInformationClass();
            this.panel_Top = new BralaRio.Component.PanelEx();
            this.pic_accTips = new System.Windows.Forms.PictureBox();
            this.flp_btn = new BralaRio.Component.PanelEx();
            this.Panel_MyCredits = new BralaRio.Component.PanelEx();
            this.btn_MyCredits = new System.Windows.Forms.Button();
            this.Panel_RemainBean = new BralaRio.Component.PanelEx();
            this.bt_myRemainBean = new System.Windows.Forms.Button();
            this.Panel_BalanceTuition = new BralaRio.Component.PanelEx();
            this.bt_myBalanceTuition = new System.Windows.Forms.Button();
            this.Panel_RestClass = new BralaRio.Component.PanelEx();
            this.bt_myRestClass = new System.Windows.Forms.Button();
            this.panel_Body.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.p_list.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panel_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_accTips)).BeginInit();
            this.flp_btn.SuspendLayout();
            this.Panel_MyCredits.SuspendLayout();
            this.Panel_RemainBean.SuspendLayout();
            this.Panel_BalanceTuition.SuspendLayout();
            this.Panel_RestClass.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Body
            // 
            this.panel_Body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Body.BackColor = System.Drawing.Color.White;
            this.panel_Body.Controls.Add(this.tableLayoutPanel1);
            this.panel_Body.Controls.Add(this.panel_Top);
            this.panel_Body.Location = new System.Drawing.Point(0, 0);
            this.panel_Body.Name = "panel_Body";
            this.panel_Body.Size = new System.Drawing.Size(865, 429);
            this.panel_Body.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.759134F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 98.24087F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel1.Controls.Add(this.p_list, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panelEx1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelEx2, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 40);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 21.8509F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.655527F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68.63754F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3.636364F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(865, 389);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // p_list
            // 
            this.p_list.AutoScroll = true;
            this.p_list.AutoSize = true;
            this.p_list.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.p_list.BackColor = System.Drawing.Color.Transparent;
            this.p_list.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.p_list.BorderNoneColor = System.Drawing.Color.White;
            this.p_list.BorderSideVisual = 15;
            this.p_list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p_list.BorderWidth = 1;
            this.p_list.Controls.Add(this.p_classDatabody);
            this.p_list.Controls.Add(this.p_creditDatabody);
            this.p_list.Controls.Add(this.p_doudouDatabody);
            this.p_list.Controls.Add(this.p_feesDatabody);
            this.p_list.Controls.Add(this.p_loading);
            this.p_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_list.IsRedrawBorder = true;
            this.p_list.Location = new System.Drawing.Point(14, 107);
            this.p_list.Margin = new System.Windows.Forms.Padding(0);
            this.p_list.Name = "p_list";
            this.p_list.Size = new System.Drawing.Size(792, 267);
            this.p_list.TabIndex = 22;
            // 
            // p_classDatabody
            // 
            this.p_classDatabody.AutoScroll = true;
            this.p_classDatabody.AutoSize = true;
            this.p_classDatabody.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.p_classDatabody.BackColor = System.Drawing.Color.Transparent;
            this.p_classDatabody.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.p_classDatabody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_classDatabody.DownBack = null;
            this.p_classDatabody.Location = new System.Drawing.Point(0, 0);
            this.p_classDatabody.MouseBack = null;
            this.p_classDatabody.Name = "p_classDatabody";
            this.p_classDatabody.NormlBack = null;
            this.p_classDatabody.Size = new System.Drawing.Size(790, 265);
            this.p_classDatabody.TabIndex = 0;
            // 
            // p_creditDatabody
            // 
            this.p_creditDatabody.AutoScroll = true;
            this.p_creditDatabody.AutoSize = true;
            this.p_creditDatabody.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.p_creditDatabody.BackColor = System.Drawing.Color.Transparent;
            this.p_creditDatabody.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.p_creditDatabody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_creditDatabody.DownBack = null;
            this.p_creditDatabody.Location = new System.Drawing.Point(0, 0);
            this.p_creditDatabody.MouseBack = null;
            this.p_creditDatabody.Name = "p_creditDatabody";
            this.p_creditDatabody.NormlBack = null;
            this.p_creditDatabody.Size = new System.Drawing.Size(790, 265);
            this.p_creditDatabody.TabIndex = 6;
            this.p_creditDatabody.Scroll += new System.Windows.Forms.ScrollEventHandler(this.p_creditDatabody_Scroll);
            // 
            // p_doudouDatabody
            // 
            this.p_doudouDatabody.AutoScroll = true;
            this.p_doudouDatabody.AutoSize = true;
            this.p_doudouDatabody.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.p_doudouDatabody.BackColor = System.Drawing.Color.Transparent;
            this.p_doudouDatabody.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.p_doudouDatabody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_doudouDatabody.DownBack = null;
            this.p_doudouDatabody.Location = new System.Drawing.Point(0, 0);
            this.p_doudouDatabody.MouseBack = null;
            this.p_doudouDatabody.Name = "p_doudouDatabody";
            this.p_doudouDatabody.NormlBack = null;
            this.p_doudouDatabody.Size = new System.Drawing.Size(790, 265);
            this.p_doudouDatabody.TabIndex = 5;
            // 
            // p_feesDatabody
            // 
            this.p_feesDatabody.AutoScroll = true;
            this.p_feesDatabody.AutoSize = true;
            this.p_feesDatabody.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.p_feesDatabody.BackColor = System.Drawing.Color.Transparent;
            this.p_feesDatabody.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.p_feesDatabody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_feesDatabody.DownBack = null;
            this.p_feesDatabody.Location = new System.Drawing.Point(0, 0);
            this.p_feesDatabody.MouseBack = null;
            this.p_feesDatabody.Name = "p_feesDatabody";
            this.p_feesDatabody.NormlBack = null;
            this.p_feesDatabody.Size = new System.Drawing.Size(790, 265);
            this.p_feesDatabody.TabIndex = 4;
            // 
            // p_loading
            // 
            this.p_loading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_loading.Location = new System.Drawing.Point(0, 0);
            this.p_loading.Margin = new System.Windows.Forms.Padding(4);
            this.p_loading.Name = "p_loading";
            this.p_loading.Size = new System.Drawing.Size(790, 265);
            this.p_loading.TabIndex = 3;
            // 
            // panelEx1
            // 
            this.panelEx1.BorderColor = System.Drawing.Color.Black;
            this.panelEx1.BorderNoneColor = System.Drawing.Color.Black;
            this.panelEx1.BorderSideVisual = 15;
            this.panelEx1.BorderWidth = 1;
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.IsRedrawBorder = true;
            this.panelEx1.Location = new System.Drawing.Point(17, 88);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(786, 16);
            this.panelEx1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.label2.Location = new System.Drawing.Point(687, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 22);
            this.label2.TabIndex = 1;
            this.label2.Text = "数量";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "详情";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // panelEx2
            // 
            this.panelEx2.BorderColor = System.Drawing.Color.Black;
            this.panelEx2.BorderNoneColor = System.Drawing.Color.Black;
            this.panelEx2.BorderSideVisual = 15;
            this.panelEx2.BorderWidth = 1;
            this.panelEx2.Controls.Add(this.accountInformationFees);
            this.panelEx2.Controls.Add(this.accountInformationDoudou);
            this.panelEx2.Controls.Add(this.accountInformationCredit);
            this.panelEx2.Controls.Add(this.accountInformationClass);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.IsRedrawBorder = true;
            this.panelEx2.Location = new System.Drawing.Point(17, 3);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(786, 79);
            this.panelEx2.TabIndex = 23;
            // 
            // accountInformationFees
            // 
            this.accountInformationFees.BackColor = System.Drawing.Color.Transparent;
            this.accountInformationFees.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("accountInformationFees.BackgroundImage")));
            this.accountInformationFees.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.accountInformationFees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountInformationFees.Location = new System.Drawing.Point(0, 0);
            this.accountInformationFees.Margin = new System.Windows.Forms.Padding(0);
            this.accountInformationFees.Name = "accountInformationFees";
            this.accountInformationFees.Size = new System.Drawing.Size(786, 79);
            this.accountInformationFees.TabIndex = 3;
            // 
            // accountInformationDoudou
            // 
            this.accountInformationDoudou.BackColor = System.Drawing.Color.Transparent;
            this.accountInformationDoudou.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("accountInformationDoudou.BackgroundImage")));
            this.accountInformationDoudou.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.accountInformationDoudou.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountInformationDoudou.Location = new System.Drawing.Point(0, 0);
            this.accountInformationDoudou.Margin = new System.Windows.Forms.Padding(0);
            this.accountInformationDoudou.Name = "accountInformationDoudou";
            this.accountInformationDoudou.Size = new System.Drawing.Size(786, 79);
            this.accountInformationDoudou.TabIndex = 2;
            // 
            // accountInformationCredit
            // 
            this.accountInformationCredit.BackColor = System.Drawing.Color.Transparent;
            this.accountInformationCredit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("accountInformationCredit.BackgroundImage")));
            this.accountInformationCredit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.accountInformationCredit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountInformationCredit.Location = new System.Drawing.Point(0, 0);
            this.accountInformationCredit.Margin = new System.Windows.Forms.Padding(0);
            this.accountInformationCredit.Name = "accountInformationCredit";
            this.accountInformationCredit.Size = new System.Drawing.Size(786, 79);
            this.accountInformationCredit.TabIndex = 1;
            // 
            // accountInformationClass
            // 
            this.accountInformationClass.BackColor = System.Drawing.Color.Transparent;
            this.accountInformationClass.BackgroundImage = global::BralaRio.Properties.Resources.剩余课时;
            this.accountInformationClass.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.accountInformationClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountInformationClass.Location = new System.Drawing.Point(0, 0);
            this.accountInformationClass.Margin = new System.Windows.Forms.Padding(0);
            this.accountInformationClass.Name = "accountInformationClass";
            this.accountInformationClass.Size = new System.Drawing.Size(786, 79);
            this.accountInformationClass.TabIndex = 0;
            // 
            // panel_Top
            // 
            this.panel_Top.BackColor = System.Drawing.Color.White;
            this.panel_Top.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.panel_Top.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_Top.BorderSideVisual = 1;
            this.panel_Top.BorderWidth = 1;
            this.panel_Top.Controls.Add(this.pic_accTips);
            this.panel_Top.Controls.Add(this.flp_btn);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Top.IsRedrawBorder = true;
            this.panel_Top.Location = new System.Drawing.Point(0, 0);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(865, 40);
            this.panel_Top.TabIndex = 0;
            // 
            // pic_accTips
            // 
            this.pic_accTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pic_accTips.BackgroundImage = global::BralaRio.Properties.Resources.我的账户学分提示;
            this.pic_accTips.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pic_accTips.Location = new System.Drawing.Point(496, 0);
            this.pic_accTips.Name = "pic_accTips";
            this.pic_accTips.Size = new System.Drawing.Size(310, 40);
            this.pic_accTips.TabIndex = 23;
            this.pic_accTips.TabStop = false;
            // 
            // flp_btn
            // 
            this.flp_btn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.flp_btn.BorderNoneColor = System.Drawing.Color.White;
            this.flp_btn.BorderSideVisual = 15;
            this.flp_btn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flp_btn.BorderWidth = 1;
            this.flp_btn.Controls.Add(this.Panel_MyCredits);
            this.flp_btn.Controls.Add(this.Panel_RemainBean);
            this.flp_btn.Controls.Add(this.Panel_BalanceTuition);
            this.flp_btn.Controls.Add(this.Panel_RestClass);
            this.flp_btn.IsRedrawBorder = true;
            this.flp_btn.Location = new System.Drawing.Point(16, 4);
            this.flp_btn.Margin = new System.Windows.Forms.Padding(0);
            this.flp_btn.Name = "flp_btn";
            this.flp_btn.Size = new System.Drawing.Size(320, 29);
            this.flp_btn.TabIndex = 22;
            // 
            // Panel_MyCredits
            // 
            this.Panel_MyCredits.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.Panel_MyCredits.BorderNoneColor = System.Drawing.Color.White;
            this.Panel_MyCredits.BorderSideVisual = 2;
            this.Panel_MyCredits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_MyCredits.BorderWidth = 1;
            this.Panel_MyCredits.Controls.Add(this.btn_MyCredits);
            this.Panel_MyCredits.IsRedrawBorder = true;
            this.Panel_MyCredits.Location = new System.Drawing.Point(240, 0);
            this.Panel_MyCredits.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_MyCredits.Name = "Panel_MyCredits";
            this.Panel_MyCredits.Size = new System.Drawing.Size(80, 27);
            this.Panel_MyCredits.TabIndex = 24;
            // 
            // btn_MyCredits
            // 
            this.btn_MyCredits.BackColor = System.Drawing.Color.Transparent;
            this.btn_MyCredits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_MyCredits.FlatAppearance.BorderSize = 0;
            this.btn_MyCredits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_MyCredits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.btn_MyCredits.Location = new System.Drawing.Point(0, 0);
            this.btn_MyCredits.Margin = new System.Windows.Forms.Padding(0);
            this.btn_MyCredits.Name = "btn_MyCredits";
            this.btn_MyCredits.Size = new System.Drawing.Size(78, 25);
            this.btn_MyCredits.TabIndex = 16;
            this.btn_MyCredits.Tag = "4";
            this.btn_MyCredits.Text = "我的学分";
            this.btn_MyCredits.UseVisualStyleBackColor = false;
            this.btn_MyCredits.Click += new System.EventHandler(this.btn_MyCredits_Click);
            // 
            // Panel_RemainBean
            // 
            this.Panel_RemainBean.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.Panel_RemainBean.BorderNoneColor = System.Drawing.Color.White;
            this.Panel_RemainBean.BorderSideVisual = 2;
            this.Panel_RemainBean.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_RemainBean.BorderWidth = 1;
            this.Panel_RemainBean.Controls.Add(this.bt_myRemainBean);
            this.Panel_RemainBean.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel_RemainBean.IsRedrawBorder = true;
            this.Panel_RemainBean.Location = new System.Drawing.Point(160, 0);
            this.Panel_RemainBean.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_RemainBean.Name = "Panel_RemainBean";
            this.Panel_RemainBean.Size = new System.Drawing.Size(80, 27);
            this.Panel_RemainBean.TabIndex = 23;
            this.Panel_RemainBean.Tag = "1";
            // 
            // bt_myRemainBean
            // 
            this.bt_myRemainBean.BackColor = System.Drawing.Color.Transparent;
            this.bt_myRemainBean.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bt_myRemainBean.FlatAppearance.BorderSize = 0;
            this.bt_myRemainBean.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_myRemainBean.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.bt_myRemainBean.Location = new System.Drawing.Point(0, 0);
            this.bt_myRemainBean.Margin = new System.Windows.Forms.Padding(0);
            this.bt_myRemainBean.Name = "bt_myRemainBean";
            this.bt_myRemainBean.Size = new System.Drawing.Size(78, 25);
            this.bt_myRemainBean.TabIndex = 17;
            this.bt_myRemainBean.Tag = "1";
            this.bt_myRemainBean.Text = "剩余豆豆";
            this.bt_myRemainBean.UseVisualStyleBackColor = false;
            this.bt_myRemainBean.Click += new System.EventHandler(this.bt_myRemainBean_Click);
            // 
            // Panel_BalanceTuition
            // 
            this.Panel_BalanceTuition.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.Panel_BalanceTuition.BorderNoneColor = System.Drawing.Color.White;
            this.Panel_BalanceTuition.BorderSideVisual = 2;
            this.Panel_BalanceTuition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_BalanceTuition.BorderWidth = 1;
            this.Panel_BalanceTuition.Controls.Add(this.bt_myBalanceTuition);
            this.Panel_BalanceTuition.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel_BalanceTuition.IsRedrawBorder = true;
            this.Panel_BalanceTuition.Location = new System.Drawing.Point(80, 0);
            this.Panel_BalanceTuition.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_BalanceTuition.Name = "Panel_BalanceTuition";
            this.Panel_BalanceTuition.Size = new System.Drawing.Size(80, 27);
            this.Panel_BalanceTuition.TabIndex = 22;
            // 
            // bt_myBalanceTuition
            // 
            this.bt_myBalanceTuition.BackColor = System.Drawing.Color.Transparent;
            this.bt_myBalanceTuition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bt_myBalanceTuition.FlatAppearance.BorderSize = 0;
            this.bt_myBalanceTuition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_myBalanceTuition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.bt_myBalanceTuition.Location = new System.Drawing.Point(0, 0);
            this.bt_myBalanceTuition.Margin = new System.Windows.Forms.Padding(0);
            this.bt_myBalanceTuition.Name = "bt_myBalanceTuition";
            this.bt_myBalanceTuition.Size = new System.Drawing.Size(78, 25);
            this.bt_myBalanceTuition.TabIndex = 18;
            this.bt_myBalanceTuition.Tag = "2";
            this.bt_myBalanceTuition.Text = "余额";
            this.bt_myBalanceTuition.UseVisualStyleBackColor = false;
            this.bt_myBalanceTuition.Click += new System.EventHandler(this.bt_myBalanceTuition_Click);
            // 
            // Panel_RestClass
            // 
            this.Panel_RestClass.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.Panel_RestClass.BorderNoneColor = System.Drawing.Color.White;
            this.Panel_RestClass.BorderSideVisual = 2;
            this.Panel_RestClass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_RestClass.BorderWidth = 1;
            this.Panel_RestClass.Controls.Add(this.bt_myRestClass);
            this.Panel_RestClass.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel_RestClass.IsRedrawBorder = true;
            this.Panel_RestClass.Location = new System.Drawing.Point(0, 0);
            this.Panel_RestClass.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_RestClass.Name = "Panel_RestClass";
            this.Panel_RestClass.Size = new System.Drawing.Size(80, 27);
            this.Panel_RestClass.TabIndex = 21;
            // 
            // bt_myRestClass
            // 
            this.bt_myRestClass.BackColor = System.Drawing.Color.Transparent;
            this.bt_myRestClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bt_myRestClass.FlatAppearance.BorderSize = 0;
            this.bt_myRestClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_myRestClass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.bt_myRestClass.Location = new System.Drawing.Point(0, 0);
            this.bt_myRestClass.Margin = new System.Windows.Forms.Padding(0);
            this.bt_myRestClass.Name = "bt_myRestClass";
            this.bt_myRestClass.Size = new System.Drawing.Size(78, 25);
            this.bt_myRestClass.TabIndex = 19;
            this.bt_myRestClass.Tag = "3";
            this.bt_myRestClass.Text = "剩余课时";
            this.bt_myRestClass.UseVisualStyleBackColor = false;
            this.bt_myRestClass.Click += new System.EventHandler(this.bt_myRestClass_Click);
            // 
            // MyAccountMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_Body);
            this.Name = "MyAccountMain";
            this.Size = new System.Drawing.Size(865, 429);
            this.Load += new System.EventHandler(this.MyAccountMain_Load);
            this.panel_Body.ResumeLayout(false);
            this.panel_Body.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.p_list.ResumeLayout(false);
            this.p_list.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_accTips)).EndInit();
            this.flp_btn.ResumeLayout(false);
            this.Panel_MyCredits.ResumeLayout(false);
            this.Panel_RemainBean.ResumeLayout(false);
            this.Panel_BalanceTuition.ResumeLayout(false);
            this.Panel_RestClass.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Body;
        private BralaRio.Component.PanelEx flp_btn;
        private BralaRio.Component.PanelEx Panel_MyCredits;
        public System.Windows.Forms.Button btn_MyCredits;
        private BralaRio.Component.PanelEx Panel_RemainBean;
        public System.Windows.Forms.Button bt_myRemainBean;
        private BralaRio.Component.PanelEx Panel_BalanceTuition;
        public System.Windows.Forms.Button bt_myBalanceTuition;
        private BralaRio.Component.PanelEx Panel_RestClass;
        public System.Windows.Forms.Button bt_myRestClass;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private AccountInformationClass accountInformationClass;
        private BralaRio.Component.PanelEx panelEx1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private BralaRio.Component.PanelEx p_list;
        private CCWin.SkinControl.SkinPanel p_classDatabody;
        private BralaRio.Component.LoadingControl p_loading;
        private CCWin.SkinControl.SkinPanel p_feesDatabody;
        private CCWin.SkinControl.SkinPanel p_doudouDatabody;
        private CCWin.SkinControl.SkinPanel p_creditDatabody;
        private BralaRio.Component.PanelEx panelEx2;
        private AccountInformationCredit accountInformationCredit;
        private AccountInformationFees accountInformationFees;
        private AccountInformationDoudou accountInformationDoudou;
        private BralaRio.Component.PanelEx panel_Top;
        private System.Windows.Forms.PictureBox pic_accTips;
    }
}
