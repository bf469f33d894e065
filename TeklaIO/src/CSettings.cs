namespace TeklaIOPlugin
{
	/// <summary>
	/// Settings of the import/export link, shown and edited by TeklaIO.SettingsDialog.
	/// </summary>
	public class CSettings
	{
		public bool DisplayTextOutput;

		public bool UseActualsAsStartNumber;

		public bool TryToSetMainParts;

		public bool IncludeProfile;

		public bool IncludePlate;

		public bool IncludeSolid;

		public bool IncludeBolt;

		public bool IncludeWeld;

		public bool IncludeGrid;

		public bool IncludeRebar;

		public bool CleanGridsFirst;

		public bool UseColorAsClass;

		public bool EnableChangeManagement;

		public bool EnableDummyRebarParent;

		public bool AutomaticChoose;

		// An empty string means no stored version.
		public string ChoosenVersion = "";
	}
}
