/*
 * Runs the main window: the fixed first tab holds one module control chosen from the toolbar,
 * while other forms are created by reflection from a button's Tag and either embedded in new tab
 * pages or shown as owned windows. FrmFrame_Load publishes Addtab, Removetab, SelectTab,
 * ButtonItem_Click and ButtonItem_Open as delegates on BaseOp, so module controls reach the frame
 * through those fields, which this code assigns only when the form loads. Open forms are found
 * through OwnedForms and tab pages through their Name, so both lookups depend on a form's Name
 * matching the name passed in. The status strip is filled from GlobaVariable.Var, and the title
 * comes from the ini Setup section.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using customs.setsystem;
using VicErp.Forms;

namespace customs
{
	/// <summary>
	/// Main shell window. A toolbar swaps the module shown in the fixed first tab, and other forms
	/// open in their own tabs through delegates registered on BaseOp.
	/// </summary>
	public class FrmFrame : _360Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds TabMain at index 0 plus one page per form embedded by Addtab; page Names are the
		/// key that Removetab and SelectTab search on.
		/// </summary>
		private QQTabControl MyTabList;
		/// <summary>
		/// Reused by MainToolBar_Click for every module, and its Text follows the selected toolbar
		/// item.
		/// </summary>
		private TabPage TabMain;
		/// <summary>
		/// Every item has a null Tag, so MainToolBar_Click routes on each item's Text instead.
		/// </summary>
		private VicErp.Forms.ToolBar MainToolBar;
		/// <summary>
		/// Assigned as the form's ContextMenuStrip, so it opens on a right-click over the form
		/// surface.
		/// </summary>
		private ContextMenuStrip SysMenu;
		private ToolStripMenuItem Menu_ChangePic;
		private ToolStripMenuItem Menu_ModifyPwd;
		private ToolStripMenuItem Menu_SysHelp;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem 信息反馈ToolStripMenuItem;
		/// <summary>
		/// Bottom-docked strip whose labels FrmFrame_Load fills with the company, user, connection
		/// and organisation values.
		/// </summary>
		private MyControls.MyColorPanel SysStatus;
        private PictureBox pictureBox1;
        private MyControls.MyLabel Lbl_Company;
        private MyControls.MyLabel Lbl_Connect;
        private MyControls.MyLabel Lbl_User;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private MyControls.MyLabel BtnLinkeMe;
        private PictureBox pictureBox4;
        private MyControls.MyLabel Lbl_orgname;
        private PictureBox pictureBox5;
        /// <summary>
        /// Flow panel that places Pic_logo before ColNamePanel, so the logo's AutoSize width
        /// decides where the name panel starts.
        /// </summary>
        private FlowLayoutPanel SoftTitle;
        private PictureBox Pic_logo;
        private Panel ColNamePanel;
        private MyControls.MyFlatButton Btn_MyMail;
        private MyControls.MyFlatButton Btn_Lock;
        /// <summary>
        /// Wired to Menu_ModifyPwd_Click, the same handler as the context menu item, so both open
        /// the same dialog.
        /// </summary>
        private MyControls.MyFlatButton Btn_ModifyPwd;
        private MyControls.MyFlatButton Btn_Logout;
        private MyControls.MyLine MyLine;
        private MyControls.ArtTextLabel Lbl_Kh;
        /// <summary>
        /// ShowCompany overwrites this label's text, and for names of 2 to 4 characters also its
        /// font and location, when the form loads.
        /// </summary>
        private MyControls.ArtTextLabel Lbl_name;

		/// <summary>
		/// SysMenu was created with this.components, so disposing the container releases it; child
		/// controls are released by base.Dispose as children of the form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFrame));
            VicErp.Forms.ToolItem toolItem1 = new VicErp.Forms.ToolItem();
            VicErp.Forms.ToolItem toolItem2 = new VicErp.Forms.ToolItem();
            VicErp.Forms.ToolItem toolItem3 = new VicErp.Forms.ToolItem();
            VicErp.Forms.ToolItem toolItem4 = new VicErp.Forms.ToolItem();
            VicErp.Forms.ToolItem toolItem5 = new VicErp.Forms.ToolItem();
            VicErp.Forms.ToolItem toolItem6 = new VicErp.Forms.ToolItem();
            VicErp.Forms.ToolItem toolItem7 = new VicErp.Forms.ToolItem();
            VicErp.Forms.ToolItem toolItem8 = new VicErp.Forms.ToolItem();
            this.MyTabList = new VicErp.Forms.QQTabControl();
            this.TabMain = new System.Windows.Forms.TabPage();
            this.SysMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Menu_ChangePic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_ModifyPwd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.信息反馈ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_SysHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.SysStatus = new MyControls.MyColorPanel();
            this.BtnLinkeMe = new MyControls.MyLabel();
            this.Lbl_Connect = new MyControls.MyLabel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.Lbl_orgname = new MyControls.MyLabel();
            this.Lbl_User = new MyControls.MyLabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.Lbl_Company = new MyControls.MyLabel();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SoftTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.Pic_logo = new System.Windows.Forms.PictureBox();
            this.ColNamePanel = new System.Windows.Forms.Panel();
            this.MainToolBar = new VicErp.Forms.ToolBar();
            this.Btn_MyMail = new MyControls.MyFlatButton();
            this.Btn_Lock = new MyControls.MyFlatButton();
            this.Btn_ModifyPwd = new MyControls.MyFlatButton();
            this.Btn_Logout = new MyControls.MyFlatButton();
            this.MyLine = new MyControls.MyLine();
            this.Lbl_Kh = new MyControls.ArtTextLabel();
            this.Lbl_name = new MyControls.ArtTextLabel();
            this.MyTabList.SuspendLayout();
            this.SysMenu.SuspendLayout();
            this.SysStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SoftTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_logo)).BeginInit();
            this.ColNamePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MyTabList
            // 
            this.MyTabList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MyTabList.BackColor = System.Drawing.Color.Transparent;
            this.MyTabList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.MyTabList.BorderColor = System.Drawing.Color.Gainsboro;
            this.MyTabList.Controls.Add(this.TabMain);
            this.MyTabList.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MyTabList.ItemSize = new System.Drawing.Size(100, 28);
            this.MyTabList.Location = new System.Drawing.Point(-5, 120);
            this.MyTabList.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.MyTabList.Name = "MyTabList";
            this.MyTabList.PageColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(244)))), ((int)(((byte)(249)))));
            this.MyTabList.SelectedIndex = 0;
            this.MyTabList.Size = new System.Drawing.Size(1307, 645);
            this.MyTabList.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.MyTabList.TabIndex = 3;
            // 
            // TabMain
            // 
            this.TabMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(244)))), ((int)(((byte)(249)))));
            this.TabMain.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TabMain.ForeColor = System.Drawing.Color.Black;
            this.TabMain.Location = new System.Drawing.Point(4, 32);
            this.TabMain.Name = "TabMain";
            this.TabMain.Size = new System.Drawing.Size(1299, 609);
            this.TabMain.TabIndex = 0;
            this.TabMain.Text = "我的工作";
            // 
            // SysMenu
            // 
            this.SysMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_ChangePic,
            this.toolStripSeparator1,
            this.Menu_ModifyPwd,
            this.toolStripSeparator2,
            this.信息反馈ToolStripMenuItem,
            this.Menu_SysHelp});
            this.SysMenu.Name = "SysMenu";
            this.SysMenu.Size = new System.Drawing.Size(119, 104);
            // 
            // Menu_ChangePic
            // 
            this.Menu_ChangePic.Name = "Menu_ChangePic";
            this.Menu_ChangePic.Size = new System.Drawing.Size(118, 22);
            this.Menu_ChangePic.Text = "更换背景(&C)";
            this.Menu_ChangePic.Click += new System.EventHandler(this.Menu_ChangePic_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(115, 6);
            // 
            // Menu_ModifyPwd
            // 
            this.Menu_ModifyPwd.Name = "Menu_ModifyPwd";
            this.Menu_ModifyPwd.Size = new System.Drawing.Size(118, 22);
            this.Menu_ModifyPwd.Text = "修改密码(&S)";
            this.Menu_ModifyPwd.Click += new System.EventHandler(this.Menu_ModifyPwd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(115, 6);
            // 
            // 信息反馈ToolStripMenuItem
            // 
            this.信息反馈ToolStripMenuItem.Name = "信息反馈ToolStripMenuItem";
            this.信息反馈ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.信息反馈ToolStripMenuItem.Text = "信息反馈(&F)";
            this.信息反馈ToolStripMenuItem.Click += new System.EventHandler(this.信息反馈ToolStripMenuItem_Click);
            // 
            // Menu_SysHelp
            // 
            this.Menu_SysHelp.Name = "Menu_SysHelp";
            this.Menu_SysHelp.Size = new System.Drawing.Size(118, 22);
            this.Menu_SysHelp.Text = "官网链接(&D)";
            this.Menu_SysHelp.Click += new System.EventHandler(this.Menu_SysHelp_Click);
            // 
            // SysStatus
            // 
            this.SysStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(244)))), ((int)(((byte)(249)))));
            this.SysStatus.Controls.Add(this.BtnLinkeMe);
            this.SysStatus.Controls.Add(this.Lbl_Connect);
            this.SysStatus.Controls.Add(this.pictureBox4);
            this.SysStatus.Controls.Add(this.Lbl_orgname);
            this.SysStatus.Controls.Add(this.Lbl_User);
            this.SysStatus.Controls.Add(this.pictureBox3);
            this.SysStatus.Controls.Add(this.Lbl_Company);
            this.SysStatus.Controls.Add(this.pictureBox5);
            this.SysStatus.Controls.Add(this.pictureBox2);
            this.SysStatus.Controls.Add(this.pictureBox1);
            this.SysStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SysStatus.Location = new System.Drawing.Point(0, 762);
            this.SysStatus.Name = "SysStatus";
            this.SysStatus.Pathcolor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(244)))), ((int)(((byte)(249)))));
            this.SysStatus.Pencolor = System.Drawing.Color.LightGray;
            this.SysStatus.Radius = 1;
            this.SysStatus.Size = new System.Drawing.Size(1299, 25);
            this.SysStatus.TabIndex = 1;
            // 
            // BtnLinkeMe
            // 
            this.BtnLinkeMe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.BtnLinkeMe.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLinkeMe.ForeColor = System.Drawing.Color.Black;
            this.BtnLinkeMe.Location = new System.Drawing.Point(1201, 4);
            this.BtnLinkeMe.Name = "BtnLinkeMe";
            this.BtnLinkeMe.Size = new System.Drawing.Size(94, 16);
            this.BtnLinkeMe.TabIndex = 1;
            this.BtnLinkeMe.Text = "客户热线";
            this.BtnLinkeMe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnLinkeMe.Click += new System.EventHandler(this.BtnLinkeMe_Click);
            // 
            // Lbl_Connect
            // 
            this.Lbl_Connect.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Lbl_Connect.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lbl_Connect.ForeColor = System.Drawing.Color.Black;
            this.Lbl_Connect.Location = new System.Drawing.Point(980, 4);
            this.Lbl_Connect.Name = "Lbl_Connect";
            this.Lbl_Connect.Size = new System.Drawing.Size(116, 16);
            this.Lbl_Connect.TabIndex = 1;
            this.Lbl_Connect.Text = "库房直连中";
            this.Lbl_Connect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox4.ErrorImage = null;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(1178, 4);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(18, 18);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 0;
            this.pictureBox4.TabStop = false;
            // 
            // Lbl_orgname
            // 
            this.Lbl_orgname.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_orgname.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lbl_orgname.ForeColor = System.Drawing.Color.Black;
            this.Lbl_orgname.Location = new System.Drawing.Point(356, 4);
            this.Lbl_orgname.Name = "Lbl_orgname";
            this.Lbl_orgname.Size = new System.Drawing.Size(161, 16);
            this.Lbl_orgname.TabIndex = 1;
            this.Lbl_orgname.Text = "销售分支";
            this.Lbl_orgname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_User
            // 
            this.Lbl_User.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_User.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lbl_User.ForeColor = System.Drawing.Color.Black;
            this.Lbl_User.Location = new System.Drawing.Point(649, 4);
            this.Lbl_User.Name = "Lbl_User";
            this.Lbl_User.Size = new System.Drawing.Size(96, 16);
            this.Lbl_User.TabIndex = 1;
            this.Lbl_User.Text = "销售分支";
            this.Lbl_User.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox3.ErrorImage = null;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(957, 2);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // Lbl_Company
            // 
            this.Lbl_Company.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Company.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lbl_Company.ForeColor = System.Drawing.Color.Black;
            this.Lbl_Company.Location = new System.Drawing.Point(26, 4);
            this.Lbl_Company.Name = "Lbl_Company";
            this.Lbl_Company.Size = new System.Drawing.Size(252, 16);
            this.Lbl_Company.TabIndex = 1;
            this.Lbl_Company.Text = "sxxx";
            this.Lbl_Company.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureBox5.ErrorImage = null;
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(333, 2);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(20, 20);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex = 0;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(626, 2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // SoftTitle
            // 
            this.SoftTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SoftTitle.BackColor = System.Drawing.Color.Transparent;
            this.SoftTitle.Controls.Add(this.Pic_logo);
            this.SoftTitle.Controls.Add(this.ColNamePanel);
            this.SoftTitle.Location = new System.Drawing.Point(3, 35);
            this.SoftTitle.Name = "SoftTitle";
            this.SoftTitle.Size = new System.Drawing.Size(597, 84);
            this.SoftTitle.TabIndex = 29;
            // 
            // Pic_logo
            // 
            this.Pic_logo.BackColor = System.Drawing.Color.Transparent;
            this.Pic_logo.Location = new System.Drawing.Point(3, 3);
            this.Pic_logo.Name = "Pic_logo";
            this.Pic_logo.Size = new System.Drawing.Size(120, 70);
            this.Pic_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Pic_logo.TabIndex = 1;
            this.Pic_logo.TabStop = false;
            // 
            // ColNamePanel
            // 
            this.ColNamePanel.Controls.Add(this.MyLine);
            this.ColNamePanel.Controls.Add(this.Lbl_Kh);
            this.ColNamePanel.Controls.Add(this.Lbl_name);
            this.ColNamePanel.Location = new System.Drawing.Point(129, 3);
            this.ColNamePanel.Name = "ColNamePanel";
            this.ColNamePanel.Size = new System.Drawing.Size(455, 76);
            this.ColNamePanel.TabIndex = 3;
            // 
            // MainToolBar
            // 
            this.MainToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MainToolBar.BackColor = System.Drawing.Color.Transparent;
            this.MainToolBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MainToolBar.Font = new System.Drawing.Font("宋体", 10F);
            toolItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolItem1.Image")));
            toolItem1.Tag = null;
            toolItem1.Text = "我的工作";
            toolItem2.Image = ((System.Drawing.Image)(resources.GetObject("toolItem2.Image")));
            toolItem2.Tag = null;
            toolItem2.Text = "海关管理";
            toolItem3.Image = ((System.Drawing.Image)(resources.GetObject("toolItem3.Image")));
            toolItem3.Tag = null;
            toolItem3.Text = "费用管理";
            toolItem4.Image = ((System.Drawing.Image)(resources.GetObject("toolItem4.Image")));
            toolItem4.Tag = null;
            toolItem4.Text = "文件管理";
            toolItem5.Image = ((System.Drawing.Image)(resources.GetObject("toolItem5.Image")));
            toolItem5.Tag = null;
            toolItem5.Text = "基础数据";
            toolItem6.Image = ((System.Drawing.Image)(resources.GetObject("toolItem6.Image")));
            toolItem6.Tag = null;
            toolItem6.Text = "系统设置";
            toolItem7.Image = ((System.Drawing.Image)(resources.GetObject("toolItem7.Image")));
            toolItem7.Tag = null;
            toolItem7.Text = "上机工具";
            toolItem8.Image = ((System.Drawing.Image)(resources.GetObject("toolItem8.Image")));
            toolItem8.Tag = null;
            toolItem8.Text = "退出系统";
            this.MainToolBar.Items.Add(toolItem1);
            this.MainToolBar.Items.Add(toolItem2);
            this.MainToolBar.Items.Add(toolItem3);
            this.MainToolBar.Items.Add(toolItem4);
            this.MainToolBar.Items.Add(toolItem5);
            this.MainToolBar.Items.Add(toolItem6);
            this.MainToolBar.Items.Add(toolItem7);
            this.MainToolBar.Items.Add(toolItem8);
            this.MainToolBar.ItemSpace = 6;
            this.MainToolBar.Location = new System.Drawing.Point(616, 45);
            this.MainToolBar.Name = "MainToolBar";
            this.MainToolBar.Padding = new System.Windows.Forms.Padding(13, 0, 0, 0);
            this.MainToolBar.Size = new System.Drawing.Size(673, 78);
            this.MainToolBar.TabIndex = 28;
            this.MainToolBar.Click += new System.EventHandler(this.MainToolBar_Click);
            // 
            // Btn_MyMail
            // 
            this.Btn_MyMail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_MyMail.BackColor = System.Drawing.Color.Transparent;
            this.Btn_MyMail.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.Btn_MyMail.BaseColorEnd = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.Btn_MyMail.BorderColor = System.Drawing.Color.Transparent;
            this.Btn_MyMail.Font = new System.Drawing.Font("宋体", 10F);
            this.Btn_MyMail.ForeColor = System.Drawing.Color.Gainsboro;
            this.Btn_MyMail.ImageHeight = 16;
            this.Btn_MyMail.ImageWidth = 16;
            this.Btn_MyMail.Location = new System.Drawing.Point(1003, 1);
            this.Btn_MyMail.Name = "Btn_MyMail";
            this.Btn_MyMail.RoundStyl = MyControls.MyFlatButton.RoundStyle.All;
            this.Btn_MyMail.Size = new System.Drawing.Size(42, 21);
            this.Btn_MyMail.TabIndex = 32;
            this.Btn_MyMail.Text = "关于";
            this.Btn_MyMail.UseVisualStyleBackColor = false;
            this.Btn_MyMail.Click += new System.EventHandler(this.Btn_MyMail_Click);
            // 
            // Btn_Lock
            // 
            this.Btn_Lock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Lock.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Lock.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.Btn_Lock.BaseColorEnd = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.Btn_Lock.BorderColor = System.Drawing.Color.Transparent;
            this.Btn_Lock.Font = new System.Drawing.Font("宋体", 10F);
            this.Btn_Lock.ForeColor = System.Drawing.Color.Gainsboro;
            this.Btn_Lock.ImageHeight = 16;
            this.Btn_Lock.ImageWidth = 16;
            this.Btn_Lock.Location = new System.Drawing.Point(1048, 1);
            this.Btn_Lock.Name = "Btn_Lock";
            this.Btn_Lock.RoundStyl = MyControls.MyFlatButton.RoundStyle.All;
            this.Btn_Lock.Size = new System.Drawing.Size(42, 21);
            this.Btn_Lock.TabIndex = 33;
            this.Btn_Lock.Text = "锁定";
            this.Btn_Lock.UseVisualStyleBackColor = false;
            this.Btn_Lock.Click += new System.EventHandler(this.Btn_Lock_Click);
            // 
            // Btn_ModifyPwd
            // 
            this.Btn_ModifyPwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_ModifyPwd.BackColor = System.Drawing.Color.Transparent;
            this.Btn_ModifyPwd.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.Btn_ModifyPwd.BaseColorEnd = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.Btn_ModifyPwd.BorderColor = System.Drawing.Color.Transparent;
            this.Btn_ModifyPwd.Font = new System.Drawing.Font("宋体", 10F);
            this.Btn_ModifyPwd.ForeColor = System.Drawing.Color.Gainsboro;
            this.Btn_ModifyPwd.ImageHeight = 16;
            this.Btn_ModifyPwd.ImageWidth = 16;
            this.Btn_ModifyPwd.Location = new System.Drawing.Point(1093, 1);
            this.Btn_ModifyPwd.Name = "Btn_ModifyPwd";
            this.Btn_ModifyPwd.RoundStyl = MyControls.MyFlatButton.RoundStyle.All;
            this.Btn_ModifyPwd.Size = new System.Drawing.Size(42, 21);
            this.Btn_ModifyPwd.TabIndex = 30;
            this.Btn_ModifyPwd.Text = "改密";
            this.Btn_ModifyPwd.UseVisualStyleBackColor = false;
            this.Btn_ModifyPwd.Click += new System.EventHandler(this.Menu_ModifyPwd_Click);
            // 
            // Btn_Logout
            // 
            this.Btn_Logout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Logout.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Logout.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.Btn_Logout.BaseColorEnd = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.Btn_Logout.BorderColor = System.Drawing.Color.Transparent;
            this.Btn_Logout.Font = new System.Drawing.Font("宋体", 10F);
            this.Btn_Logout.ForeColor = System.Drawing.Color.Gainsboro;
            this.Btn_Logout.ImageHeight = 16;
            this.Btn_Logout.ImageWidth = 16;
            this.Btn_Logout.Location = new System.Drawing.Point(1138, 1);
            this.Btn_Logout.Name = "Btn_Logout";
            this.Btn_Logout.RoundStyl = MyControls.MyFlatButton.RoundStyle.All;
            this.Btn_Logout.Size = new System.Drawing.Size(42, 21);
            this.Btn_Logout.TabIndex = 31;
            this.Btn_Logout.Text = "注销";
            this.Btn_Logout.UseVisualStyleBackColor = false;
            this.Btn_Logout.Click += new System.EventHandler(this.Btn_Logout_Click);
            // 
            // MyLine
            // 
            this.MyLine.LineColor = System.Drawing.Color.Gainsboro;
            this.MyLine.LineWidth = 1;
            this.MyLine.Location = new System.Drawing.Point(25, 46);
            this.MyLine.Name = "MyLine";
            this.MyLine.Size = new System.Drawing.Size(221, 1);
            this.MyLine.TabIndex = 4;
            // 
            // Lbl_Kh
            // 
            this.Lbl_Kh.ArtTextStyle = MyControls.ArtTextStyle.Shadow;
            this.Lbl_Kh.AutoSize = true;
            this.Lbl_Kh.BorderColor = System.Drawing.Color.DarkGray;
            this.Lbl_Kh.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lbl_Kh.Location = new System.Drawing.Point(32, 52);
            this.Lbl_Kh.Name = "Lbl_Kh";
            this.Lbl_Kh.Size = new System.Drawing.Size(204, 19);
            this.Lbl_Kh.TabIndex = 3;
            this.Lbl_Kh.Text = "销售分支";
            // 
            // Lbl_name
            // 
            this.Lbl_name.ArtTextStyle = MyControls.ArtTextStyle.Shadow;
            this.Lbl_name.AutoSize = true;
            this.Lbl_name.BorderColor = System.Drawing.Color.DarkGray;
            this.Lbl_name.Font = new System.Drawing.Font("宋体", 21F);
            this.Lbl_name.Location = new System.Drawing.Point(17, 5);
            this.Lbl_name.Name = "Lbl_name";
            this.Lbl_name.Size = new System.Drawing.Size(239, 36);
            this.Lbl_name.TabIndex = 2;
            this.Lbl_name.Text = "亿通国际物流";
            // 
            // FrmFrame
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(137)))), ((int)(((byte)(186)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1299, 787);
            this.ContextMenuStrip = this.SysMenu;
            this.Controls.Add(this.Btn_MyMail);
            this.Controls.Add(this.Btn_Lock);
            this.Controls.Add(this.Btn_ModifyPwd);
            this.Controls.Add(this.Btn_Logout);
            this.Controls.Add(this.SoftTitle);
            this.Controls.Add(this.MainToolBar);
            this.Controls.Add(this.SysStatus);
            this.Controls.Add(this.MyTabList);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmFrame";
            this.Padding = new System.Windows.Forms.Padding(0, 26, 0, 0);
            this.ShowBorder = false;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通成报关管理系统";
            this.Load += new System.EventHandler(this.FrmFrame_Load);
            this.MyTabList.ResumeLayout(false);
            this.SysMenu.ResumeLayout(false);
            this.SysStatus.ResumeLayout(false);
            this.SysStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.SoftTitle.ResumeLayout(false);
            this.SoftTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_logo)).EndInit();
            this.ColNamePanel.ResumeLayout(false);
            this.ColNamePanel.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Only builds the controls; the BaseOp delegates, default module and status texts are set
		/// later in FrmFrame_Load.
		/// </summary>
		public FrmFrame()
		{
			//
			// Windows 窗体设计器生成的代码
			//
			InitializeComponent();
		}

		/// <summary>
		/// The toolbar is routed on the selected item's display text, so renaming an item in the
		/// designer also means changing the matching case below.
		/// </summary>
		private void MainToolBar_Click(object sender, EventArgs e)
		{
            string sText = MainToolBar.SelectedItem.Text;
            if (sText == "退出系统")
            {

                // Exit is checked before the first tab is cleared, so cancelling the exit prompt
                // leaves the current module in place.
                this.Btn_Close_Click(null, null);
                return;
            }
            // The first tab is reused for every module. Its old controls are disposed and cleared
            // and a fresh module control is created on each click, so nothing from the previous
            // module is kept.
            TabMain.Text = sText;
            // The controls are copied into an ArrayList first because disposing a control removes
            // it from TabMain.Controls, which would break enumeration of the live collection.
            foreach (Control module in new System.Collections.ArrayList(TabMain.Controls))
            {
                module.Dispose();
            }
            TabMain.Controls.Clear();
            // A text with no matching case leaves TabMain empty but renamed, because the rename
            // and clear above have already run.
            switch (sText)
            {
                case "我的工作":
                    {
                        UserMyWork _userMyWork = new UserMyWork();
                        _userMyWork.Dock = DockStyle.Fill;
                        TabMain.Controls.Add(_userMyWork);
                        // Brings TabMain forward even when a tab added by Addtab was the active
                        // one.
                        MyTabList.SelectTab(TabMain);
                        break;
                    }
                case "海关管理":
                    {
                        UserCustoms _userCustoms = new UserCustoms();
                        _userCustoms.Dock = DockStyle.Fill;
                        TabMain.Controls.Add(_userCustoms);
                        MyTabList.SelectTab(TabMain);
                        break;
                    }
                case "费用管理":
                    {
                        UserFee _userFee = new UserFee();
                        _userFee.Dock = DockStyle.Fill;
                        TabMain.Controls.Add(_userFee);
                        MyTabList.SelectTab(TabMain);
                        break;
                    }
                case "基础数据":
                    {
                        UserBaseData _userBaseData = new UserBaseData();
                        _userBaseData.Dock = DockStyle.Fill;
                        TabMain.Controls.Add(_userBaseData);
                        MyTabList.SelectTab(TabMain);
                        break;
                    }
                case "报表分析":
                    {
                        UserReportModle _userReport = new UserReportModle();
                        _userReport.Dock = DockStyle.Fill;
                        TabMain.Controls.Add(_userReport);
                        MyTabList.SelectTab(TabMain);
                        break;
                    }
                case "系统设置":
                    {
                        UserSystem _userSystem = new UserSystem();
                        _userSystem.Dock = DockStyle.Fill;
                        TabMain.Controls.Add(_userSystem);
                        MyTabList.SelectTab(TabMain);
                        break;
                    }
                case "文件管理":
                    {
                        UserFileManage _userfilemanage = new UserFileManage();
                        _userfilemanage.Dock = DockStyle.Fill;
                        TabMain.Controls.Add(_userfilemanage);
                        MyTabList.SelectTab(TabMain);
                        break;
                    }
                case "上机工具":
                    {
                        UserHelpTool _userHelpTool = new UserHelpTool();
                        _userHelpTool.Dock = DockStyle.Fill;
                        TabMain.Controls.Add(_userHelpTool);
                        MyTabList.SelectTab(TabMain);
                        break;
                    }
            }
        }

        /// <summary>
        /// Builds the window title and the title label from the CustomName key in the ini Setup
        /// section. A fallback name is used when the key is empty.
        /// </summary>
        private void ShowCompany()
        {
            string CustomNameFlag = BaseOp.ReadIniData("Setup", "CustomName", "");
            if (CustomNameFlag == "")
            {
                CustomNameFlag = "evsavik";
            }
            // After the fallback an empty name can no longer reach this check.
            if (CustomNameFlag.Length > 0)
            {
                // For example, a 4-character name gives a 10-character title, used both as the
                // window caption and as the banner label.
                string _txt = CustomNameFlag + "综合管理系统";
                this.Text = _txt;
                Lbl_name.Text = _txt;
                // The font shrinks as the name grows so the title fits the panel. For example, a
                // 3-character name plus the 6-character suffix makes 9 characters at 19pt. Any
                // length other than 2, 3 or 4 keeps the designer's font and position.
                if (CustomNameFlag.Length == 2)
                {
                    // 21pt matches the designer font, so the 2-character case only moves the label
                    // to (19, 2).
                    Lbl_name.Font = new Font("宋体", 21);
                    Lbl_name.Location = new System.Drawing.Point(19, 2);
                }
                if (CustomNameFlag.Length == 3)
                {
                    Lbl_name.Font = new Font("宋体", 19);
                    Lbl_name.Location = new System.Drawing.Point(16, 5);
                }
                if (CustomNameFlag.Length == 4)
                {
                    Lbl_name.Font = new Font("宋体", 18);
                    Lbl_name.Location = new System.Drawing.Point(10, 7);
                }
            }
        }

		/// <summary>
		/// Registers this form's tab methods on BaseOp so that module controls can open, close and
		/// select tabs without holding a reference to the frame.
		/// </summary>
		private void FrmFrame_Load(object sender, EventArgs e)
		{

            ShowCompany();
            this.WindowState = FormWindowState.Maximized;
            BaseOp.ReadIniData("Setup", "LoginBackUrl", "");
            // These assignments must come before any module control calls through BaseOp; the
            // default UserMyWork below is created after them.
            BaseOp.Addtab = new BaseOp.AddButton(Addtab);
            BaseOp.Removetab = new BaseOp.RemoveButton(Removetab);
            BaseOp.SelectTab = new BaseOp.SelectButton(SelectTab);
            BaseOp.ButtonItem_Click = new BaseOp.deleButtonItem_Click(ButtonItem_Click);
            BaseOp.ButtonItem_Open = new BaseOp.deleButtonItem_Click(ButtonItem_Open);
            //默认加载我的工作
            UserMyWork _userMyWork = new UserMyWork();
            _userMyWork.Dock = DockStyle.Fill;
            TabMain.Controls.Add(_userMyWork);
            // The exit handler logs the user out and clears a temporary folder. It runs for every
            // Application.Exit, not only for the toolbar's exit button.
            Application.ApplicationExit += new EventHandler(Application_Exit);
             
            // The labels read session values from GlobaVariable.Var, which must already be filled
            // before the frame loads.
            Lbl_Company.Text = GlobaVariable.Var.fullname;
            Lbl_User.Text = GlobaVariable.Var.Username;
            Lbl_Connect.Text = "库房直连中";
            Lbl_orgname.Text = "销售分支: " + GlobaVariable.Var.OrgName;
            // Pic_logo uses AutoSize, so the loaded logo's size shifts ColNamePanel within
            // SoftTitle.
            Pic_logo.ImageLocation = GlobaVariable.Var.LogoUrl;
 
        }
		private void Application_Exit(object sender, EventArgs e)
		{
			// Logout is recorded before the folder cleanup, so a failure there cannot skip it.
			BaseOp.SetLogOut();
            // Failures while deleting the temporary folder are ignored so that exit still
            // completes, for example when a file is still in use.
            try
            {
                // Delete with recursive true removes the folder and everything in it; the Exists
                // check keeps a run without the folder from throwing DirectoryNotFoundException.
                if (System.IO.Directory.Exists(@"C:\Program Files\Renlero\TempFile\"))
                    System.IO.Directory.Delete(@"C:\Program Files\Renlero\TempFile\",true);
            }
            catch(Exception)
            {
            }
        }
        /// <summary>
        /// Embeds a form as a tab page. The tab's Name is copied from the form's Name because
        /// Removetab, SelectTab and the duplicate checks all look pages up by that name.
        /// </summary>
        private void Addtab(Form arg_frm)
        {
            TabPage newtab = new TabPage();
            newtab.Text = arg_frm.Text;
            newtab.Name = arg_frm.Name;
            newtab.ForeColor = Color.Black;

            newtab.BackColor = Color.FromArgb(237, 244, 249);
            this.MyTabList.Controls.Add(newtab);
            // The page is added and selected before the form is inserted, so the new tab is
            // already in front when the caller shows the form.
            this.MyTabList.SelectedTab = newtab;
            // Setting Owner also places the form in OwnedForms, which CheckOpen and IfCheckOpen
            // scan for duplicates.
            arg_frm.Owner = this;
            // TopLevel must be false before a Form can be added to another control's Controls
            // collection.
            arg_frm.TopLevel = false;
            newtab.Controls.Add(arg_frm);
            arg_frm.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// Pages are matched on the Name that Addtab copied from the embedded form's Name.
        /// </summary>
        private void Removetab(string arg_name)
        {
            foreach (TabPage item in MyTabList.Controls)
            {
                if (item.Name == arg_name)
                {
                    MyTabList.Controls.Remove(item);
                }
            }
        }
        /// <summary>
        /// The button Tag must be "assembly;form;mode". The type is loaded as assembly + "." +
        /// form, and a mode of "Tab" embeds the form in a tab. Any other mode shows it as a
        /// separate owned window. An empty Tag, or one without these three parts, does nothing.
        /// </summary>
        private void ButtonItem_Click(object sender, EventArgs e)
        {
            // The cast means the sender must be a MyFlatButton; any other sender throws
            // InvalidCastException before the Tag is read.
            MyControls.MyFlatButton _btn = (MyControls.MyFlatButton)sender;
            string _tag = "";
            string _assmeblename = "";
            string _frmname = "";
            string _mode = "";
            _tag = _btn.Tag == null ? "" : _btn.Tag.ToString();
            // For example, Tag "A;B;Tab" splits into three parts and loads type "A.B" into a tab,
            // while "A;B" gives two parts and returns here.
            string[] mcArray = _tag.Split(";".ToCharArray());
            if (mcArray.Length == 3)
            {
                _assmeblename = mcArray[0];
                _frmname = mcArray[1];
                _mode = mcArray[2];
            }
            else
            {
                return;
            }

            // CheckOpen returns true both when the form is already open (it is brought to front)
            // and when the user lacks permission, so either case stops a second instance from
            // being created.
            if (CheckOpen(_frmname))
            {
                return;
            }
            // Assembly.Load takes an assembly name, not a file path, so the first Tag part must
            // name an assembly the runtime can resolve.
            Assembly myAssembly = Assembly.Load(_assmeblename);

            Type _myType = myAssembly.GetType(_assmeblename + "." + _frmname);
            // CreateInstance with null arguments calls the type's public parameterless
            // constructor.
            Form _form = (Form)_myType.InvokeMember("", BindingFlags.CreateInstance,
            null, null, null);
            // AddOwnedForm puts the form in OwnedForms in both modes, so the duplicate check finds
            // it on the next click even when it is not embedded.
            this.AddOwnedForm(_form);
            if (_mode == "Tab")
            {
                Addtab(_form);
            }
            // Show is needed in both modes; an embedded form with TopLevel false stays invisible
            // inside its tab until it is shown.
            _form.Show();

        }
        /// <summary>
        /// Same as ButtonItem_Click but only checks for an already-open form. No permission lookup
        /// is made.
        /// </summary>
        private void ButtonItem_Open(object sender, EventArgs e)
        {
            MyControls.MyFlatButton _btn = (MyControls.MyFlatButton)sender;
            string _tag = "";
            string _assmeblename = "";
            string _frmname = "";
            string _mode = "";
            _tag = _btn.Tag == null ? "" : _btn.Tag.ToString();
            string[] mcArray = _tag.Split(";".ToCharArray());
            if (mcArray.Length == 3)
            {
                _assmeblename = mcArray[0];
                _frmname = mcArray[1];
                _mode = mcArray[2];
            }
            else
            {
                return;
            }

            // IfCheckOpen replaces CheckOpen, so the role table is never consulted on this path.
            if (IfCheckOpen(_frmname))
            {
                return;
            }
            Assembly myAssembly = Assembly.Load(_assmeblename);

            Type _myType = myAssembly.GetType(_assmeblename + "." + _frmname);
            Form _form = (Form)_myType.InvokeMember("", BindingFlags.CreateInstance,
            null, null, null);
            this.AddOwnedForm(_form);
            if (_mode == "Tab")
            {
                Addtab(_form);
            }
            _form.Show();

        }
        /// <summary>
        /// TabControl.SelectTab(string) throws when no page has that name. That case is ignored so
        /// that callers can select forms shown outside a tab.
        /// </summary>
        private void SelectTab(string arg_winname)
        {
            try
            {
                this.MyTabList.SelectTab(arg_winname);
            }
            catch (Exception)
            {
                return;
            }
        }

        private void Menu_ChangePic_Click(object sender, EventArgs e)
        {
            OpenFileDialog _open = new OpenFileDialog();
            // Filter format is description|patterns, with patterns separated by semicolons.
            _open.Filter = "图片文件(*.jpg,*.png,*.bmp)|*.jpg;*.png;*.bmp";
            if (_open.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The ini file is written only after the image has loaded, so a bad file never
                    // becomes the saved background. The image is copied, so the file is not held
                    // open, and the one before is disposed.
                    Image old = this.BackgroundImage;
                    using (Bitmap file = new Bitmap(_open.FileName))
                    {
                        this.BackgroundImage = new Bitmap(file);
                    }
                    if (old != null)
                    {
                        old.Dispose();
                    }
                    // The full path of the chosen file is stored, so the saved background depends
                    // on that file staying where it is.
                    BaseOp.WriteIniData("Setup", "FrmBackPic", _open.FileName);
                }
                catch (Exception)
                {
                    BaseOp.Msg("打开图片文件时出错!注意: 要与软件发布程序在同一目录下");
                    return;
                }
            }

        }
        /// <summary>
        /// Returns true when the caller must not open the form: it is already open, or the role
        /// table denies it. A user id of zero or less skips the permission check entirely.
        /// </summary>
        public bool CheckOpen(string arg_winname)
        {
            bool _bol = false;
            string _role = "";
            // The duplicate check comes first, so an already open form is reactivated even for a
            // user the role table would deny.
            foreach (Form frm in this.OwnedForms)
            {
                if (frm.Name == arg_winname)
                {
                    frm.Activate();
                    SelectTab(arg_winname);
                    return true;
                }
            }
            if (GlobaVariable.Var.Userid <= 0)
            {
                return false;
            }
            DataRow[] _rows;
            // Single quotes are doubled because DataTable.Select uses them as string delimiters in
            // its filter expression.
            _rows = GlobaVariable.Var.role.Select(" TriggerPath='" + (arg_winname ?? "").Replace("'", "''") + "' ");
            // Access is denied when no role row matches the form name, or when the first matching
            // row's Description does not contain that name.
            if (_rows.Length == 0)
            {
                _bol = true;
            }
            if (_rows.Length > 0)
            {
                // Contains is a substring test: for form "B", a Description of "A,B,C" or "AB"
                // allows it, while "X" denies it.
                _role = _rows[0]["Description"].ToString();
                if (!_role.Contains(arg_winname))
                {
                    _bol = true;
                }
            }
            // Callers see only true, the same result as for an already open form; the denial
            // message shown here is the user's only sign of the difference.
            if (_bol)
            {
                BaseOp.Msg("您没有权限请与管理员联系添加权限!");
                return true;
            }
            return false;
        }
        /// <summary>
        /// Duplicate check only. It returns true and activates the existing form when one with this
        /// Name is already owned.
        /// </summary>
        public bool IfCheckOpen(string arg_winname)
        {
            // Names are compared with ==, which is ordinal and case-sensitive, so "frmA" and
            // "FrmA" count as different forms.
            foreach (Form frm in this.OwnedForms)
            {
                if (frm.Name == arg_winname)
                {
                    frm.Activate();
                    SelectTab(arg_winname);
                    return true;
                }
            }
            return false;
        }

        private void Menu_ModifyPwd_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, and a modally shown form is not disposed
            // on close, so the using block releases it.
            using (FrmModifyPassWord _FrmModifyPassWord = new FrmModifyPassWord())
            {
                _FrmModifyPassWord.ShowDialog();
            }
        }

        private void Menu_NenPrograme_Click(object sender, EventArgs e)
        {
        }

        private void Menu_SysHelp_Click(object sender, EventArgs e)
        {
            // The address is passed to Process.Start, which opens it with the system's default
            // handler.
            System.Diagnostics.Process.Start("http://zenvefen.xicp.net/");
        }

        private void Btn_MyMail_Click(object sender, EventArgs e)
        {
            // Shown modeless with this form as owner, so it stays above the frame and closes when
            // the frame closes.
            FrmAbout _FrmAbout = new FrmAbout();
            _FrmAbout.Owner = this;
            _FrmAbout.Show();
        }

        /// <summary>
        /// The login form becomes the application context's main form before this one closes.
        /// Without that, closing the frame would end the message loop and quit the app.
        /// </summary>
        private void Btn_Logout_Click(object sender, EventArgs e)
        {
            BaseOp.SetLogOut();
            FrmLogin FrmPar = new FrmLogin();
            Program.context.MainForm = FrmPar;
            this.Hide();
            FrmPar.Show();
            // With MainForm switched, closing the frame leaves the message loop running, so
            // ApplicationExit is not raised and Application_Exit's folder cleanup does not run on
            // logout.
            this.Close();
        }
        private void Btn_Lock_Click(object sender, EventArgs e)
        {
            // Modal, so the frame cannot be used until FrmLock closes; the using block disposes
            // the dialog afterwards.
            using (FrmLock _FrmLock = new FrmLock())
            {
                _FrmLock.ShowDialog();
            }
        }

        /// <summary>
        /// Confirmation uses BaseOp.Msg with mode 2, and only a Yes answer exits.
        /// </summary>
        private void Btn_Close_Click(object sender, EventArgs e)
        {
            if (BaseOp.Msg("确认退出系统?", 2) == DialogResult.Yes)
            {
                // Application.Exit raises ApplicationExit, which runs Application_Exit's logout
                // and folder cleanup.
                Application.Exit();
            }
        }

        private void BtnLinkeMe_Click(object sender, EventArgs e)
        {
            try
            {
                // Process.Start throws when no handler can open the address, and that case falls
                // to the message below instead of an unhandled exception.
                System.Diagnostics.Process.Start("http://zenvefen.xicp.net/");
            }
            catch (Exception)
            {
                BaseOp.Msg("无法打开指定网页!请检查网络 ");
            }
        }

        private void 信息反馈ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal like the password dialog, and disposed by the using block once it closes.
            using (FrmFeedback _FrmFeedback = new FrmFeedback())
            {
                _FrmFeedback.ShowDialog();
            }
        }
    }

}
