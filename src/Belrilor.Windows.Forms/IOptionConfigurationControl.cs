namespace Belrilor.Windows.Forms {
    
    
    /// <summary>
    /// Contract for a plugin or addin that provides additional options that are editable via the
    /// "Options" dialog provided by the base application.
    /// </summary>
    public interface IOptionConfigurationControl {
        
        /// <summary>
        /// Gets the category of the options. The category is shown in an explorer-like tree in the
        /// middle of the dialog box and provides a way to categorie the options in small thematic
        /// subsets.
        /// </summary>
        string Category {
            // Options pages sharing the same category string are grouped under one node in the
            // dialog's tree, so the text should stay stable across runs.
            get;
        }
        
        /// <summary>
        /// Gets the options name. This is name that is shown to the end-user in the options dialog.
        /// </summary>
        string OptionsName {
            get;
        }
        
        /// <summary>
        /// Called by the host system to load settings from the options system into the UI control.
        /// </summary>
        void Load();
        
        /// <summary>
        /// Called by host system to save changes from the UI control into the options system.
        /// </summary>
        void Save();
        
        /// <summary>
        /// Gets a value indicating whether the content in the UI control is valid.
        /// </summary>
        bool Valid {
            // The host can check this before calling Save, so it should reflect the control's
            // current input without side effects.
            get;
        }
        
        /// <summary>
        /// Gets the UI object that displays the options.
        /// </summary>
        System.Windows.Forms.Control Gui {
            // The host places this control inside its dialog, so it should be usable by the time
            // Load is called.
            get;
        }
    }
}
