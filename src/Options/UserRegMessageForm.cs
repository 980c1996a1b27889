/*
 * Builds three notice panels in the designer part, then shows just one of them: a null certificate
 * kind selects the trial notice, otherwise InStops picks stopping or dismissed. The constructor
 * stores the kind, creates the controls, then calls Initialize, which needs both. Every close
 * button ends the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Cloud.DaldeLor.Common.Types;

namespace Cloud.DaldeLor.Tool.Options
{
    public partial class UserRegMessageForm : Cloud.DaldeLor.Client.Forms.PanelsFormBase
    {
        private CertificateKind certificateKind;


        public UserRegMessageForm( CertificateKind certificateKind )
        {
            this.certificateKind = certificateKind;

            this.InitializeComponent();

            this.Initialize();
        }

        private void Initialize()
        {
            this.stoppingPanel.Location = this.PanelLocation;
            this.dismissedPanel.Location = this.PanelLocation;

            // Sizing from stoppingPanel also fits the other two, since the designer makes all
            // three panels 369 by 300.
            this.Size = this.GetFormSize(this.stoppingPanel);

            this.SuspendLayout();

            if (this.certificateKind != null)
            {
                // InStops true shows the stopping notice; false shows the dismissed notice.
                this.SetPanel(this.certificateKind.InStops() ? PanelTypes.Stopping : PanelTypes.Dismissed);
            }
            else
            {
                this.SetPanel(PanelTypes.TrialDismissed);
            }

            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void SetPanel(PanelTypes panelType)
        {
            switch (panelType)
            {
                case PanelTypes.Stopping:
                    this.BringToFront(this.stoppingPanel);
                    break;
                case PanelTypes.Dismissed:
                    this.BringToFront(this.dismissedPanel);
                    break;
                case PanelTypes.TrialDismissed:
                    this.BringToFront(this.trialDismissedPanel);
                    break;
            }
            // Processes pending window messages before returning to Initialize.
            Application.DoEvents();
        }

        private void userRegButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// All three close buttons in the designer part share this handler.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private enum PanelTypes
        {
            Stopping,
            Dismissed,
            TrialDismissed,
        }
    }
}
