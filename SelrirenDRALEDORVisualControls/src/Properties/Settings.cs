namespace Selriren.DRALEDOR.VisualControls.Properties {
    
    internal sealed partial class Settings {
        
        // Mono's Save writes every setting not set in this run as empty, so XPortIP (the power
        // switch address) came back blank on the next start. Setting each to its own value keeps it.
        public Settings() {
            this.SettingsSaving += (sender, e) => {
                foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                    this[property.Name] = this[property.Name];
                }
            };
        }
    }
}
