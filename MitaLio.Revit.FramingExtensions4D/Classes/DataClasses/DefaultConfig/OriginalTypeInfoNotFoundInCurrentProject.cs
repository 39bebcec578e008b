/*
 * Keeps a copy of a type's family name, type name, UID, width and depth, taken from a
 * CommonTypeInfoBase, a SerializedType or plain values. It can then be matched against either of
 * those two source kinds by name, family and UID.
 */
using MitaLio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;


namespace MitaLio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
public class OriginalTypeInfoNotFoundInCurrentProject
{
	public string TypeName { get; set; }
	/// <summary>
	/// TypeFamilyName has no setter, so only the constructors can assign it.
	/// </summary>
	public string TypeFamilyName { get; }
	public string TypeUID { get; set; }
	public double Width { get; set; }
	public double Depth { get; set; }

	public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo)
	{
		TypeName = commonTypeInfo.TypeName;
		TypeFamilyName = commonTypeInfo.TypeFamilyName;
		TypeUID = commonTypeInfo.TypeUID;
		Width = commonTypeInfo.Width;
		Depth = commonTypeInfo.Depth;
	}

	public OriginalTypeInfoNotFoundInCurrentProject(SerializedType commonTypeInfo)
	{
		TypeName = commonTypeInfo.TypeName;
		TypeFamilyName = commonTypeInfo.TypeFamilyName;
		TypeUID = commonTypeInfo.TypeUID;
		Width = commonTypeInfo.Width;
		Depth = commonTypeInfo.Depth;
	}

	public OriginalTypeInfoNotFoundInCurrentProject(string typeFamilyName, string typeName, string typeUid, double width, double depth)
	{
		this.TypeFamilyName = typeFamilyName;
		TypeName = typeName;
		TypeUID = typeUid;
		Width = width;
		Depth = depth;
	}

	/// <summary>
	/// Width and Depth are ignored when matching. A null argument gives false instead of throwing.
	/// The string == checks are ordinal and case-sensitive.
	/// </summary>
	public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo)
	{
		return commonTypeInfo != null &&
			commonTypeInfo.TypeName == TypeName &&
			commonTypeInfo.TypeFamilyName == TypeFamilyName &&
			commonTypeInfo.TypeUID == TypeUID;
	}

	/// <summary>
	/// Applies the same matching rule as the overload above, to serialized types.
	/// </summary>
	public bool IsEqaulTo(SerializedType commonTypeInfo)
	{
		return commonTypeInfo is not null &&
			commonTypeInfo.TypeName == TypeName &&
			commonTypeInfo.TypeFamilyName == TypeFamilyName &&
			commonTypeInfo.TypeUID == TypeUID;
	}
}
