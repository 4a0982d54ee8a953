using System;
using System.Drawing;
using System.Windows.Forms;
using Belrilor.NetworkAccess.Properties;
using Belrilor.Windows.Forms;

namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
   /// <summary>
   /// Represents a dialog control hosting the particular TORRELIO Usb network download options.
   /// </summary>
   public class TorrelioUsbNetworkDownloadOptionsControl : UserControl, IOptionConfigurationControl
   {
      #region member fields

      private readonly ITorrelioUsbNetworkDownloadConfiguration _configuration;

      private System.ComponentModel.IContainer components;
      private TableLayoutPanel _TableLayoutPanel;
      private Label _DownloadTimeoutLabel;
      private Label _SwitchModeTimeoutLabel;
      private NumeralSystemTextBox _DownloadTimeout;
      private NumeralSystemTextBox _SwitchModeTimeout;
      private C1.Win.C1SuperTooltip.C1SuperTooltip _SuperTooltip;

      #endregion member fields


      #region ctor

      /// <summary>
      /// Initializes a new instance of the <see cref="TorrelioUsbNetworkDownloadOptionsControl"/> class.
      /// </summary>
      /// <param name="configuration">The underlying Usb network download configuration instance.</param>
      /// <exception cref="ArgumentNullException">configuration is null.</exception>
      public TorrelioUsbNetworkDownloadOptionsControl(ITorrelioUsbNetworkDownloadConfiguration configuration)
      {
         InitializeComponent();

         // The check comes after InitializeComponent, so child controls are already created when a
         // null configuration throws.
         if (configuration == null)
            throw new ArgumentNullException("configuration");
         _configuration = configuration;
      }

      #endregion ctor


      #region IOptionConfigurationControl Members

      /// <summary>
      /// Gets the name of the category to be used at the property grid GUI.
      /// </summary>
      /// <value>The name of the category.</value>
      public string Category
      {
         get { return Resources.Term_UsbDownload; }
      }

      /// <summary>
      /// Gets the name of the options to be used at the property grid GUI.
      /// </summary>
      /// <value>The name of the options.</value>
      public string OptionsName
      {
         get { return Resources.Term_UsbDownload; }
      }

      /// <summary>
      /// Gets a value indicating whether the input data is valid, otherwise false.
      /// </summary>
      /// <value><c>true</c> if all input data are properly configuered, otherwise <c>false</c>.</value>
      public bool Valid
      {
         // Always true, so the host never blocks saving on this page, and Save is the only place
         // the entered numbers are converted.
         get { return true; }
      }

      /// <summary>
      /// Loads the network access configuration settings.
      /// </summary>
      public void Load()
      {
         // Both boxes are filled from the configuration each time Load runs, which overwrites any
         // edits the user has not saved.
         _DownloadTimeout.Text = _configuration.DownloadTimeout.ToString();
         _SwitchModeTimeout.Text = _configuration.SwitchModeTimeout.ToString();
      }

      /// <summary>
      /// Saves the network access configuration settings changed by the user.
      /// </summary>
      /// <remarks>The save operation must ensure that only settings will be updated, hold by the underlying value providers.</remarks>
      public void Save()
      {
         // Value is cast to int, so the text box value must fit in int; the setters only change
         // memory, and nothing here persists the settings store.
         _configuration.DownloadTimeout = (int)_DownloadTimeout.Value;
         _configuration.SwitchModeTimeout = (int)_SwitchModeTimeout.Value;
      }

      /// <summary>
      /// Gets the GUI control.
      /// </summary>
      /// <value>The GUI control.</value>
      public Control Gui
      {
         get { return this; }
      }

      #endregion IOptionConfigurationControl Members


      #region component layout

      /// <summary>
      /// Releases the used resources.
      /// </summary>
      /// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
      protected override void Dispose(bool disposing)
      {
         // The container owns the tooltip component created with it, so disposing the container
         // releases the tooltip as well.
         if (disposing && (components != null))
            components.Dispose();
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this._TableLayoutPanel = new TableLayoutPanel();
         this._DownloadTimeoutLabel = new Label();
         this._SwitchModeTimeoutLabel = new Label();
         this._DownloadTimeout = new NumeralSystemTextBox();
         this._SwitchModeTimeout = new NumeralSystemTextBox();
         this._SuperTooltip = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
         this._TableLayoutPanel.SuspendLayout();
         this.SuspendLayout();
         //
         // _TableLayoutPanel
         //
         this._TableLayoutPanel.ColumnCount = 2;
         this._TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
         this._TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
         this._TableLayoutPanel.Controls.Add(this._DownloadTimeoutLabel, 0, 0);
         this._TableLayoutPanel.Controls.Add(this._DownloadTimeout, 1, 0);
         this._TableLayoutPanel.Controls.Add(this._SwitchModeTimeoutLabel, 0, 1);
         this._TableLayoutPanel.Controls.Add(this._SwitchModeTimeout, 1, 1);
         this._TableLayoutPanel.Dock = DockStyle.Fill;
         this._TableLayoutPanel.Location = new Point(0, 0);
         this._TableLayoutPanel.Name = "_TableLayoutPanel";
         this._TableLayoutPanel.RowCount = 3;
         this._TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
         this._TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
         this._TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
         this._TableLayoutPanel.Size = new Size(350, 150);
         this._TableLayoutPanel.TabIndex = 0;
         //
         // _DownloadTimeoutLabel
         //
         this._DownloadTimeoutLabel.Anchor = AnchorStyles.Left;
         this._DownloadTimeoutLabel.AutoSize = true;
         this._DownloadTimeoutLabel.Name = "_DownloadTimeoutLabel";
         this._DownloadTimeoutLabel.TabIndex = 0;
         this._DownloadTimeoutLabel.Text = "Download timeout [ms]:";
         //
         // _DownloadTimeout
         //
         this._DownloadTimeout.Anchor = AnchorStyles.Left | AnchorStyles.Right;
         this._DownloadTimeout.Name = "_DownloadTimeout";
         this._DownloadTimeout.TabIndex = 1;
         //
         // _SwitchModeTimeoutLabel
         //
         this._SwitchModeTimeoutLabel.Anchor = AnchorStyles.Left;
         this._SwitchModeTimeoutLabel.AutoSize = true;
         this._SwitchModeTimeoutLabel.Name = "_SwitchModeTimeoutLabel";
         this._SwitchModeTimeoutLabel.TabIndex = 2;
         this._SwitchModeTimeoutLabel.Text = "Switch mode timeout [ms]:";
         //
         // _SwitchModeTimeout
         //
         this._SwitchModeTimeout.Anchor = AnchorStyles.Left | AnchorStyles.Right;
         this._SwitchModeTimeout.Name = "_SwitchModeTimeout";
         this._SwitchModeTimeout.TabIndex = 3;
         //
         // TorrelioUsbNetworkDownloadOptionsControl
         //
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add(this._TableLayoutPanel);
         this.Name = "TorrelioUsbNetworkDownloadOptionsControl";
         this.Size = new Size(350, 150);
         this._TableLayoutPanel.ResumeLayout(false);
         this._TableLayoutPanel.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion component layout
   }
}
