namespace Pribenia.Telefi.Client.Updater
{
    public class WaitClickOnce : System.Windows.Forms.Form
    {
        private readonly System.Deployment.Application.ApplicationDeployment ApplicationDeployment;
        private readonly System.Deployment.Application.UpdateCheckInfo UpdateCheckInfo;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ProgressBar pbClickOnceUpdate;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblTitre;

        #region Logging configuration (used just in case of failure during application resources loading)

        private readonly global::Common.Logging.ILog Logger =
            global::Common.Logging.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        public WaitClickOnce(System.Deployment.Application.ApplicationDeployment applicationDeployment, System.Deployment.Application.UpdateCheckInfo updateCheckInfo)
        {
            if (applicationDeployment == null)
            {
                throw new System.ArgumentNullException("applicationDeployment");
            }

            if (updateCheckInfo == null)
            {
                throw new System.ArgumentNullException("updateCheckInfo");
            }

            InitializeComponent();

            ApplicationDeployment = applicationDeployment;
            UpdateCheckInfo = updateCheckInfo;
        }

        private void ClickOnceUpdateCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            Close();
        }

        private void ClickOnceUpdateProgressChanged(object sender, System.Deployment.Application.DeploymentProgressChangedEventArgs e)
        {
            pbClickOnceUpdate.Value = e.ProgressPercentage;
        }

        private void WaitClickOnce_Load(object sender, System.EventArgs e)
        {
            lblTitre.Text = Client.Properties.Settings.Default.ApplicationName;
            lblVersion.Text = string.Format("Mise à jour vers la version {0} en cours...", UpdateCheckInfo.AvailableVersion);

            ApplicationDeployment.UpdateProgressChanged += ClickOnceUpdateProgressChanged;
            ApplicationDeployment.UpdateCompleted += ClickOnceUpdateCompleted;
            ApplicationDeployment.UpdateAsync();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitClickOnce));
            this.pbClickOnceUpdate = new System.Windows.Forms.ProgressBar();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblTitre = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pbClickOnceUpdate
            // 
            this.pbClickOnceUpdate.BackColor = System.Drawing.Color.Gray;
            this.pbClickOnceUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pbClickOnceUpdate.Location = new System.Drawing.Point(23, 133);
            this.pbClickOnceUpdate.Name = "pbClickOnceUpdate";
            this.pbClickOnceUpdate.Size = new System.Drawing.Size(313, 23);
            this.pbClickOnceUpdate.TabIndex = 2;
            this.pbClickOnceUpdate.UseWaitCursor = true;
            this.pbClickOnceUpdate.Value = 50;
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.DimGray;
            this.lblVersion.Location = new System.Drawing.Point(31, 5);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(316, 23);
            this.lblVersion.TabIndex = 4;
            this.lblVersion.Text = "Version";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVersion.UseWaitCursor = true;
            // 
            // lblTitre
            // 
            this.lblTitre.BackColor = System.Drawing.Color.Transparent;
            this.lblTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitre.ForeColor = System.Drawing.Color.DimGray;
            this.lblTitre.Location = new System.Drawing.Point(12, 44);
            this.lblTitre.Name = "lblTitre";
            this.lblTitre.Size = new System.Drawing.Size(127, 23);
            this.lblTitre.TabIndex = 3;
            this.lblTitre.Text = "Titre";
            this.lblTitre.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitre.UseWaitCursor = true;
            // 
            // WaitClickOnce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = global::Pribenia.Telefi.Client.Properties.Resources.Telefi3Splash;
            this.ClientSize = new System.Drawing.Size(359, 166);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblTitre);
            this.Controls.Add(this.pbClickOnceUpdate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WaitClickOnce";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mise à jour";
            this.UseWaitCursor = true;
            this.Load += new System.EventHandler(this.WaitClickOnce_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
