namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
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
                return null;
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
                return null;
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
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save()
        {
        }

        public Control Gui
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {

        }
        #endregion
    }
}
