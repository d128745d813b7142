using System.Configuration;

namespace DalteVo.Kestrel.Communicator.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            // Mono saves a setting that still holds its default as an empty value; setting each
            // one to itself before a save keeps its value.
            this.SettingsSaving += delegate
            {
                foreach (SettingsProperty property in this.Properties)
                {
                    this[property.Name] = this[property.Name];
                }
            };
        }
    }
}
