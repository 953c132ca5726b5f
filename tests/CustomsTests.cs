/*
 * Runs end-to-end xUnit tests that drive the program's windows through the Gui helpers. They check
 * the messages shown, the forms open, the Var globals and the rows in the service's database.
 * Every test that touches windows runs its body inside Gui.Run; the ini test touches none. Start,
 * Enter and SignIn give the sign-in path most tests begin with, and Toolbar and Module reach the
 * main window's toolbar and first tab. The database is shared and the tests remove nothing they
 * add, so rows one test adds are still there for later ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using customs;
using customs.setsystem;
using customs_bll;
using GlobaVariable;
using MyControls;
using VicErp.Forms;
using Xunit;

namespace Customs.Tests
{
    /// <summary>
    /// The program from its start, as Program.Main makes it, through the real FrmLogin and
    /// FrmFrame and the running service stand-in; admin / 123456 of organisation 1 is the
    /// schema's first user.
    /// </summary>
    public class CustomsTests
    {
        /// <summary>
        /// A direct client, used to set up rows before the windows act and to read back what they
        /// stored.
        /// </summary>
        private readonly CallService service = new CallService();

        public CustomsTests()
        {
            // xUnit builds a new instance for each test, so every test starts with no ini file and
            // custom settings never carry over. File.Delete does nothing when the file is absent.
            File.Delete(Path.Combine(Application.StartupPath, "customs.ini"));
        }

        private static FrmLogin Start()
        {
            // Later code reads Program.context.MainForm, so it must hold this new sign-in window
            // before anything is typed.
            Program.context = new ApplicationContext(new FrmLogin());
            return Gui.Show((FrmLogin)Program.context.MainForm);
        }

        private static void Enter(FrmLogin login, string userno, string password, bool pump = true)
        {
            // Both boxes are cleared first, so a second Enter on the same window starts from empty
            // boxes, as the first test needs. pump is passed on to Gui.Click unchanged.
            Gui.Named<TextBox>(login, "Txt_UserNo").Text = "";
            Gui.Named<TextBox>(login, "Txt_Pwd").Text = "";
            Gui.Type(Gui.Named<TextBox>(login, "Txt_UserNo"), userno);
            Gui.Type(Gui.Named<TextBox>(login, "Txt_Pwd"), password);
            Gui.Click(login, "登录", pump);
        }

        private static FrmFrame SignIn(string userno, string password)
        {
            Enter(Start(), userno, password);
            // If sign-in kept the login window as main form, this cast throws
            // InvalidCastException, so a failed sign-in makes the calling test fail here.
            return (FrmFrame)Program.context.MainForm;
        }

        private static void Toolbar(FrmFrame frame, string text, bool pump = true)
        {
            VicErp.Forms.ToolBar bar = Gui.Named<VicErp.Forms.ToolBar>(frame, "MainToolBar");
            // Single throws unless exactly one item has this text. The click lands at the centre
            // of the item's Bounds.
            Rectangle item = bar.Items.Single(i => i.Text == text).Bounds;
            Gui.Click(bar, new Point(item.X + item.Width / 2, item.Y + item.Height / 2), pump);
        }

        private static Control Module(FrmFrame frame)
        {
            // Single throws unless the page holds exactly one control, so every call also checks
            // that a toolbar switch replaced the module rather than adding one.
            return Gui.Named<TabPage>(frame, "TabMain").Controls.Cast<Control>().Single();
        }

        [Fact]
        public void SignInOpensTheMainWindowForARightPairOnly()
        {
            Gui.Run(() =>
            {
                FrmLogin login = Start();
                // Clicking with both boxes empty gives the first expected message and the wrong
                // password the second; neither changes the main form.
                Gui.Click(login, "登录");
                Enter(login, "admin", "654321");
                Assert.Same(login, Program.context.MainForm);
                Assert.True(login.Visible);

                Enter(login, "admin", "123456");
                FrmFrame frame = Assert.IsType<FrmFrame>(Program.context.MainForm);
                Assert.True(frame.Visible);
                Assert.True(login.IsDisposed);
                Assert.Equal(new[] { "请输入用户编号和密码!", "用户编号或密码错误!" }, Gui.Messages.ToArray());
                // The arrays are compared by boxed value, so Var.Userid must be a long and
                // Var.Orgid an int for 1L and 1 to match.
                Assert.Equal(new object[] { 1L, "admin", "管理员", 1, "上海分公司" }, new object[] { Var.Userid, Var.Userno, Var.Username, Var.Orgid, Var.OrgName });
            });
        }

        [Fact]
        public void TheMainWindowShowsTheCustomNameAndWhoIsSignedIn()
        {
            Gui.Run(() =>
            {
                FrmFrame frame = SignIn("admin", "123456");
                Assert.Equal("evsavik综合管理系统", frame.Text);
                Assert.Equal("上海示例报关有限公司", Gui.Named<MyLabel>(frame, "Lbl_Company").Text);
                Assert.Equal("管理员", Gui.Named<MyLabel>(frame, "Lbl_User").Text);
                Assert.Equal("销售分支: 上海分公司", Gui.Named<MyLabel>(frame, "Lbl_orgname").Text);

                // The ini value is written after the first sign-in, so only the second SignIn's
                // window title shows it, followed by 综合管理系统.
                BaseOp.WriteIniData("Setup", "CustomName", "海通");
                Assert.Equal("海通综合管理系统", SignIn("admin", "123456").Text);
            });
        }

        [Fact]
        public void TheIniReplacesAKeyInItsSectionAndKeepsTheOthers()
        {
            BaseOp.WriteIniData("Setup", "CustomName", "海通");
            BaseOp.WriteIniData("Other", "CustomName", "别处");
            BaseOp.WriteIniData("Setup", "FrmBackPic", "a.png");
            // Rewriting CustomName in Setup replaces its line in place. The key of the same name
            // in Other is left alone, and sections keep the order they were first written in, as
            // the exact line list checks.
            BaseOp.WriteIniData("Setup", "CustomName", "华东");

            Assert.Equal(new[] { "[Setup]", "CustomName=华东", "FrmBackPic=a.png", "[Other]", "CustomName=别处" },
                File.ReadAllLines(Path.Combine(Application.StartupPath, "customs.ini")));
            Assert.Equal("别处", BaseOp.ReadIniData("Other", "CustomName", ""));
            // A key that is not there gives back the default passed in.
            Assert.Equal("无", BaseOp.ReadIniData("Setup", "LoginBackUrl", "无"));
        }

        [Fact]
        public void ToolbarItemsShowTheirModuleInTheFirstTab()
        {
            Gui.Run(() =>
            {
                FrmFrame frame = SignIn("admin", "123456");
                Control first = Module(frame);
                Assert.IsType<UserMyWork>(first);
                Toolbar(frame, "海关管理");
                Assert.IsType<UserCustoms>(Module(frame));
                // The module that the switch replaced must be disposed, not just hidden.
                Assert.True(first.IsDisposed);
                // The to-do buttons name forms of no assembly here: a click opens nothing.
                Gui.Click(Module(frame), "报关单：退单未领取");
                Assert.Single(Gui.Named<QQTabControl>(frame, "MyTabList").TabPages);
                Toolbar(frame, "基础数据");
                Assert.IsType<UserBaseData>(Module(frame));
                // The first tab's caption follows the text of the toolbar item clicked.
                Assert.Equal("基础数据", Gui.Named<TabPage>(frame, "TabMain").Text);
            });
        }

        /// <summary>
        /// Runs Program.Main itself: the user signs in at the window it shows, then 退出系统 asks,
        /// No stays and Yes ends the program with the user signed out.
        /// </summary>
        [Fact]
        public void ExitAsksAndYesEndsTheProgramSignedOut()
        {
            Gui.Run(() =>
            {
                bool stayed = false;
                Gui.WhenShown<FrmLogin>(login => Enter(login, "admin", "123456", false));
                Gui.WhenShown<FrmFrame>(frame =>
                {
                    // Each reply is set before the click that asks, so the first question is
                    // answered No. The check runs inside the callback while the window is still
                    // up.
                    Gui.Reply(DialogResult.No);
                    Toolbar(frame, "退出系统");
                    stayed = frame.Visible && Var.Userid == 1;
                    Gui.Reply(DialogResult.Yes);
                    // Assertions after Program.Main run only once this Yes has let it return, and
                    // Userid is expected to be 0 by then.
                    Toolbar(frame, "退出系统", false);
                });
                Program.Main();

                Assert.True(stayed);
                Assert.Equal(0, Var.Userid);
                Assert.Equal(new[] { "确认退出系统?", "确认退出系统?" }, Gui.Messages.ToArray());
            });
        }

        [Fact]
        public void ATaggedButtonOpensItsFormInATabOnceWhenTheRoleGrantsIt()
        {
            Gui.Run(() =>
            {
                MyFlatButton button = new MyFlatButton();
                button.Tag = "customs;FrmFeedback;Tab";
                // Removing every role of user 1 first keeps the outcome independent of roles from
                // the schema or earlier tests.
                service.ExcStr("delete from sys_role where userid = 1");
                FrmFrame frame = SignIn("admin", "123456");
                BaseOp.ButtonItem_Click(button, EventArgs.Empty);
                // Without a role the click shows only the permission message and leaves just the
                // first tab.
                Assert.Equal(new[] { "您没有权限请与管理员联系添加权限!" }, Gui.Messages.ToArray());
                Assert.Single(Gui.Named<QQTabControl>(frame, "MyTabList").TabPages);

                // A role row whose TriggerPath is the form name grants it. The test then signs in
                // again and works on that new window.
                service.ExcStr("insert into sys_role (userid, TriggerPath, Description) values (1, 'FrmFeedback', 'FrmFeedback')");
                frame = SignIn("admin", "123456");
                BaseOp.ButtonItem_Click(button, EventArgs.Empty);
                // Going back to the first tab before clicking again checks that a repeat click
                // reselects the existing FrmFeedback tab; the two-name list below confirms no
                // second one was added.
                Gui.Named<QQTabControl>(frame, "MyTabList").SelectedIndex = 0;
                BaseOp.ButtonItem_Click(button, EventArgs.Empty);

                QQTabControl tabs = Gui.Named<QQTabControl>(frame, "MyTabList");
                Assert.Equal(new[] { "TabMain", "FrmFeedback" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Name).ToArray());
                Assert.Equal("FrmFeedback", tabs.SelectedTab.Name);
                Assert.IsType<FrmFeedback>(tabs.SelectedTab.Controls.Cast<Control>().Single());
            });
        }

        [Fact]
        public void ChangeBackgroundTakesAnImageOnlyAndRemembersIt()
        {
            Gui.Run(() =>
            {
                string image = Path.Combine(Path.GetTempPath(), "background.png");
                string notImage = Path.Combine(Path.GetTempPath(), "notimage.png");
                using (Bitmap bitmap = new Bitmap(3, 2))
                {
                    // A 3 by 2 PNG gives a size the test can recognise once the frame has loaded
                    // it as background.
                    bitmap.Save(image, ImageFormat.Png);
                }
                File.WriteAllText(notImage, "not an image");
                FrmFrame frame = SignIn("admin", "123456");

                Gui.PickFile(notImage);
                Gui.Menu(frame, "更换背景(&C)");
                Assert.Equal(new[] { "打开图片文件时出错!注意: 要与软件发布程序在同一目录下" }, Gui.Messages.ToArray());
                // A file that is not an image leaves FrmBackPic unset, read back here as the
                // default empty string.
                Assert.Equal("", BaseOp.ReadIniData("Setup", "FrmBackPic", ""));

                Gui.PickFile(image);
                Gui.Menu(frame, "更换背景(&C)");
                Assert.Equal(new Size(3, 2), frame.BackgroundImage.Size);
                // The full path is stored, not just the file name.
                Assert.Equal(image, BaseOp.ReadIniData("Setup", "FrmBackPic", ""));
            });
        }

        [Fact]
        public void ModifyPasswordStoresANewPasswordTypedTwiceWhenTheOldOneIsRight()
        {
            Gui.Run(() =>
            {
                // A user of its own keeps the shared sign-in pair unchanged for later tests.
                service.ExcStr("insert into sys_user (userno, username, password, orgid) values ('zhang', '张三', 'old', 1)");
                FrmFrame frame = SignIn("zhang", "old");
                Gui.WhenShown<FrmModifyPassWord>(dialog =>
                {
                    // Four attempts in order: an empty new password, two new passwords that
                    // differ, a wrong old one, then a right one. Each gives one expected message,
                    // and only the last changes anything.
                    foreach (string[] typed in new[] { new[] { "old", "", "" }, new[] { "old", "new1", "new2" }, new[] { "bad", "new1", "new1" }, new[] { "old", "new1", "new1" } })
                    {
                        Gui.Named<TextBox>(dialog, "Txt_Old").Text = typed[0];
                        Gui.Named<TextBox>(dialog, "Txt_New").Text = typed[1];
                        Gui.Named<TextBox>(dialog, "Txt_Again").Text = typed[2];
                        Gui.Click(dialog, "确定");
                    }
                });
                Gui.Click(frame, "改密");

                Assert.Equal(new[] { "新密码不能为空!", "两次输入的新密码不一致!", "原密码错误!", "密码修改成功!" }, Gui.Messages.ToArray());
                Assert.Equal("new1", Var.userpwd);
                // Success must update both Var.userpwd and the stored row.
                Assert.Equal("new1", service.ReturnDataSet("select password from sys_user where userno = 'zhang'").Tables[0].Rows[0][0]);
            });
        }

        [Fact]
        public void LockClosesOnlyForTheSignedInUsersPassword()
        {
            Gui.Run(() =>
            {
                FrmFrame frame = SignIn("admin", "123456");
                bool heldOnClose = false;
                bool heldOnWrongPassword = false;
                Gui.WhenShown<FrmLock>(dialog =>
                {
                    dialog.Close();
                    // Closing while locked is expected to be refused, so the window is still
                    // visible afterwards.
                    heldOnClose = dialog.Visible;
                    Gui.Type(Gui.Named<TextBox>(dialog, "Txt_Pwd"), "654321");
                    Gui.Click(dialog, "解锁");
                    // A wrong password keeps the window open and gives the only message; the
                    // signed-in user's own password is then typed to unlock it.
                    heldOnWrongPassword = dialog.Visible;
                    Gui.Type(Gui.Named<TextBox>(dialog, "Txt_Pwd"), "123456");
                    Gui.Click(dialog, "解锁");
                });
                Gui.Click(frame, "锁定");

                Assert.True(heldOnClose);
                Assert.True(heldOnWrongPassword);
                Assert.Equal(new[] { "密码错误!" }, Gui.Messages.ToArray());
            });
        }

        [Fact]
        public void AboutShowsTheProgramAndTheCompany()
        {
            Gui.Run(() =>
            {
                FrmFrame frame = SignIn("admin", "123456");
                Gui.Click(frame, "关于");

                // The window is looked up among the frame's owned forms, so it must be opened with
                // the frame as owner.
                FrmAbout about = frame.OwnedForms.OfType<FrmAbout>().Single();
                Assert.Equal("customs", Gui.Named<Label>(about, "Lbl_Name").Text);
                Assert.Equal("版本 1.0.0", Gui.Named<Label>(about, "Lbl_Version").Text);
                Assert.Equal("上海示例报关有限公司", Gui.Named<Label>(about, "Lbl_Company").Text);
            });
        }

        [Fact]
        public void FeedbackStoresTheTextWithTheUserAndRefusesAnEmptyOne()
        {
            Gui.Run(() =>
            {
                FrmFrame frame = SignIn("admin", "123456");
                Gui.WhenShown<FrmFeedback>(dialog =>
                {
                    // The first click, with no text, must store nothing and only show the message.
                    Gui.Click(dialog, "提交");
                    Gui.Type(Gui.Named<TextBox>(dialog, "Txt_Content"), "请增加导出功能");
                    Gui.Click(dialog, "提交");
                });
                Gui.Menu(frame, "信息反馈(&F)");

                Assert.Equal(new[] { "请输入反馈内容!", "感谢您的反馈!" }, Gui.Messages.ToArray());
                // The newest row by id is taken as the one just stored. The user id comes back as
                // a long, and the name is the user's name, not the sign-in code.
                DataRow stored = service.ReturnDataSet("select * from sys_feedback order by id desc").Tables[0].Rows[0];
                Assert.Equal(new object[] { 1L, "管理员", "请增加导出功能" }, new[] { stored["userid"], stored["username"], stored["content"] });
            });
        }

        [Fact]
        public void LogoutReturnsToSignInWithTheProgramRunning()
        {
            Gui.Run(() =>
            {
                FrmFrame frame = SignIn("admin", "123456");
                // Signing out is expected to dispose the frame, make a new FrmLogin the main form
                // and reset Var.Userid to 0. A further sign-in on that window must then work.
                Gui.Click(frame, "注销");

                FrmLogin login = Assert.IsType<FrmLogin>(Program.context.MainForm);
                Assert.True(login.Visible);
                Assert.True(frame.IsDisposed);
                Assert.Equal(0, Var.Userid);
                Enter(login, "admin", "123456");
                Assert.True(Assert.IsType<FrmFrame>(Program.context.MainForm).Visible);
            });
        }

        [Fact]
        public void SystemSettingsBackUpTheDatabaseUploadAFileAndShowTheReport()
        {
            Gui.Run(() =>
            {
                string upload = Path.Combine(Path.GetTempPath(), "customs-update.zip");
                // A few arbitrary bytes are enough, since the upload is checked only by name and
                // exact content.
                File.WriteAllBytes(upload, new byte[] { 80, 75, 3, 4, 0, 255 });
                // CUSTOMS_SERVICE_DIR must name the service's folder. If it is unset, GetFiles
                // throws; backups are counted as files matching customs2*.db before and after.
                string serviceDir = Environment.GetEnvironmentVariable("CUSTOMS_SERVICE_DIR");
                int backups = Directory.GetFiles(serviceDir, "customs2*.db").Length;
                FrmFrame frame = SignIn("admin", "123456");
                Toolbar(frame, "系统设置");
                // Buttons are picked by position in the module's single FlowLayoutPanel, so
                // reordering its buttons breaks the indexes below.
                Control.ControlCollection buttons = Module(frame).Controls.OfType<FlowLayoutPanel>().Single().Controls;

                Gui.Click(buttons[11], new Point(10, 10));
                // One click must add exactly one backup file.
                Assert.Equal(backups + 1, Directory.GetFiles(serviceDir, "customs2*.db").Length);

                Gui.WhenShown<FrmFileup>(dialog =>
                {
                    Gui.PickFile(upload);
                    Gui.Press(dialog, "浏览");
                    Gui.Click(dialog, "上传");
                });
                Gui.Click(buttons[12], new Point(10, 10));
                DataRow stored = service.ReturnDataSet("select * from sys_file order by id desc").Tables[0].Rows[0];
                Assert.Equal("customs-update.zip", stored["filename"]);
                // The stored content must equal the file byte for byte. This works because
                // CallService sends the bytes as a typed byte[] value.
                Assert.Equal(File.ReadAllBytes(upload), stored["content"]);

                Gui.Click(buttons[13], new Point(10, 10));
                MyDataGridView report = Gui.Named<MyDataGridView>(frame.OwnedForms.OfType<FrmCreateReport>().Single(), "Dgv_Report");
                Assert.True(report.Numno);
                // The report's rows must be in the same order as a direct RetrieveRow call,
                // compared by id.
                Assert.Equal(new FeeAuditing().RetrieveRow().Tables[0].Rows.Cast<DataRow>().Select(r => r["id"]).ToArray(),
                    report.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["id"].Value).ToArray());
                // One message comes from the backup and one from the upload; the report adds none.
                Assert.Equal(new[] { "完成备份。", "上传完成!" }, Gui.Messages.ToArray());
            });
        }
    }
}
