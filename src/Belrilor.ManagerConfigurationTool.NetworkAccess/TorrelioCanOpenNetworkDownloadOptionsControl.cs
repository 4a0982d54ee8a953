/*
 * Shows and edits the two timeout settings of a configuration object, as a page of an options
 * dialog. The constructor keeps the configuration for the life of the control. Load copies
 * DownloadTimeout and ExecutionTimeout into two text boxes, and Save reads each box's Value back
 * into the matching property. Category and OptionsName only supply resource text for placing the
 * page, and Valid never blocks closing.
 */
namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using Belrilor.NetworkAccess.Properties;
    using Belrilor.Windows.Forms;
    using C1.Win.C1SuperTooltip;

    /// <summary>
    /// User Interface for the network download timeout settings.
    /// </summary>
    public class TorrelioCanOpenNetworkDownloadOptionsControl : UserControl, IOptionConfigurationControl
    {
        /// <summary>
        /// Readonly, so the configuration can only be set in the constructor and no other member
        /// can swap it later.
        /// </summary>
        private readonly ITorrelioCanOpenNetworkDownloadConfiguration m_Configuration;
        /// <summary>
        /// Passed to the tooltip's constructor and disposed in Dispose, so components tied to it
        /// are released with the control.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel m_layoutPanel;
        private Label m_downloadTimeoutLabel;
        private NumeralSystemTextBox m_downloadTimeoutTextBox;
        private C1SuperTooltip m_superTooltip;
        private Label m_executionTimeoutLabel;
        private NumeralSystemTextBox m_executionTimeoutTextBox;

        #region construction

        /// <summary>
        /// Initializes a new instance of the TorrelioCanOpenNetworkDownloadOptionsControl.
        /// </summary>
        /// <param name="configuration"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TorrelioCanOpenNetworkDownloadOptionsControl(ITorrelioCanOpenNetworkDownloadConfiguration configuration)
        {
            // Builds the designer layout, including both timeout text boxes, before the instance
            // is handed out.
            InitializeComponent();

            // Checked after InitializeComponent, so a null argument throws only once the designer
            // controls exist; the instance is never handed back in that case.
            if (configuration == null)
                throw new System.ArgumentNullException("configuration");
            m_Configuration = configuration;
        }
        #endregion

        #region implementation of IOptionConfigurationControl

        /// <summary>
        /// Die Kategorie bzw. Hauptknoten des Plugins
        /// </summary>
        public string Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same resource string as OptionsName, so the plugin node and its option node show
                // identical text.
                return Resources.Term_CanOpenDownload;
            }
        }
        /// <summary>
        /// Den Subknoten unterhalb eines Plugins
        /// </summary>
        public string OptionsName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Resources.Term_CanOpenDownload;
            }
        }

        /// <summary>
        /// Beim Schliessen der GUI durch den Anwender zu prüfen, damit nur valid Konfigurationen uebernommen werden.
        /// </summary>
        public bool Valid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Always true, so closing the options dialog never rejects the entered timeouts
                // because of this control.
                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load()
        {
            // Load is the only place that fills the boxes; e.g. the default timeout 500 appears as
            // the text "500".
            m_downloadTimeoutTextBox.Text = m_Configuration.DownloadTimeout.ToString();
            m_executionTimeoutTextBox.Text = m_Configuration.ExecutionTimeout.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save()
        {
            // Save only assigns the two properties and never calls Save on the settings object, so
            // storing them is left to the caller. Nothing here rejects zero or negative values, or
            // checks one timeout against the other.
            m_Configuration.DownloadTimeout = (int)m_downloadTimeoutTextBox.Value;
            m_Configuration.ExecutionTimeout = (int)m_executionTimeoutTextBox.Value;
        }

        public Control Gui
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this;
            }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never assigned it, and the check lets
            // Dispose still reach the base call then.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.m_layoutPanel = new TableLayoutPanel();
            this.m_downloadTimeoutLabel = new Label();
            this.m_downloadTimeoutTextBox = new NumeralSystemTextBox();
            this.m_executionTimeoutLabel = new Label();
            this.m_executionTimeoutTextBox = new NumeralSystemTextBox();
            this.m_superTooltip = new C1SuperTooltip(this.components);
            this.m_layoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // m_layoutPanel
            //
            this.m_layoutPanel.ColumnCount = 2;
            this.m_layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.m_layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.m_layoutPanel.Controls.Add(this.m_downloadTimeoutLabel, 0, 0);
            this.m_layoutPanel.Controls.Add(this.m_downloadTimeoutTextBox, 1, 0);
            this.m_layoutPanel.Controls.Add(this.m_executionTimeoutLabel, 0, 1);
            this.m_layoutPanel.Controls.Add(this.m_executionTimeoutTextBox, 1, 1);
            this.m_layoutPanel.Dock = DockStyle.Fill;
            this.m_layoutPanel.Name = "m_layoutPanel";
            this.m_layoutPanel.RowCount = 3;
            this.m_layoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.m_layoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.m_layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.m_layoutPanel.TabIndex = 0;
            //
            // m_downloadTimeoutLabel
            //
            this.m_downloadTimeoutLabel.Anchor = AnchorStyles.Left;
            this.m_downloadTimeoutLabel.AutoSize = true;
            this.m_downloadTimeoutLabel.Name = "m_downloadTimeoutLabel";
            this.m_downloadTimeoutLabel.TabIndex = 0;
            this.m_downloadTimeoutLabel.Text = "Download timeout [ms]:";
            //
            // m_downloadTimeoutTextBox
            //
            this.m_downloadTimeoutTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.m_downloadTimeoutTextBox.Name = "m_downloadTimeoutTextBox";
            this.m_downloadTimeoutTextBox.TabIndex = 1;
            //
            // m_executionTimeoutLabel
            //
            this.m_executionTimeoutLabel.Anchor = AnchorStyles.Left;
            this.m_executionTimeoutLabel.AutoSize = true;
            this.m_executionTimeoutLabel.Name = "m_executionTimeoutLabel";
            this.m_executionTimeoutLabel.TabIndex = 2;
            this.m_executionTimeoutLabel.Text = "Execution timeout [ms]:";
            //
            // m_executionTimeoutTextBox
            //
            this.m_executionTimeoutTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.m_executionTimeoutTextBox.Name = "m_executionTimeoutTextBox";
            this.m_executionTimeoutTextBox.TabIndex = 3;
            //
            // TorrelioCanOpenNetworkDownloadOptionsControl
            //
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_layoutPanel);
            this.Name = "TorrelioCanOpenNetworkDownloadOptionsControl";
            this.Size = new System.Drawing.Size(350, 150);
            this.m_layoutPanel.ResumeLayout(false);
            this.m_layoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
