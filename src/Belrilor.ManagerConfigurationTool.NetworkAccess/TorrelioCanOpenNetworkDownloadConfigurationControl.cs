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
        private readonly Belrilor.ManagerConfigurationTool.Project.IProjectManager m_projectManager;
        /// <summary>
        /// Not readonly, unlike m_projectManager, so the configuration this control works on can be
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
            m_projectManager = projectManager;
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
                return this;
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
            m_configurationData = (ITorrelioCanOpenNetworkDownloadConfiguration)configuration;
            InitializeMembers();
        }
        #endregion

        /// <summary>
        /// Zeigt die Knotennummer der Konfiguration an.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeMembers()
        {
            // Node IDs outside the offered range, such as the default 0, select nothing.
            m_nodeIdComboBox.SelectedItem = m_configurationData.NodeID;
        }

        #region Clear()
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            // The configuration is dropped first, so emptying the box writes nothing back.
            m_configurationData = null;
            m_nodeIdComboBox.SelectedIndex = -1;
        }
        #endregion

        /// <summary>
        /// Schreibt die gewählte Knotennummer in die Konfiguration.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNodeIdChanged(object sender, EventArgs e)
        {
            if ((m_configurationData != null) && (m_nodeIdComboBox.SelectedItem != null))
            {
                m_configurationData.NodeID = (byte)m_nodeIdComboBox.SelectedItem;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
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
            this.m_optionIcons = new ImageList(this.components);
            this.m_layoutPanel = new TableLayoutPanel();
            this.m_nodeIdLabel = new Label();
            this.m_nodeIdComboBox = new ComboBox();
            this.m_superTooltip = new C1SuperTooltip(this.components);
            this.m_layoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // m_layoutPanel
            //
            this.m_layoutPanel.ColumnCount = 2;
            this.m_layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.m_layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.m_layoutPanel.Controls.Add(this.m_nodeIdLabel, 0, 0);
            this.m_layoutPanel.Controls.Add(this.m_nodeIdComboBox, 1, 0);
            this.m_layoutPanel.Dock = DockStyle.Fill;
            this.m_layoutPanel.Name = "m_layoutPanel";
            this.m_layoutPanel.RowCount = 2;
            this.m_layoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.m_layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.m_layoutPanel.TabIndex = 0;
            //
            // m_nodeIdLabel
            //
            this.m_nodeIdLabel.Anchor = AnchorStyles.Left;
            this.m_nodeIdLabel.AutoSize = true;
            this.m_nodeIdLabel.Name = "m_nodeIdLabel";
            this.m_nodeIdLabel.TabIndex = 0;
            this.m_nodeIdLabel.Text = "Node ID:";
            //
            // m_nodeIdComboBox
            //
            this.m_nodeIdComboBox.Anchor = AnchorStyles.Left;
            this.m_nodeIdComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            for (byte nodeId = 1; nodeId <= RESERVED_NODE_NUMBERS; nodeId++)
                this.m_nodeIdComboBox.Items.Add(nodeId);
            this.m_nodeIdComboBox.Name = "m_nodeIdComboBox";
            this.m_nodeIdComboBox.TabIndex = 1;
            this.m_nodeIdComboBox.SelectedIndexChanged += new EventHandler(this.OnNodeIdChanged);
            //
            // TorrelioCanOpenNetworkDownloadConfigurationControl
            //
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_layoutPanel);
            this.Name = "TorrelioCanOpenNetworkDownloadConfigurationControl";
            this.Size = new System.Drawing.Size(350, 60);
            this.m_layoutPanel.ResumeLayout(false);
            this.m_layoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
