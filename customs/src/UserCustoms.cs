/*
 * Builds a panel with large module buttons in a wrapping grid, plus a right-hand column of small
 * to-do buttons under a label. Every button's Click goes to ButtonItem_Click, which hands the
 * sender to the shared BaseOp.ButtonItem_Click callback, so what a click opens is decided outside
 * this class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace customs
{
    public class UserCustoms : UserControl
    {
        private IContainer components;


        /// <summary>
        /// Lays out the module buttons in the order they are added. Each takes 160 pixels across
        /// (100 wide plus a 30 margin on each side), so the panel replaces their Location values.
        /// </summary>
        private FlowLayoutPanel MyFlowButtons;

        private PictureBox pictureBox2;

        private MyControls.MyFlatButton NotComplete;

        private MyControls.MyFlatButton NotReturn;

        private MyControls.MyFlatButton NotPay;

        private MyControls.MyFlatButton NotRetrieve;

        private Label label2;

        private MyControls.MyFlatButton myFlatButton1;

        private MyControls.MyFlatButton Btn_0;

        private MyControls.MyFlatButton Btn_1;

        private MyControls.MyFlatButton Btn_2;

        private MyControls.MyFlatButton Btn_3;

        private MyControls.MyFlatButton Btn_4;

        private MyControls.MyFlatButton Btn_5;

        private MyControls.MyFlatButton Btn_7;

        private PictureBox Pic_Line;

        private MyControls.MyFlatButton FrmChartShow;



        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Layout is suspended and the picture boxes are held in BeginInit while properties are
        /// set, then resumed once at the end. Top|Right anchors keep the to-do column and the
        /// divider line at the right edge as the control widens, while the flow panel stretches to
        /// fill the rest.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserCustoms));
            this.MyFlowButtons = new FlowLayoutPanel();
            this.Btn_0 = new MyControls.MyFlatButton();
            this.Btn_1 = new MyControls.MyFlatButton();
            this.Btn_2 = new MyControls.MyFlatButton();
            this.Btn_3 = new MyControls.MyFlatButton();
            this.Btn_4 = new MyControls.MyFlatButton();
            this.Btn_5 = new MyControls.MyFlatButton();
            this.Btn_7 = new MyControls.MyFlatButton();
            this.FrmChartShow = new MyControls.MyFlatButton();
            this.pictureBox2 = new PictureBox();
            this.NotComplete = new MyControls.MyFlatButton();
            this.NotReturn = new MyControls.MyFlatButton();
            this.NotPay = new MyControls.MyFlatButton();
            this.NotRetrieve = new MyControls.MyFlatButton();
            this.label2 = new Label();
            this.myFlatButton1 = new MyControls.MyFlatButton();
            this.Pic_Line = new PictureBox();
            this.MyFlowButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Pic_Line).BeginInit();
            this.SuspendLayout();
            this.MyFlowButtons.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.MyFlowButtons.Controls.Add(this.Btn_0);
            this.MyFlowButtons.Controls.Add(this.Btn_1);
            this.MyFlowButtons.Controls.Add(this.Btn_2);
            this.MyFlowButtons.Controls.Add(this.Btn_3);
            this.MyFlowButtons.Controls.Add(this.Btn_4);
            this.MyFlowButtons.Controls.Add(this.Btn_5);
            this.MyFlowButtons.Controls.Add(this.Btn_7);
            this.MyFlowButtons.Controls.Add(this.FrmChartShow);
            this.MyFlowButtons.Location = new Point(34, 66);
            this.MyFlowButtons.Name = "MyFlowButtons";
            this.MyFlowButtons.Size = new Size(928, 533);
            this.MyFlowButtons.TabIndex = 3;
            this.Btn_0.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_0.BackColor = Color.Transparent;
            this.Btn_0.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_0.BaseColorEnd = Color.LightSteelBlue;
            this.Btn_0.BorderColor = Color.FromArgb(119, 162, 199);
            this.Btn_0.Cursor = Cursors.Hand;
            this.Btn_0.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.Btn_0.Image = (Image)resources.GetObject("Btn_0.Image");
            this.Btn_0.ImageHeight = 48;
            this.Btn_0.ImageWidth = 48;
            this.Btn_0.Location = new Point(30, 20);
            this.Btn_0.Margin = new Padding(30, 20, 30, 20);
            this.Btn_0.Name = "Btn_0";
            this.Btn_0.Size = new Size(100, 100);
            this.Btn_0.TabIndex = 16;
            this.Btn_0.Tag = "customer";
            this.Btn_0.Text = "客户管理";
            this.Btn_0.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_0.UseVisualStyleBackColor = false;
            this.Btn_0.Click += new EventHandler(this.ButtonItem_Click);
            this.Btn_1.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_1.BackColor = Color.Transparent;
            this.Btn_1.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_1.BaseColorEnd = Color.LightSteelBlue;
            this.Btn_1.BorderColor = Color.FromArgb(119, 162, 199);
            this.Btn_1.Cursor = Cursors.Hand;
            this.Btn_1.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.Btn_1.Image = (Image)resources.GetObject("Btn_1.Image");
            this.Btn_1.ImageHeight = 48;
            this.Btn_1.ImageWidth = 48;
            this.Btn_1.Location = new Point(190, 20);
            this.Btn_1.Margin = new Padding(30, 20, 30, 20);
            this.Btn_1.Name = "Btn_1";
            this.Btn_1.Size = new Size(100, 100);
            this.Btn_1.TabIndex = 15;
            this.Btn_1.Tag = "docking";
            this.Btn_1.Text = "订舱管理";
            this.Btn_1.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_1.UseVisualStyleBackColor = false;
            this.Btn_1.Click += new EventHandler(this.ButtonItem_Click);
            this.Btn_2.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_2.BackColor = Color.Transparent;
            this.Btn_2.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_2.BaseColorEnd = Color.LightSteelBlue;
            this.Btn_2.BorderColor = Color.FromArgb(119, 162, 199);
            this.Btn_2.Cursor = Cursors.Hand;
            this.Btn_2.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.Btn_2.Image = (Image)resources.GetObject("Btn_2.Image");
            this.Btn_2.ImageHeight = 48;
            this.Btn_2.ImageWidth = 48;
            this.Btn_2.Location = new Point(350, 20);
            this.Btn_2.Margin = new Padding(30, 20, 30, 20);
            this.Btn_2.Name = "Btn_2";
            this.Btn_2.Size = new Size(100, 100);
            this.Btn_2.TabIndex = 20;
            this.Btn_2.Tag = "operate";
            this.Btn_2.Text = "运输管理";
            this.Btn_2.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_2.UseVisualStyleBackColor = false;
            this.Btn_2.Click += new EventHandler(this.ButtonItem_Click);
            this.Btn_3.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_3.BackColor = Color.Transparent;
            this.Btn_3.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_3.BaseColorEnd = Color.LightSteelBlue;
            this.Btn_3.BorderColor = Color.FromArgb(119, 162, 199);
            this.Btn_3.Cursor = Cursors.Hand;
            this.Btn_3.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.Btn_3.Image = (Image)resources.GetObject("Btn_3.Image");
            this.Btn_3.ImageHeight = 48;
            this.Btn_3.ImageWidth = 48;
            this.Btn_3.Location = new Point(510, 20);
            this.Btn_3.Margin = new Padding(30, 20, 30, 20);
            this.Btn_3.Name = "Btn_3";
            this.Btn_3.Size = new Size(100, 100);
            this.Btn_3.TabIndex = 18;
            this.Btn_3.Tag = "customsClearance";
            this.Btn_3.Text = "报关管理";
            this.Btn_3.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_3.UseVisualStyleBackColor = false;
            this.Btn_3.Click += new EventHandler(this.ButtonItem_Click);
            this.Btn_4.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_4.BackColor = Color.Transparent;
            this.Btn_4.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_4.BaseColorEnd = Color.LightSteelBlue;
            this.Btn_4.BorderColor = Color.FromArgb(119, 162, 199);
            this.Btn_4.Cursor = Cursors.Hand;
            this.Btn_4.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.Btn_4.Image = (Image)resources.GetObject("Btn_4.Image");
            this.Btn_4.ImageHeight = 48;
            this.Btn_4.ImageWidth = 48;
            this.Btn_4.Location = new Point(670, 20);
            this.Btn_4.Margin = new Padding(30, 20, 30, 20);
            this.Btn_4.Name = "Btn_4";
            this.Btn_4.Size = new Size(100, 100);
            this.Btn_4.TabIndex = 14;
            this.Btn_4.Tag = "InspectionQuarantine";
            this.Btn_4.Text = "查验管理";
            this.Btn_4.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_4.UseVisualStyleBackColor = false;
            this.Btn_4.Click += new EventHandler(this.ButtonItem_Click);
            this.Btn_5.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_5.BackColor = Color.Transparent;
            this.Btn_5.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_5.BaseColorEnd = Color.LightSteelBlue;
            this.Btn_5.BorderColor = Color.FromArgb(119, 162, 199);
            this.Btn_5.Cursor = Cursors.Hand;
            this.Btn_5.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.Btn_5.Image = (Image)resources.GetObject("Btn_5.Image");
            this.Btn_5.ImageHeight = 48;
            this.Btn_5.ImageWidth = 48;
            this.Btn_5.Location = new Point(30, 160);
            this.Btn_5.Margin = new Padding(30, 20, 30, 20);
            this.Btn_5.Name = "Btn_5";
            this.Btn_5.Size = new Size(100, 100);
            this.Btn_5.TabIndex = 12;
            this.Btn_5.Tag = "Fee";
            this.Btn_5.Text = "费用管理";
            this.Btn_5.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_5.UseVisualStyleBackColor = false;
            this.Btn_5.Click += new EventHandler(this.ButtonItem_Click);
            this.Btn_7.AccessibleRole = AccessibleRole.PushButton;
            this.Btn_7.BackColor = Color.Transparent;
            this.Btn_7.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.Btn_7.BaseColorEnd = Color.LightSteelBlue;
            this.Btn_7.BorderColor = Color.FromArgb(119, 162, 199);
            this.Btn_7.Cursor = Cursors.Hand;
            this.Btn_7.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.Btn_7.Image = (Image)resources.GetObject("Btn_7.Image");
            this.Btn_7.ImageHeight = 48;
            this.Btn_7.ImageWidth = 48;
            this.Btn_7.Location = new Point(190, 160);
            this.Btn_7.Margin = new Padding(30, 20, 30, 20);
            this.Btn_7.Name = "Btn_7";
            this.Btn_7.Size = new Size(100, 100);
            this.Btn_7.TabIndex = 13;
            this.Btn_7.Tag = "FeeAccount";
            this.Btn_7.Text = "费用收付";
            this.Btn_7.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Btn_7.UseVisualStyleBackColor = false;
            this.Btn_7.Click += new EventHandler(this.ButtonItem_Click);
            this.FrmChartShow.AccessibleRole = AccessibleRole.PushButton;
            this.FrmChartShow.BackColor = Color.Transparent;
            this.FrmChartShow.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.FrmChartShow.BaseColorEnd = Color.LightSteelBlue;
            this.FrmChartShow.BorderColor = Color.FromArgb(119, 162, 199);
            this.FrmChartShow.Cursor = Cursors.Hand;
            this.FrmChartShow.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.FrmChartShow.Image = (Image)resources.GetObject("FrmChartShow.Image");
            this.FrmChartShow.ImageHeight = 48;
            this.FrmChartShow.ImageWidth = 48;
            this.FrmChartShow.Location = new Point(350, 160);
            this.FrmChartShow.Margin = new Padding(30, 20, 30, 20);
            this.FrmChartShow.Name = "FrmChartShow";
            this.FrmChartShow.Size = new Size(100, 100);
            this.FrmChartShow.TabIndex = 21;
            this.FrmChartShow.Tag = "FrmChartShow";
            this.FrmChartShow.Text = "统计信息";
            this.FrmChartShow.TextImageRelation = TextImageRelation.ImageAboveText;
            this.FrmChartShow.UseVisualStyleBackColor = false;
            this.FrmChartShow.Click += new EventHandler(this.ButtonItem_Click);
            this.pictureBox2.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
            this.pictureBox2.Location = new Point(1033, 50);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(32, 32);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 18;
            this.pictureBox2.TabStop = false;
            this.NotComplete.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.NotComplete.BackColor = Color.Transparent;
            this.NotComplete.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.NotComplete.BaseColorEnd = Color.Silver;
            this.NotComplete.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.NotComplete.ForeColor = Color.Black;
            this.NotComplete.Location = new Point(1036, 169);
            this.NotComplete.Name = "NotComplete";
            this.NotComplete.Size = new Size(185, 21);
            this.NotComplete.TabIndex = 15;
            this.NotComplete.Tag = "Frm_ExportGoodsNoReturn";
            this.NotComplete.Text = "订舱：完成未完成";
            this.NotComplete.TextAlign = ContentAlignment.MiddleLeft;
            this.NotComplete.UseVisualStyleBackColor = true;
            this.NotComplete.Click += new EventHandler(this.ButtonItem_Click);
            this.NotReturn.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.NotReturn.BackColor = Color.Transparent;
            this.NotReturn.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.NotReturn.BaseColorEnd = Color.Silver;
            this.NotReturn.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.NotReturn.ForeColor = Color.Black;
            this.NotReturn.Location = new Point(1036, 143);
            this.NotReturn.Name = "NotReturn";
            this.NotReturn.Size = new Size(185, 21);
            this.NotReturn.TabIndex = 14;
            this.NotReturn.Tag = "Frm_ExportNotReturn";
            this.NotReturn.Text = "报关单：退单未领取";
            this.NotReturn.TextAlign = ContentAlignment.MiddleLeft;
            this.NotReturn.UseVisualStyleBackColor = true;
            this.NotReturn.Click += new EventHandler(this.ButtonItem_Click);
            this.NotPay.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.NotPay.BackColor = Color.Transparent;
            this.NotPay.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.NotPay.BaseColorEnd = Color.Silver;
            this.NotPay.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.NotPay.ForeColor = Color.Black;
            this.NotPay.Location = new Point(1036, 117);
            this.NotPay.Name = "NotPay";
            this.NotPay.Size = new Size(185, 21);
            this.NotPay.TabIndex = 17;
            this.NotPay.Tag = "Frm_ExportNotPay";
            this.NotPay.Text = "报关单：退单未缴费";
            this.NotPay.TextAlign = ContentAlignment.MiddleLeft;
            this.NotPay.UseVisualStyleBackColor = true;
            this.NotPay.Click += new EventHandler(this.ButtonItem_Click);
            this.NotRetrieve.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.NotRetrieve.BackColor = Color.Transparent;
            this.NotRetrieve.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.NotRetrieve.BaseColorEnd = Color.Silver;
            this.NotRetrieve.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.NotRetrieve.ForeColor = Color.Black;
            this.NotRetrieve.Location = new Point(1036, 91);
            this.NotRetrieve.Name = "NotRetrieve";
            this.NotRetrieve.Size = new Size(185, 21);
            this.NotRetrieve.TabIndex = 16;
            this.NotRetrieve.Tag = "Frm_ExportNotRetrieve";
            this.NotRetrieve.Text = "报关单：完成未领取";
            this.NotRetrieve.TextAlign = ContentAlignment.MiddleLeft;
            this.NotRetrieve.UseVisualStyleBackColor = true;
            this.NotRetrieve.Click += new EventHandler(this.ButtonItem_Click);
            this.label2.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.label2.ForeColor = SystemColors.Desktop;
            this.label2.Location = new Point(1076, 59);
            this.label2.Name = "label2";
            this.label2.Size = new Size(61, 19);
            this.label2.TabIndex = 12;
            this.label2.Text = "待办事宜";
            this.myFlatButton1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.myFlatButton1.BackColor = Color.Transparent;
            this.myFlatButton1.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.myFlatButton1.BaseColorEnd = Color.Silver;
            this.myFlatButton1.Font = new Font("微软雅黑", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.myFlatButton1.ForeColor = Color.Black;
            this.myFlatButton1.Location = new Point(1036, 196);
            this.myFlatButton1.Name = "myFlatButton1";
            this.myFlatButton1.Size = new Size(185, 21);
            this.myFlatButton1.TabIndex = 15;
            this.myFlatButton1.Tag = "Frm_ExportNotInoice";
            this.myFlatButton1.Text = "商业发票未生成";
            this.myFlatButton1.TextAlign = ContentAlignment.MiddleLeft;
            this.myFlatButton1.UseVisualStyleBackColor = true;
            this.myFlatButton1.Click += new EventHandler(this.ButtonItem_Click);
            this.Pic_Line.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
            this.Pic_Line.Image = (Image)resources.GetObject("Pic_Line.Image");
            this.Pic_Line.Location = new Point(1012, 50);
            this.Pic_Line.Name = "Pic_Line";
            this.Pic_Line.Size = new Size(3, 491);
            this.Pic_Line.SizeMode = PictureBoxSizeMode.StretchImage;
            this.Pic_Line.TabIndex = 40;
            this.Pic_Line.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.Controls.Add(this.Pic_Line);
            base.Controls.Add(this.pictureBox2);
            base.Controls.Add(this.myFlatButton1);
            base.Controls.Add(this.NotComplete);
            base.Controls.Add(this.NotReturn);
            base.Controls.Add(this.NotPay);
            base.Controls.Add(this.NotRetrieve);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.MyFlowButtons);
            base.Name = "UserCustoms";
            base.Size = new Size(1233, 615);
            base.Load += new EventHandler(this.UserCustoms_Load);
            this.MyFlowButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Pic_Line).EndInit();
            this.ResumeLayout(false);
            base.PerformLayout();
        }
        public UserCustoms()
        {
            this.InitializeComponent();
        }
        private void UserCustoms_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// BaseOp.ButtonItem_Click is invoked with no null check, so it must be assigned before the
        /// first click.
        /// </summary>
        private void ButtonItem_Click(object sender, EventArgs e)
        {
            // Every module and to-do button ends up here, and the clicked button is passed on as
            // sender.
            BaseOp.ButtonItem_Click.Invoke(sender, e);
        }
    }
}
