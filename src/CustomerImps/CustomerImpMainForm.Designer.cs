namespace Cloud.DaldeLor.Tool.CustomerImps
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using log4net;

    using Cloud.DaldeLor.Client.Controls;
    using Cloud.DaldeLor.Client.Data.DAO;
    using Cloud.DaldeLor.Client.Data.DTO;
    using Cloud.DaldeLor.Client.Sys;
    using Cloud.DaldeLor.Client.Data;
    using static Cloud.DaldeLor.Client.Sys.ResourceManager;
    using Cloud.DaldeLor.Common;
    using Cloud.DaldeLor.Common.Types;
    using Cloud.DaldeLor.Common.Util;

    using CustomerImpHistoryDto = Client.Data.DTO.CustomerImpHistory;

    public partial class CustomerImpMainForm : ToolFormBase
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "CustomerImpMainForm";
            this.Text = "CustomerImpMainForm";
            this.Load += new System.EventHandler(this.CustomerImpMainForm_Load);

            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
