/*
 * Drives the tool's start-up and user screens through scripted dialogs. Each test runs its body on
 * the shared UI thread through Ui.Run, which resets the server store and, unless signIn is false,
 * signs in as shop S0001. A Script is built before any dialog opens, and its steps run in queue
 * order inside the dialogs' own message loops. Disposing the Script asserts that every step ran,
 * so checks on captured values come after the using block.
 */
using System.Linq;
using System.Windows.Forms;
using Cloud.DaldeLor.Client.Controls;
using Cloud.DaldeLor.Client.Data.DTO;
using Cloud.DaldeLor.Client.Sys;
using Cloud.DaldeLor.Tool;
using Cloud.DaldeLor.Tool.Common;
using Cloud.DaldeLor.Tool.Main;
using Cloud.DaldeLor.Tool.Operations;
using Cloud.DaldeLor.Tool.Options;
using Cloud.DaldeLor.Server;
using Xunit;

namespace DaldeLorTool.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartSignsInAndEndsAtTheStoppingNotice()
        {
            // signIn is false so that the login form opens unauthenticated and each sign-in
            // attempt is a scripted step.
            Ui.Run(() =>
            {
                bool stoppingShown = false;
                // The first OK click is made with empty boxes, so the first message box is the
                // prompt to enter a shop code and password.
                using (Script script = new Script()
                    .On<LoginForm>(f => Ui.Click(f, "okeyButton"))
                    .Answer("okButton")
                    .On<LoginForm>(f =>
                    {
                        // again: true is needed because this is the same LoginForm instance acted
                        // on before. Without it, the step would wait for a new form until the
                        // script timed out.
                        Ui.Find<TextBox>(f, "shopCodeTextBox").Text = "S0001";
                        Ui.Find<TextBox>(f, "passwordTextBox").Text = "wrong";
                        Ui.Click(f, "okeyButton");
                    }, again: true)
                    .Answer("okButton")
                    .On<LoginForm>(f =>
                    {
                        // A failed attempt leaves the password box empty.
                        Assert.Equal("", Ui.Text(f, "passwordTextBox"));
                        Ui.Find<TextBox>(f, "passwordTextBox").Text = "salon";
                        Ui.Click(f, "okeyButton");
                    }, again: true)
                    .On<UserRegMessageForm>(f =>
                    {
                        // IsFront is true only when the panel is child index 0 of its parent.
                        stoppingShown = Ui.IsFront(f, "stoppingPanel");
                        Ui.Click(f, "stoppingCloseButton");
                    }))
                {
                    // The block is empty, so every scripted dialog must open and close during
                    // construction. The script's steps can only be met while those modal loops
                    // run.
                    using (ToolApplicationForm form = new ToolApplicationForm())
                    {
                    }
                    // Answer records each message box text in order: the empty-input prompt, then
                    // the wrong-credentials notice.
                    Assert.Equal(new[] { "店舗コードとパスワードを入力してください。", "店舗コードまたはパスワードが違います。" }, script.Messages);
                }
                Assert.True(stoppingShown);
                Assert.Equal("サンプルサロン", ResourceManager.Shop.Name);
                // The stopping notice ends start-up without opening the main form.
                Assert.Empty(Application.OpenForms.OfType<MainForm>());
            }, signIn: false);
        }

        [Fact]
        public void PasswordCheckRefusesAWrongPasswordAndAcceptsTheRightOne()
        {
            Ui.Run(() =>
            {
                // Ui.Run signed in as user 0000000, and its stored password is reused below.
                User user = ResourceManager.CurrentUser;
                string message = null;
                using (new Script()
                    .On<PasswordCheckForm>(f =>
                    {
                        Ui.Find<TextBox>(f, "passwordTextBox").Text = "9999";
                        Ui.Click(f, "okeyButton");
                        // The label is read right after the refused attempt, before the retry
                        // clears it.
                        message = Ui.Text(f, "msgLabel");
                        Assert.Equal("", Ui.Text(f, "passwordTextBox"));
                        Ui.Find<TextBox>(f, "passwordTextBox").Text = user.UserPassword;
                        Ui.Click(f, "okeyButton");
                    }))
                {
                    PasswordCheckForm form = new PasswordCheckForm(user, PasswordCheckForm.UserMode.DefaultUserOnly);
                    Assert.Equal(DialogResult.OK, form.ShowDialog());
                }
                // Only the start of the label text is checked.
                Assert.StartsWith("利用者パスワードが間違っています。", message);

                using (new Script().On<PasswordCheckForm>(f => Ui.Click(f, "cancelButton")))
                {
                    Assert.Equal(DialogResult.Cancel, new PasswordCheckForm(user, PasswordCheckForm.UserMode.DefaultUserOnly).ShowDialog());
                }
            });
        }

        [Fact]
        public void MainFormShowsTheUserInItsTitleAndLocksTheUnpaidRestore()
        {
            Ui.Run(() =>
            {
                MainForm form = new MainForm();
                // SetUser also replaces ResourceManager.CurrentUser, as the next asserts show.
                form.SetUser(GetUser("0000001"));
                Assert.Equal("サンプルサロン (利用者:山田 花子)  - DaldeLor3 Tool", form.Text);
                Assert.Equal("山田 花子", ResourceManager.CurrentUser.UserName);

                // After ServerStore.Reset the EXP option is unpaid, so restore starts locked. Both
                // SetOption and View must run again after the payment for the button to change.
                form.SetOption();
                form.View();
                Assert.False(Ui.Find<OptionButtonB>(form, "restoreButton").IsAvailable);

                ServerStore.MarkOptionPaid("EXP");
                form.SetOption();
                form.View();
                Assert.True(Ui.Find<OptionButtonB>(form, "restoreButton").IsAvailable);
                // The form is not in a using block, so it is disposed here. Ui.Run also closes any
                // forms left open.
                form.Dispose();
            });
        }

        [Fact]
        public void UserChoiceListsTheShopsUsersAndChecksThePassword()
        {
            Ui.Run(() =>
            {
                UserChangeForm form = new UserChangeForm(UserChangeForm.FormMode.Select);
                using (new Script()
                    .On<UserChangeForm>(f =>
                    {
                        ListBox users = Ui.Find<ListBox>(f, "userListBox");
                        // The seeded shop has two users. Index 1 is the user with code 0000001, as
                        // checked at the end.
                        Assert.Equal(2, users.Items.Count);
                        users.SelectedIndex = 1;
                        Ui.Click(f, "okeyButton");
                    })
                    .On<PasswordCheckForm>(f =>
                    {
                        // Confirming a user opens a password check that must be answered before
                        // the selection returns OK.
                        Ui.Find<TextBox>(f, "passwordTextBox").Text = "hanako";
                        Ui.Click(f, "okeyButton");
                    }))
                {
                    Assert.Equal(DialogResult.OK, form.ShowDialog());
                }
                Assert.Equal("0000001", form.SelectedUser.Code);
            });
        }

        static User GetUser(string code)
        {
            return Cloud.DaldeLor.Client.Data.DAO.UserDao.Create().GetUser(code);
        }
    }
}
