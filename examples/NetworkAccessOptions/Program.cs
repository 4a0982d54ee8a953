using System;
using System.Windows.Forms;
using Belrilor.ManagerConfigurationTool.NetworkAccess;
using Belrilor.Windows.Forms;

namespace NetworkAccessOptions
{
    /// <summary>
    /// The host's part of the tool's options dialog for the network access plug-in: its option
    /// pages and its CANopen download configuration control, on their configurations.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();

            TorrelioCanOpenNetworkDownloadConfiguration canOpenConfiguration = new TorrelioCanOpenNetworkDownloadConfiguration();
            TorrelioUsbNetworkDownloadConfiguration usbConfiguration = new TorrelioUsbNetworkDownloadConfiguration();
            IOptionConfigurationControl[] pages =
            {
                new TorrelioCanOpenNetworkDownloadOptionsControl(canOpenConfiguration),
                new TorrelioUsbNetworkDownloadOptionsControl(usbConfiguration)
            };
            // The project manager is the tool's; with no project open, none is handed in.
            TorrelioCanOpenNetworkDownloadConfigurationControl configurationControl = new TorrelioCanOpenNetworkDownloadConfigurationControl(null);
            // The configuration control shares canOpenConfiguration with the CANopen page, so both
            // edit the object that OK saves.
            configurationControl.SetConfiguration(canOpenConfiguration);

            Form dialog = new Form();
            dialog.Text = "Options";
            dialog.Width = 480;
            dialog.Height = 260;
            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            foreach (IOptionConfigurationControl page in pages)
            {
                AddTab(tabs, page.OptionsName, page.Gui);
            }
            AddTab(tabs, "CANopen download node", configurationControl.Gui);

            Button ok = new Button();
            ok.Text = "OK";
            ok.Dock = DockStyle.Bottom;
            ok.Click += delegate
            {
                // Every page is checked before any is saved. One invalid page leaves the dialog
                // open and nothing saved.
                foreach (IOptionConfigurationControl page in pages)
                {
                    if (!page.Valid)
                    {
                        return;
                    }
                }
                // Pages write their edited values into the configurations first, and the
                // configurations then persist them, so this order matters.
                foreach (IOptionConfigurationControl page in pages)
                {
                    page.Save();
                }
                canOpenConfiguration.Save();
                usbConfiguration.Save();
                dialog.DialogResult = DialogResult.OK;
            };
            dialog.Controls.Add(tabs);
            // Added after the tab control, so the button is docked first and Fill takes only the
            // space above it.
            dialog.Controls.Add(ok);
            dialog.AcceptButton = ok;
            // Pages load their values once the form loads, so they are shown on first display.
            dialog.Load += delegate
            {
                foreach (IOptionConfigurationControl page in pages)
                {
                    page.Load();
                }
            };

            Application.Run(dialog);
        }

        private static void AddTab(TabControl tabs, string text, Control content)
        {
            TabPage tab = new TabPage(text);
            // Filling the tab page lets the content resize with the dialog.
            content.Dock = DockStyle.Fill;
            tab.Controls.Add(content);
            tabs.TabPages.Add(tab);
        }
    }
}
