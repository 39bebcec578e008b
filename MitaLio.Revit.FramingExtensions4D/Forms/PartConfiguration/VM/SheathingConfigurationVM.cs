namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
	/// <summary>
	/// The sheathing settings, handed to the sheathing tabs' RefreshTabImages.
	/// </summary>
	public class SheathingConfigurationVM
	{
	}
}
