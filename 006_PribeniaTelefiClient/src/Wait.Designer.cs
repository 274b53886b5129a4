namespace Pribenia.Telefi.Client
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;

    /// <summary>
    /// Splash screen during the "setting up" phase
    /// </summary>
    public class Wait : Form
    {
        private IContainer components;

        private Label lblChargement;
        private Timer tmrClignote;
        private Label lblVersion;
        private Label lblTitre;
        private Label lblAction;
        private Timer tmrAction;
        private static string actionEnCours = "";
        private static bool changement = false;

        public Wait()
        {
            MustBeClosed = false;
            InitializeComponent();
        }

        /// <summary>
        /// Indicates whether the splash screen must be closed.
        /// </summary>
        public static bool MustBeClosed { get; set; }

        public static string ActionEnCours
        {
            set
            {
                actionEnCours = value;
                changement = true;
            }
        }
        private void tmrClignote_Tick(object sender, EventArgs e)
        {
            lblChargement.Visible = !lblChargement.Visible;
            if (MustBeClosed)
            {
                tmrClignote.Stop();
                Close();

            }

        }

        private void Wait_Load(object sender, EventArgs e)
        {
            lblTitre.Text = Properties.Settings.Default.ApplicationName;
            lblVersion.Text = AppDomain.CurrentDomain.GetApplicationVersion().ToSafeString("<unknown>");
        }

        private void tmrAction_Tick(object sender, EventArgs e)
        {
            if (changement)
            {
                changement = false;
                lblAction.Text = actionEnCours;
                lblAction.Refresh();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Wait));
            lblChargement = new Label();
            tmrClignote = new Timer(components);
            lblVersion = new Label();
            lblTitre = new Label();
            lblAction = new Label();
            tmrAction = new Timer(components);
            SuspendLayout();
            // 
            // lblChargement
            // 
            lblChargement.BackColor = Color.Transparent;
            lblChargement.ForeColor = Color.White;
            lblChargement.Location = new Point(21, 119);
            lblChargement.Name = "lblChargement";
            lblChargement.Size = new Size(158, 22);
            lblChargement.TabIndex = 0;
            lblChargement.Text = @"Chargement en cours...";
            lblChargement.TextAlign = ContentAlignment.MiddleLeft;
            lblChargement.UseWaitCursor = true;
            lblChargement.Visible = false;
            // 
            // tmrClignote
            // 
            tmrClignote.Enabled = true;
            tmrClignote.Interval = 500;
            tmrClignote.Tick += new EventHandler(tmrClignote_Tick);
            // 
            // lblVersion
            // 
            lblVersion.BackColor = Color.Transparent;
            lblVersion.Font = new Font(@"Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (((Byte)(0))));
            lblVersion.ForeColor = Color.DimGray;
            lblVersion.Location = new Point(31, 6);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(316, 23);
            lblVersion.TabIndex = 1;
            lblVersion.Text = @"Version";
            lblVersion.TextAlign = ContentAlignment.MiddleRight;
            lblVersion.UseWaitCursor = true;
            // 
            // lblTitre
            // 
            lblTitre.BackColor = Color.Transparent;
            lblTitre.Font = new Font(@"Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (((Byte)(0))));
            lblTitre.ForeColor = Color.DimGray;
            lblTitre.Location = new Point(12, 45);
            lblTitre.Name = "lblTitre";
            lblTitre.Size = new Size(127, 23);
            lblTitre.TabIndex = 1;
            lblTitre.Text = @"Titre";
            lblTitre.TextAlign = ContentAlignment.MiddleCenter;
            lblTitre.UseWaitCursor = true;
            // 
            // lblAction
            // 
            lblAction.BackColor = Color.Transparent;
            lblAction.ForeColor = Color.DimGray;
            lblAction.Location = new Point(21, 141);
            lblAction.Name = "lblAction";
            lblAction.Size = new Size(283, 22);
            lblAction.TabIndex = 2;
            lblAction.TextAlign = ContentAlignment.MiddleLeft;
            lblAction.UseWaitCursor = true;
            // 
            // tmrAction
            // 
            tmrAction.Enabled = true;
            tmrAction.Interval = 50;
            tmrAction.Tick += new EventHandler(tmrAction_Tick);
            // 
            // Wait
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.WhiteSmoke;
            BackgroundImage = Properties.Resources.Telefi3Splash;
            ClientSize = new Size(359, 166);
            Controls.Add(lblChargement);
            Controls.Add(lblAction);
            Controls.Add(lblVersion);
            Controls.Add(lblTitre);
            FormBorderStyle = FormBorderStyle.None;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Name = "Wait";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = @"Téléfi3";
            TopMost = true;
            UseWaitCursor = true;
            this.Load += new System.EventHandler(this.Wait_Load);
            ResumeLayout(false);
        }

        #region Logging configuration (used just in case of failure during application resources loading)

        private readonly global::Common.Logging.ILog Logger =
            global::Common.Logging.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion
    }
}
