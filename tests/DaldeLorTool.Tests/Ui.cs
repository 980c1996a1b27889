using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Cloud.DaldeLor.Client.Controls;
using Cloud.DaldeLor.Client.Data.DAO;
using Cloud.DaldeLor.Client.Net;
using Cloud.DaldeLor.Client.Sys;
using Cloud.DaldeLor.Server;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DaldeLorTool.Tests
{
    /// <summary>
    /// Runs every test's screens on one UI thread, and drives modal dialogs the way a user would:
    /// a timer finds the open form and clicks its buttons or fills its boxes.
    /// </summary>
    public static class Ui
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action action in queue.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Runs the test body on the UI thread against a fresh server, signed in as the seeded shop.</summary>
        public static void Run(Action body, bool signIn = true)
        {
            Exception failure = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            queue.Add(() =>
            {
                try
                {
                    ServerStore.Reset();
                    ResourceManager.CommunicationController = new CommunicationController();
                    ResourceManager.Option = new Option();
                    ResourceManager.ToolConfig = new Cloud.DaldeLor.Client.Sys.ToolConfig.ToolConfig();
                    if (signIn)
                    {
                        Assert.True(ResourceManager.CommunicationController.Login("S0001", "salon"));
                        ResourceManager.Shop = ShopDao.Create().GetShop();
                        ResourceManager.CurrentUser = UserDao.Create().GetUser("0000000");
                    }
                    body();
                }
                catch (Exception e)
                {
                    failure = e;
                }
                finally
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Close();
                    }
                    done.Set();
                }
            });
            Assert.True(done.Wait(TimeSpan.FromMinutes(2)), "the UI thread did not finish");
            if (failure != null)
            {
                throw new Exception(failure.Message, failure);
            }
        }

        /// <summary>The control of that name on the form (its own field name).</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            Control found = parent.Controls.Find(name, true).FirstOrDefault();
            if (found == null)
            {
                FieldInfo field = parent.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                found = (Control)field?.GetValue(parent);
            }
            Assert.True(found != null, "no control " + name + " on " + parent.Name);
            return (T)found;
        }

        public static void Click(Control parent, string name)
        {
            Find<System.Windows.Forms.Button>(parent, name).PerformClick();
        }

        public static string Text(Control parent, string name)
        {
            return Find<Control>(parent, name).Text;
        }

        /// <summary>Whether the panel of that name is the one in front.</summary>
        public static bool IsFront(Control form, string panel)
        {
            Control control = Find<Control>(form, panel);
            return control.Parent.Controls.GetChildIndex(control) == 0;
        }

        /// <summary>A private field of an object.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }

    /// <summary>
    /// A script of steps, each waiting for an open form of a type and then acting on it. Start it
    /// before the first dialog opens; it runs inside the dialogs' own message loops.
    /// </summary>
    public sealed class Script : IDisposable
    {
        readonly Queue<Func<bool>> steps = new Queue<Func<bool>>();
        readonly HashSet<Func<bool>> optionalSteps = new HashSet<Func<bool>>();
        readonly HashSet<Form> acted = new HashSet<Form>();
        readonly HashSet<Form> focused = new HashSet<Form>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        readonly DateTime deadline = DateTime.Now.AddSeconds(60);
        bool timedOut;

        /// <summary>What the message boxes said, in order.</summary>
        public List<string> Messages { get; } = new List<string>();

        public Script()
        {
            timer.Tick += (sender, e) => Tick();
            timer.Start();
        }

        /// <summary>
        /// Acts on the next visible form of type T; "again" lets it be a form a step acted on
        /// before; an optional step may be left when the script ends.
        /// </summary>
        public Script On<T>(Action<T> act, bool again = false, Func<T, bool> when = null, bool optional = false) where T : Form
        {
            Func<bool> step = () =>
            {
                T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && (again || !acted.Contains(f)) && (when == null || when(f)));
                if (form == null)
                {
                    return false;
                }
                acted.Add(form);
                form.BeginInvoke(new Action(() => act(form)));
                return true;
            };
            steps.Enqueue(step);
            if (optional)
            {
                optionalSteps.Add(step);
            }
            return this;
        }

        /// <summary>Answers the next message box with the button of that name (okButton, yesButton, noButton).</summary>
        public Script Answer(string button)
        {
            return On<MessageForm>(f =>
            {
                Messages.Add(Ui.Text(f, "messageLabel"));
                Ui.Click(f, button);
            });
        }

        public bool Done
        {
            get { return steps.All(optionalSteps.Contains); }
        }

        void Tick()
        {
            // Xvfb has no window manager to give a new window the focus, so it is given here.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && focused.Add(f)).ToList())
            {
                MethodInfo onActivated = typeof(Form).GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic);
                form.BeginInvoke(new Action(() => onActivated.Invoke(form, new object[] { EventArgs.Empty })));
            }
            if (steps.Count > 0 && steps.Peek()())
            {
                steps.Dequeue();
            }
            else if (DateTime.Now > deadline)
            {
                // A step that never came, or a dialog no step answers: close what is open so the
                // test ends and fails.
                timedOut = true;
                timer.Stop();
                foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    form.Close();
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            Assert.True(Done && !timedOut, "the script stopped with " + steps.Count + " step(s) left");
        }
    }
}
