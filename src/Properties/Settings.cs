using System.ComponentModel;
using System.Configuration;

namespace ContestCw.Properties
{
	internal sealed partial class Settings
	{
		public Settings()
		{
			this.SettingsSaving += this.SettingsSavingEventHandler;
		}

		private void SettingsSavingEventHandler(object sender, CancelEventArgs e)
		{
			// Mono's Save writes a value that still holds its default as empty, and the next
			// run reads "" for format_T, format_N and TXT1..TXT8. Setting each value to itself
			// makes Save write the real value.
			foreach (SettingsPropertyValue m_value in this.PropertyValues)
			{
				m_value.PropertyValue = m_value.PropertyValue;
			}
		}
	}
}
