using Autodesk.Revit.DB.Structure;

namespace MitaLio.Revit.FramingExtensions4D
{
	/// <summary>
	/// The state of the running framing tool: the host being framed and the tool's material, both
	/// set when the tool starts.
	/// </summary>
	public static class GLOBAL_STATE
	{
		public enum FRAME_HOST_TYPES
		{
			WALL,
			FLOOR,
			ROOF
		}

		public static FRAME_HOST_TYPES FRAME_HOST_TYPE = FRAME_HOST_TYPES.WALL;

		public static StructuralMaterialType TOOL_MATERIAL_TYPE = StructuralMaterialType.Wood;

		public static bool IsRoof() => FRAME_HOST_TYPE == FRAME_HOST_TYPES.ROOF;

		public static bool IsSteelTool() => TOOL_MATERIAL_TYPE == StructuralMaterialType.Steel;

		public static bool IsConcreteTool() => TOOL_MATERIAL_TYPE == StructuralMaterialType.Concrete;

		/// <summary>
		/// The host's name as captions show it: Wall, Floor or Roof.
		/// </summary>
		public static string GetFrameHostString()
		{
			switch (FRAME_HOST_TYPE)
			{
				case FRAME_HOST_TYPES.FLOOR:
					return "Floor";
				case FRAME_HOST_TYPES.ROOF:
					return "Roof";
				default:
					return "Wall";
			}
		}
	}

	public static class GLOBAL_SETTINGS
	{
		/// <summary>
		/// Shows every node of the settings tree, whatever the preset hides.
		/// </summary>
		public static bool OPEN_ALL_TREE = false;
	}
}
