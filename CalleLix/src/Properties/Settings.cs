using System.Configuration;

namespace CalleLix.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono's settings provider writes an untouched setting as an empty value, so every
        /// setting is assigned its own value before saving.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }
    }
}
