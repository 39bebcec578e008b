namespace MitaLio.Revit.FramingExtensions4D.Classes.DataClasses
{
	/// <summary>
	/// The host a frame is built in. The names are also folder names of the tree's images.
	/// </summary>
	public enum FrameHostType
	{
		WallFrame,
		FloorFrame,
		RoofFrame
	}
}
