using System.Configuration;

namespace IM27xxAppli.Properties {
    internal sealed partial class Settings {
        /// <summary>
        /// Under Mono, saving writes an empty value for every setting left unchanged since the
        /// start, so the saved defaults would be lost; each is set to its own value before saving.
        /// </summary>
        public Settings() {
            SettingsSaving += (sender, e) => { foreach (SettingsProperty p in Properties) { this[p.Name] = this[p.Name]; } };
        }
    }
}
