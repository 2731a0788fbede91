using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;
using DevExpress.XtraEditors;
using NSEC.Controls.Logon;
using NSEC.Core;
using NSEC.Core.Models.Others;
using Xunit;

namespace Console.Tests
{
    /// <summary>
    /// Shares the "db" collection, so it never runs alongside the other database test classes.
    /// </summary>
    [Collection("db")]
    public class LogonTests
    {
        /// <summary>Keeps what LogonForm posts to its UI thread, in order, without running it.</summary>
        class PostRecorder : SynchronizationContext
        {
            public readonly BlockingCollection<string> Posts = new BlockingCollection<string>();
            public override void Post(SendOrPostCallback d, object state)
            {
                // Records the callback's name and state but never runs it, so the form does not
                // really close or re-enable anything.
                Posts.Add(d.Method.Name + ":" + state);
            }
        }

        static LogonTests()
        {
            TestEnv.Start();
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Clicks 登录 as the user would and returns the form's outcome and its last post.</summary>
        static string Logon(LogonForm form, string user, string pwd, bool savePwd, out string lastPost)
        {
            Field<TextEdit>(form, "teUserName").Text = user;
            Field<TextEdit>(form, "tePassword").Text = pwd;
            Field<CheckEdit>(form, "ceSavePassword").Checked = savePwd;
            PostRecorder ui = new PostRecorder();
            // The click's posts reach the recorder because it is the current thread's context.
            SynchronizationContext.SetSynchronizationContext(ui);
            typeof(LogonForm).GetMethod("sbLogon_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
            string post;
            // The first post must arrive within 5 s. The outcome post gets up to 15 s.
            Assert.True(ui.Posts.TryTake(out post, 5000));
            Assert.Equal("ctrlCon:False", post);
            Assert.True(ui.Posts.TryTake(out lastPost, 15000));
            // logonError is read only after the last post has arrived.
            return form.GetType().GetField("logonError", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form).ToString();
        }

        [Fact]
        public void WrongPassword_AndUnknownUser_StayOnTheForm()
        {
            using (LogonForm form = new LogonForm())
            {
                string post;
                Assert.Equal("InvalidPassword", Logon(form, "fv-admin", "bad", false, out post));
                Assert.Equal("ctrlCon:True", post);
                Assert.Equal("InvalidUser", Logon(form, "fv-nobody", "bad", false, out post));
                Assert.Equal("ctrlCon:True", post);
            }
        }

        [Fact]
        public void Success_ClosesTheForm_AndTheSavedPasswordIsOfferedNextTime()
        {
            using (LogonForm form = new LogonForm())
            {
                string post;
                Assert.Equal("Success", Logon(form, "fv-admin", "fv-pw", true, out post));
                Assert.Equal("CloseForm:True", post);
                Assert.Equal("fv-admin", AppProfile.Token.AdminName);
            }
            // A new form must refill the name and password saved by the logon above.
            using (LogonForm again = new LogonForm())
            {
                Assert.Equal("fv-admin", Field<TextEdit>(again, "teUserName").Text);
                Assert.Equal("fv-pw", Field<TextEdit>(again, "tePassword").Text);
            }
            // A logon without 记住密码 forgets the password saved before.
            using (LogonForm form = new LogonForm())
            {
                string post;
                Assert.Equal("Success", Logon(form, "fv-admin", "fv-pw", false, out post));
            }
            Assert.True(string.IsNullOrEmpty(LocalConfig.GetInstance().LogonPassword));
        }
    }
}
