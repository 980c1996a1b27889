// Stand-in for the maker's form base classes (Cloud.DaldeLor.Client.Forms): the standard look,
// the size kept in the user settings, and the busy states around child screens and server calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using Cloud.DaldeLor.Client.Sys;

namespace Cloud.DaldeLor.Client.Forms
{
    public class FormBase : Form
    {
        /// <summary>Whether the size is restored by InitializeForm and kept on close.</summary>
        protected bool saveSize = true;

        protected bool isInitializeError;

        bool initialized;

        public bool IsInitializeError()
        {
            return isInitializeError;
        }

        protected void InitializeForm(string text)
        {
            Text = text;
            BackColor = Color.White;
            StartPosition = FormStartPosition.CenterScreen;
            initialized = true;
            UserConfig.FormSize saved = ResourceManager.UserConfig.FormSizes.Find(f => f.Name == Name);
            if (saveSize && saved != null)
            {
                Size = new Size(saved.Width, saved.Height);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (saveSize && initialized && WindowState == FormWindowState.Normal)
            {
                ResourceManager.UserConfig.FormSizes.RemoveAll(f => f.Name == Name);
                ResourceManager.UserConfig.FormSizes.Add(new UserConfig.FormSize { Name = Name, Width = Width, Height = Height });
                ResourceManager.SaveUserConfig();
            }
        }

        /// <summary>Disables the screen while a child screen opens.</summary>
        protected void BeginInitialize()
        {
            Cursor = Cursors.WaitCursor;
            Enabled = false;
        }

        protected void EndInitialize()
        {
            Enabled = true;
            Cursor = Cursors.Default;
        }

        /// <summary>A wait cursor around a server call.</summary>
        protected void BeginCommunication()
        {
            Cursor = Cursors.WaitCursor;
        }

        protected void EndCommunication()
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary>A form that shows one of several panels at one place.</summary>
    public class PanelsFormBase : FormBase
    {
        public Point PanelLocation { get; set; } = new Point(12, 12);

        protected void BringToFront(Control panel)
        {
            panel.Visible = true;
            panel.BringToFront();
        }

        /// <summary>The form size whose client area holds the panel with the same margin all round.</summary>
        protected Size GetFormSize(Control panel)
        {
            return Size - ClientSize + new Size(panel.Width + PanelLocation.X * 2, panel.Height + PanelLocation.Y * 2);
        }
    }
}
