namespace DolphinTextEditorMenu.Properties {
    
    /// <summary>
    /// Handles the events of the settings class
    /// </summary>
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        /// <summary>
        /// Sets every setting to its own value before a save, so that each is written with its
        /// value: Mono's settings provider writes a setting that still has its default as empty
        /// </summary>
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
        }
    }
}
