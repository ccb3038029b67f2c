using System.Collections.Specialized;
using System.Configuration;

namespace JalteZo.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono's settings provider does not see changes made inside a collection setting, such as
        /// the label lists that formMain_FormClosing refills in place, so each collection is handed
        /// back to its setting before the save.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsPropertyValue value in PropertyValues)
            {
                if (value.PropertyValue is StringCollection) value.PropertyValue = value.PropertyValue;
            }
            base.Save();
        }
    }
}
