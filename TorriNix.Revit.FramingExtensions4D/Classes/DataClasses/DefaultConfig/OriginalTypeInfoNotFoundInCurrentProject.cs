/*
 * Records a type's name, family name, UID, width and depth, copied from a CommonTypeInfoBase, a
 * SerializedType or separate values. Equality checks compare identity only, so the stored
 * dimensions serve as carried data rather than as match keys.
 */
using TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

namespace TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
  public class OriginalTypeInfoNotFoundInCurrentProject
  {
    public string TypeName { get; set; }
    /// <summary>
    /// Get-only, so the family name is fixed once a constructor sets it, while the other properties
    /// stay writable.
    /// </summary>
    public string TypeFamilyName { get; }
    public string TypeUID { get; set; }
    public double Width { get; set; }
    public double Depth { get; set; }

    public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo)
    {
      this.TypeName = commonTypeInfo.TypeName;
      this.TypeFamilyName = commonTypeInfo.TypeFamilyName;
      this.TypeUID = commonTypeInfo.TypeUID;
      this.Width = commonTypeInfo.Width;
      this.Depth = commonTypeInfo.Depth;
    }

    public OriginalTypeInfoNotFoundInCurrentProject(SerializedType commonTypeInfo)
    {
      this.TypeName = commonTypeInfo.TypeName;
      this.TypeFamilyName = commonTypeInfo.TypeFamilyName;
      this.TypeUID = commonTypeInfo.TypeUID;
      this.Width = commonTypeInfo.Width;
      this.Depth = commonTypeInfo.Depth;
    }

    /// <summary>
    /// Family name comes before type name here, the reverse of the property order.
    /// </summary>
    public OriginalTypeInfoNotFoundInCurrentProject(string typeFamilyName, string typeName, string typeUid, double width, double depth)
    {
      this.TypeFamilyName = typeFamilyName;
      this.TypeName = typeName;
      this.TypeUID = typeUid;
      this.Width = width;
      this.Depth = depth;
    }

    /// <summary>
    /// Null gives false; otherwise name, family name and UID must match by case-sensitive ordinal
    /// comparison, and differing Width or Depth still count as equal.
    /// </summary>
    public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo)
    {
      return commonTypeInfo != null && commonTypeInfo.TypeName == this.TypeName && commonTypeInfo.TypeFamilyName == this.TypeFamilyName && commonTypeInfo.TypeUID == this.TypeUID;
    }

    /// <summary>
    /// Uses the same identity rule as the CommonTypeInfoBase overload.
    /// </summary>
    public bool IsEqaulTo(SerializedType commonTypeInfo)
    {
      return commonTypeInfo != null && commonTypeInfo.TypeName == this.TypeName && commonTypeInfo.TypeFamilyName == this.TypeFamilyName && commonTypeInfo.TypeUID == this.TypeUID;
    }
  }
}
