namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using Belrilor.ManagerConfigurationTool.Project;
    using C1.Win.C1SuperTooltip;

    /// <summary>
    /// Steuerelement für die Netzwerkkonfiguration.
    /// </summary>
    public class TorrelioCanOpenNetworkDownloadConfigurationControl : UserControl, INetworkDownloadConfigurationControl
    {
        private const byte RESERVED_NODE_NUMBERS = 127;
        /// <summary>
        /// Readonly, so the project manager can only be set in the constructor and stays the same
        /// for the life of the control.
        /// </summary>
        private readonly Belrilor.ManagerConfigurationTool.Project.IProjectManager m_configProvider;
        /// <summary>
        /// Not readonly, unlike m_configProvider, so the configuration this control works on can be
        /// replaced after construction.
        /// </summary>
        private ITorrelioCanOpenNetworkDownloadConfiguration m_configurationData;
        private bool m_valid;
        private IContainer components;
        private ImageList m_optionIcons;
        private TableLayoutPanel m_layoutPanel;
        private Label m_nodeIdLabel;
        private ComboBox m_nodeIdComboBox;
        private C1SuperTooltip m_superTooltip;
        #region construction
        /// <summary>
        /// Initialisiert eine neue Instanz der Netzwerk-Download-Konfigurations-Benutzeroberflächen-Klasse.
        /// </summary>
        /// <param name="projectManager">eine Instanz des Projketmanagers.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TorrelioCanOpenNetworkDownloadConfigurationControl(IProjectManager projectManager)
        {
            // Creates the designer controls before any member is assigned, so later steps can rely
            // on them existing.
            InitializeComponent();
            m_configProvider = projectManager;
       }

        #endregion

        #region implementation of INetworkDownloadConfigurationControl

        /// <summary>
        /// Die Oberklasse der GUI
        /// </summary>
        public Control Gui
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Ermittelt, ob das Steuerelement diese Konfigurationsart anzeigen kann.
        /// </summary>
        /// <param name="configuration">Die zu prüfende Konfiguration.</param>
        /// <returns>True, wenn das Steuerelement diese Konfigurationsart anzeigen kann.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CanConfigure(INetworkDownloadConfiguration configuration)
        {
            // Returns true without inspecting the argument, so any configuration, null included,
            // is accepted by this control.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetConfiguration(INetworkDownloadConfiguration configuration)
        {
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeMembers()
        {

        }

        #region Clear()
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNodeIdChanged(object sender, EventArgs e)
        {
        }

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
