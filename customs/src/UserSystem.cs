/*
 * Builds a panel of fourteen image buttons in a flow layout, with captions, names and image keys
 * read from TextTable.Strings by index. Eleven buttons share ButtonItem_Click, which passes the
 * click to BaseOp. The other three run a backup, open a modal upload dialog, or open a report
 * window owned by the parent form.
 */
using customs_bll;
using GlobaVariable;
using customs.setsystem;
using MyControls;
using Placeholders;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace customs
{
    public class UserSystem : UserControl
    {
        private IContainer components;
        /// <summary>
        /// The panel places buttons in the order they are added, not by their Location. Each
        /// 100-pixel button with 30/20 margins takes a 160x140 cell, so the 946-wide panel fits
        /// five per row: 14 buttons wrap into rows of 5, 5 and 4.
        /// </summary>
        private FlowLayoutPanel MyFlowButtons;
        private MyFlatButton Btn_0;
        private MyFlatButton Btn_1;
        private MyFlatButton myFlatButton4;
        private MyFlatButton Btn_2;
        private MyFlatButton Btn_4;
        private MyFlatButton myFlatButton3;
        private MyFlatButton Btn_5;
        private MyFlatButton myFlatButton1;
        private MyFlatButton myFlatButton2;
        private MyFlatButton Btn_6;
        private MyFlatButton Btn_DatabaseBackup;
        private MyFlatButton Btn_UpPrograme;
        private MyFlatButton Btn_CreatReport;
        private MyFlatButton Setorg;

        public UserSystem()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only base.Dispose
            // runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserSystem));
            this.MyFlowButtons = new FlowLayoutPanel();
            this.Setorg = new MyFlatButton();
            this.Btn_0 = new MyFlatButton();
            this.Btn_1 = new MyFlatButton();
            this.myFlatButton4 = new MyFlatButton();
            this.Btn_2 = new MyFlatButton();
            this.Btn_4 = new MyFlatButton();
            this.myFlatButton3 = new MyFlatButton();
            this.Btn_5 = new MyFlatButton();
            this.myFlatButton1 = new MyFlatButton();
            this.myFlatButton2 = new MyFlatButton();
            this.Btn_6 = new MyFlatButton();
            this.Btn_DatabaseBackup = new MyFlatButton();
            this.Btn_UpPrograme = new MyFlatButton();
            this.Btn_CreatReport = new MyFlatButton();
            this.MyFlowButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // MyFlowButtons
            //
            this.MyFlowButtons.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.MyFlowButtons.Controls.Add(this.Setorg);
            this.MyFlowButtons.Controls.Add(this.Btn_0);
            this.MyFlowButtons.Controls.Add(this.Btn_1);
            this.MyFlowButtons.Controls.Add(this.myFlatButton4);
            this.MyFlowButtons.Controls.Add(this.Btn_2);
            this.MyFlowButtons.Controls.Add(this.Btn_4);
            this.MyFlowButtons.Controls.Add(this.myFlatButton3);
            this.MyFlowButtons.Controls.Add(this.Btn_5);
            this.MyFlowButtons.Controls.Add(this.myFlatButton1);
            this.MyFlowButtons.Controls.Add(this.myFlatButton2);
            this.MyFlowButtons.Controls.Add(this.Btn_6);
            this.MyFlowButtons.Controls.Add(this.Btn_DatabaseBackup);
            this.MyFlowButtons.Controls.Add(this.Btn_UpPrograme);
            this.MyFlowButtons.Controls.Add(this.Btn_CreatReport);
            this.MyFlowButtons.Location = new Point(34, 66);
            this.MyFlowButtons.Name = TextTable.Strings.Get(0);
            this.MyFlowButtons.Size = new Size(946, 508);
            this.MyFlowButtons.TabIndex = 3;
            //
            // Setorg
            //
            this.Setorg.AccessibleRole = AccessibleRole.PushButton;
            this.Setorg.BackColor = Color.Transparent;
            this.Setorg.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Setorg.BaseColorEnd = Color.LightSteelBlue;
            this.Setorg.BorderColor = Color.FromArgb(119, 162, 199);
            this.Setorg.Cursor = Cursors.Hand;
            this.Setorg.Font = new Font(TextTable.Strings.Get(30), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Setorg.Image = (Image)resources.GetObject(TextTable.Strings.Get(17644));
            this.Setorg.ImageHeight = 48;
            this.Setorg.ImageWidth = 48;
            this.Setorg.Location = new Point(30, 20);
            this.Setorg.Margin = new Padding(30, 20, 30, 20);
            this.Setorg.Name = TextTable.Strings.Get(17672);
            this.Setorg.Size = new Size(100, 100);
            this.Setorg.TabIndex = 20;
            this.Setorg.Tag = TextTable.Strings.Get(17688);
            this.Setorg.Text = TextTable.Strings.Get(17752);
            this.Setorg.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Setorg.UseVisualStyleBackColor = false;
            this.Setorg.Click += new EventHandler(this.ButtonItem_Click);
            //
            // Btn_0
            //
            this.Btn_0.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_0.BackColor = Color.Transparent;
            this.Btn_0.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_0.BaseColorEnd = Color.LightSteelBlue;
            this.Btn_0.BorderColor = Color.FromArgb(119, 162, 199);
            this.Btn_0.Cursor = Cursors.Hand;
            this.Btn_0.Font = new Font(TextTable.Strings.Get(30), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Btn_0.Image = (Image)resources.GetObject(TextTable.Strings.Get(42));
            this.Btn_0.ImageHeight = 48;
            this.Btn_0.ImageWidth = 48;
            this.Btn_0.Location = new Point(190, 20);
            this.Btn_0.Margin = new Padding(30, 20, 30, 20);
            this.Btn_0.Name = TextTable.Strings.Get(68);
            this.Btn_0.Size = new Size(100, 100);
            this.Btn_0.TabIndex = 21;
            this.Btn_0.Tag = TextTable.Strings.Get(17764);
            this.Btn_0.Text = TextTable.Strings.Get(17828);
            this.Btn_0.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_0.UseVisualStyleBackColor = false;
            this.Btn_0.Click += new EventHandler(this.ButtonItem_Click);
            //
            // Btn_1
            //
            this.Btn_1.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_1.BackColor = Color.Transparent;
            this.Btn_1.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_1.BaseColorEnd = Color.LightSteelBlue;
            this.Btn_1.BorderColor = Color.FromArgb(119, 162, 199);
            this.Btn_1.Cursor = Cursors.Hand;
            this.Btn_1.Font = new Font(TextTable.Strings.Get(30), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Btn_1.Image = (Image)resources.GetObject(TextTable.Strings.Get(610));
            this.Btn_1.ImageHeight = 48;
            this.Btn_1.ImageWidth = 48;
            this.Btn_1.Location = new Point(350, 20);
            this.Btn_1.Margin = new Padding(30, 20, 30, 20);
            this.Btn_1.Name = TextTable.Strings.Get(636);
            this.Btn_1.Size = new Size(100, 100);
            this.Btn_1.TabIndex = 20;
            this.Btn_1.Tag = TextTable.Strings.Get(17840);
            this.Btn_1.Text = TextTable.Strings.Get(17908);
            this.Btn_1.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_1.UseVisualStyleBackColor = false;
            this.Btn_1.Click += new EventHandler(this.ButtonItem_Click);
            //
            // myFlatButton4
            //
            this.myFlatButton4.AccessibleRole = AccessibleRole.PushButton;
            this.myFlatButton4.BackColor = Color.Transparent;
            this.myFlatButton4.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.myFlatButton4.BaseColorEnd = Color.LightSteelBlue;
            this.myFlatButton4.BorderColor = Color.FromArgb(119, 162, 199);
            this.myFlatButton4.Cursor = Cursors.Hand;
            this.myFlatButton4.Font = new Font(TextTable.Strings.Get(30), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.myFlatButton4.Image = (Image)resources.GetObject(TextTable.Strings.Get(17920));
            this.myFlatButton4.ImageHeight = 48;
            this.myFlatButton4.ImageWidth = 48;
            this.myFlatButton4.Location = new Point(510, 20);
            this.myFlatButton4.Margin = new Padding(30, 20, 30, 20);
            this.myFlatButton4.Name = TextTable.Strings.Get(3510);
            this.myFlatButton4.Size = new Size(100, 100);
            this.myFlatButton4.TabIndex = 23;
            this.myFlatButton4.Tag = TextTable.Strings.Get(17962);
            this.myFlatButton4.Text = TextTable.Strings.Get(18022);
            this.myFlatButton4.TextImageRelation = TextImageRelation.ImageAboveText;
            this.myFlatButton4.UseVisualStyleBackColor = false;
            this.myFlatButton4.Click += new EventHandler(this.ButtonItem_Click);
            //
            // Btn_2
            //
            this.Btn_2.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_2.BackColor = Color.Transparent;
            this.Btn_2.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_2.BaseColorEnd = Color.LightSteelBlue;
            this.Btn_2.BorderColor = Color.FromArgb(119, 162, 199);
            this.Btn_2.Cursor = Cursors.Hand;
            this.Btn_2.Font = new Font(TextTable.Strings.Get(30), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Btn_2.Image = (Image)resources.GetObject(TextTable.Strings.Get(720));
            this.Btn_2.ImageHeight = 48;
            this.Btn_2.ImageWidth = 48;
            this.Btn_2.Location = new Point(670, 20);
            this.Btn_2.Margin = new Padding(30, 20, 30, 20);
            this.Btn_2.Name = TextTable.Strings.Get(746);
            this.Btn_2.Size = new Size(100, 100);
            this.Btn_2.TabIndex = 22;
            this.Btn_2.Tag = TextTable.Strings.Get(18038);
            this.Btn_2.Text = TextTable.Strings.Get(18108);
            this.Btn_2.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_2.UseVisualStyleBackColor = false;
            this.Btn_2.Click += new EventHandler(this.ButtonItem_Click);
            //
            // Btn_4
            //
            this.Btn_4.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_4.BackColor = Color.Transparent;
            this.Btn_4.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_4.BaseColorEnd = Color.LightSteelBlue;
            this.Btn_4.BorderColor = Color.FromArgb(119, 162, 199);
            this.Btn_4.Cursor = Cursors.Hand;
            this.Btn_4.Font = new Font(TextTable.Strings.Get(30), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Btn_4.Image = (Image)resources.GetObject(TextTable.Strings.Get(950));
            this.Btn_4.ImageHeight = 48;
            this.Btn_4.ImageWidth = 48;
            this.Btn_4.Location = new Point(30, 160);
            this.Btn_4.Margin = new Padding(30, 20, 30, 20);
            this.Btn_4.Name = TextTable.Strings.Get(976);
            this.Btn_4.Size = new Size(100, 100);
            this.Btn_4.TabIndex = 19;
            this.Btn_4.Tag = TextTable.Strings.Get(18124);
            this.Btn_4.Text = TextTable.Strings.Get(18184);
            this.Btn_4.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_4.UseVisualStyleBackColor = false;
            this.Btn_4.Click += new EventHandler(this.ButtonItem_Click);
            //
            // myFlatButton3
            //
            this.myFlatButton3.AccessibleRole = AccessibleRole.PushButton;
            this.myFlatButton3.BackColor = Color.Transparent;
            this.myFlatButton3.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.myFlatButton3.BaseColorEnd = Color.LightSteelBlue;
            this.myFlatButton3.BorderColor = Color.FromArgb(119, 162, 199);
            this.myFlatButton3.Cursor = Cursors.Hand;
            this.myFlatButton3.Font = new Font(TextTable.Strings.Get(30), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.myFlatButton3.Image = (Image)resources.GetObject(TextTable.Strings.Get(18196));
            this.myFlatButton3.ImageHeight = 48;
            this.myFlatButton3.ImageWidth = 48;
            this.myFlatButton3.Location = new Point(190, 160);
            this.myFlatButton3.Margin = new Padding(30, 20, 30, 20);
            this.myFlatButton3.Name = TextTable.Strings.Get(3620);
            this.myFlatButton3.Size = new Size(100, 100);
            this.myFlatButton3.TabIndex = 14;
            this.myFlatButton3.Tag = TextTable.Strings.Get(18238);
            this.myFlatButton3.Text = TextTable.Strings.Get(18302);
            this.myFlatButton3.TextImageRelation = TextImageRelation.ImageAboveText;
            this.myFlatButton3.UseVisualStyleBackColor = false;
            this.myFlatButton3.Click += new EventHandler(this.ButtonItem_Click);
            //
            // Btn_5
            //
            this.Btn_5.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_5.BackColor = Color.Transparent;
            this.Btn_5.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_5.BaseColorEnd = Color.LightSteelBlue;
            this.Btn_5.BorderColor = Color.FromArgb(119, 162, 199);
            this.Btn_5.Cursor = Cursors.Hand;
            this.Btn_5.Font = new Font(TextTable.Strings.Get(30), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Btn_5.Image = (Image)resources.GetObject(TextTable.Strings.Get(1078));
            this.Btn_5.ImageHeight = 48;
            this.Btn_5.ImageWidth = 48;
            this.Btn_5.Location = new Point(350, 160);
            this.Btn_5.Margin = new Padding(30, 20, 30, 20);
            this.Btn_5.Name = TextTable.Strings.Get(1104);
            this.Btn_5.Size = new Size(100, 100);
            this.Btn_5.TabIndex = 18;
            this.Btn_5.Tag = TextTable.Strings.Get(18314);
            this.Btn_5.Text = TextTable.Strings.Get(18392);
            this.Btn_5.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_5.UseVisualStyleBackColor = false;
            this.Btn_5.Click += new EventHandler(this.ButtonItem_Click);
            //
            // myFlatButton1
            //
            this.myFlatButton1.AccessibleRole = AccessibleRole.PushButton;
            this.myFlatButton1.BackColor = Color.Transparent;
            this.myFlatButton1.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.myFlatButton1.BaseColorEnd = Color.LightSteelBlue;
            this.myFlatButton1.BorderColor = Color.FromArgb(119, 162, 199);
            this.myFlatButton1.Cursor = Cursors.Hand;
            this.myFlatButton1.Font = new Font(TextTable.Strings.Get(30), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.myFlatButton1.Image = (Image)resources.GetObject(TextTable.Strings.Get(4338));
            this.myFlatButton1.ImageHeight = 48;
            this.myFlatButton1.ImageWidth = 48;
            this.myFlatButton1.Location = new Point(510, 160);
            this.myFlatButton1.Margin = new Padding(30, 20, 30, 20);
            this.myFlatButton1.Name = TextTable.Strings.Get(4380);
            this.myFlatButton1.Size = new Size(100, 100);
            this.myFlatButton1.TabIndex = 13;
            this.myFlatButton1.Tag = TextTable.Strings.Get(18404);
            this.myFlatButton1.Text = TextTable.Strings.Get(18474);
            this.myFlatButton1.TextImageRelation = TextImageRelation.ImageAboveText;
            this.myFlatButton1.UseVisualStyleBackColor = false;
            this.myFlatButton1.Click += new EventHandler(this.ButtonItem_Click);
            //
            // myFlatButton2
            //
            this.myFlatButton2.AccessibleRole = AccessibleRole.PushButton;
            this.myFlatButton2.BackColor = Color.Transparent;
            this.myFlatButton2.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.myFlatButton2.BaseColorEnd = Color.LightSteelBlue;
            this.myFlatButton2.BorderColor = Color.FromArgb(119, 162, 199);
            this.myFlatButton2.Cursor = Cursors.Hand;
            this.myFlatButton2.Font = new Font(TextTable.Strings.Get(30), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.myFlatButton2.Image = (Image)resources.GetObject(TextTable.Strings.Get(5214));
            this.myFlatButton2.ImageHeight = 48;
            this.myFlatButton2.ImageWidth = 48;
            this.myFlatButton2.Location = new Point(670, 160);
            this.myFlatButton2.Margin = new Padding(30, 20, 30, 20);
            this.myFlatButton2.Name = TextTable.Strings.Get(3870);
            this.myFlatButton2.Size = new Size(100, 100);
            this.myFlatButton2.TabIndex = 24;
            this.myFlatButton2.Tag = TextTable.Strings.Get(18486);
            this.myFlatButton2.Text = TextTable.Strings.Get(18554);
            this.myFlatButton2.TextImageRelation = TextImageRelation.ImageAboveText;
            this.myFlatButton2.UseVisualStyleBackColor = false;
            this.myFlatButton2.Click += new EventHandler(this.ButtonItem_Click);
            //
            // Btn_6
            //
            this.Btn_6.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_6.BackColor = Color.Transparent;
            this.Btn_6.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_6.BaseColorEnd = Color.LightSteelBlue;
            this.Btn_6.BorderColor = Color.FromArgb(119, 162, 199);
            this.Btn_6.Cursor = Cursors.Hand;
            this.Btn_6.Font = new Font(TextTable.Strings.Get(30), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Btn_6.Image = (Image)resources.GetObject(TextTable.Strings.Get(1198));
            this.Btn_6.ImageHeight = 48;
            this.Btn_6.ImageWidth = 48;
            this.Btn_6.Location = new Point(30, 300);
            this.Btn_6.Margin = new Padding(30, 20, 30, 20);
            this.Btn_6.Name = TextTable.Strings.Get(1224);
            this.Btn_6.Size = new Size(100, 100);
            this.Btn_6.TabIndex = 12;
            this.Btn_6.Tag = TextTable.Strings.Get(18566);
            this.Btn_6.Text = TextTable.Strings.Get(18622);
            this.Btn_6.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_6.UseVisualStyleBackColor = false;
            this.Btn_6.Click += new EventHandler(this.ButtonItem_Click);
            //
            // Btn_DatabaseBackup
            //
            this.Btn_DatabaseBackup.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_DatabaseBackup.BackColor = Color.Transparent;
            this.Btn_DatabaseBackup.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_DatabaseBackup.BaseColorEnd = Color.LightSteelBlue;
            this.Btn_DatabaseBackup.BorderColor = Color.FromArgb(119, 162, 199);
            this.Btn_DatabaseBackup.Cursor = Cursors.Hand;
            this.Btn_DatabaseBackup.Font = new Font(TextTable.Strings.Get(30), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Btn_DatabaseBackup.Image = (Image)resources.GetObject(TextTable.Strings.Get(5752));
            this.Btn_DatabaseBackup.ImageHeight = 48;
            this.Btn_DatabaseBackup.ImageWidth = 48;
            this.Btn_DatabaseBackup.Location = new Point(190, 300);
            this.Btn_DatabaseBackup.Margin = new Padding(30, 20, 30, 20);
            this.Btn_DatabaseBackup.Name = TextTable.Strings.Get(5804);
            this.Btn_DatabaseBackup.Size = new Size(100, 100);
            this.Btn_DatabaseBackup.TabIndex = 17;
            this.Btn_DatabaseBackup.Tag = "";
            this.Btn_DatabaseBackup.Text = TextTable.Strings.Get(18634);
            this.Btn_DatabaseBackup.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_DatabaseBackup.UseVisualStyleBackColor = false;
            this.Btn_DatabaseBackup.Click += new EventHandler(this.Btn_DatabaseBackup_Click);
            //
            // Btn_UpPrograme
            //
            this.Btn_UpPrograme.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_UpPrograme.BackColor = Color.Transparent;
            this.Btn_UpPrograme.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_UpPrograme.BaseColorEnd = Color.LightSteelBlue;
            this.Btn_UpPrograme.BorderColor = Color.FromArgb(119, 162, 199);
            this.Btn_UpPrograme.Cursor = Cursors.Hand;
            this.Btn_UpPrograme.Font = new Font(TextTable.Strings.Get(30), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Btn_UpPrograme.Image = (Image)resources.GetObject(TextTable.Strings.Get(5882));
            this.Btn_UpPrograme.ImageHeight = 48;
            this.Btn_UpPrograme.ImageWidth = 48;
            this.Btn_UpPrograme.Location = new Point(350, 300);
            this.Btn_UpPrograme.Margin = new Padding(30, 20, 30, 20);
            this.Btn_UpPrograme.Name = TextTable.Strings.Get(5926);
            this.Btn_UpPrograme.Size = new Size(100, 100);
            this.Btn_UpPrograme.TabIndex = 16;
            this.Btn_UpPrograme.Tag = "";
            this.Btn_UpPrograme.Text = TextTable.Strings.Get(18646);
            this.Btn_UpPrograme.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_UpPrograme.UseVisualStyleBackColor = false;
            this.Btn_UpPrograme.Click += new EventHandler(this.Btn_UpPrograme_Click);
            //
            // Btn_CreatReport
            //
            this.Btn_CreatReport.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_CreatReport.BackColor = Color.Transparent;
            this.Btn_CreatReport.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_CreatReport.BaseColorEnd = Color.LightSteelBlue;
            this.Btn_CreatReport.BorderColor = Color.FromArgb(119, 162, 199);
            this.Btn_CreatReport.Cursor = Cursors.Hand;
            this.Btn_CreatReport.Font = new Font(TextTable.Strings.Get(30), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Btn_CreatReport.Image = (Image)resources.GetObject(TextTable.Strings.Get(18658));
            this.Btn_CreatReport.ImageHeight = 48;
            this.Btn_CreatReport.ImageWidth = 48;
            this.Btn_CreatReport.Location = new Point(510, 300);
            this.Btn_CreatReport.Margin = new Padding(30, 20, 30, 20);
            this.Btn_CreatReport.Name = TextTable.Strings.Get(18704);
            this.Btn_CreatReport.Size = new Size(100, 100);
            this.Btn_CreatReport.TabIndex = 15;
            this.Btn_CreatReport.Tag = TextTable.Strings.Get(5334);
            this.Btn_CreatReport.Text = TextTable.Strings.Get(10146);
            this.Btn_CreatReport.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_CreatReport.UseVisualStyleBackColor = false;
            this.Btn_CreatReport.Click += new EventHandler(this.Btn_CreatReport_Click);
            //
            // UserSystem
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.MyFlowButtons);
            this.Name = TextTable.Strings.Get(18738);
            this.Size = new Size(1143, 607);
            this.Load += new EventHandler(this.UserSystem_Load);
            this.MyFlowButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void UserSystem_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every grid button without its own handler routes here.
        /// </summary>
        private void ButtonItem_Click(object sender, EventArgs e)
        {
            BaseOp.ButtonItem_Click(sender, e);
        }

        private void Btn_DatabaseBackup_Click(object sender, EventArgs e)
        {
            // The confirmation appears only after the backup call returns. An exception skips it.
            BaseOp.BackupDataBase();
            BaseOp.Msg("完成备份。");
        }

        private void Btn_UpPrograme_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the upload dialog closes. The using block then disposes it,
            // because a form shown modally is not disposed when it closes.
            using (FrmFileup frmFileup = new FrmFileup())
            {
                frmFileup.ShowDialog();
            }
        }

        private void Btn_CreatReport_Click(object sender, EventArgs e)
        {
            // A new window is created on every click, so repeated clicks open several report
            // windows.
            FrmCreateReport frmCreateReport = new FrmCreateReport();
            // Owned forms stay above their owner and close with it. The report window is modeless,
            // so it is not wrapped in using.
            frmCreateReport.Owner = this.ParentForm;
            frmCreateReport.Show();
        }
    }
}
