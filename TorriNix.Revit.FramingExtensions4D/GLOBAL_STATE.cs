using Autodesk.Revit.DB.Structure;
using TorriNix.Revit.FramingExtensions4D.Classes.Utils;

namespace TorriNix.Revit.FramingExtensions4D
{
    /// <summary>
    /// The state of the running framing tool: the host it frames and the material it works in.
    /// </summary>
    public static class GLOBAL_STATE
    {
        public enum FRAME_HOST_TOOL_TYPE
        {
            WALL,
            FLOOR,
            ROOF
        }

        public static FRAME_HOST_TOOL_TYPE FRAME_HOST_TYPE = FRAME_HOST_TOOL_TYPE.WALL;

        public static StructuralMaterialType TOOL_MATERIAL = StructuralMaterialType.Wood;

        public static bool IsSteelTool() => TOOL_MATERIAL == StructuralMaterialType.Steel;

        public static bool IsConcreteTool() => TOOL_MATERIAL == StructuralMaterialType.Concrete;

        public static bool IsRoof() => FRAME_HOST_TYPE == FRAME_HOST_TOOL_TYPE.ROOF;

        /// <summary>
        /// The localized name of the host: wall, floor or roof.
        /// </summary>
        public static string GetFrameHostString()
        {
            switch (FRAME_HOST_TYPE)
            {
                case FRAME_HOST_TOOL_TYPE.FLOOR:
                    return FramingLocalizationUtils.GetString("globalCaptionFloor", "Floor");
                case FRAME_HOST_TOOL_TYPE.ROOF:
                    return FramingLocalizationUtils.GetString("globalCaptionRoof", "Roof");
                default:
                    return FramingLocalizationUtils.GetString("globalCaptionWall", "Wall");
            }
        }
    }

    /// <summary>
    /// Settings of the framing tool that hold for the whole session.
    /// </summary>
    public static class GLOBAL_SETTINGS
    {
        /// <summary>
        /// Shows every node of the settings trees, whatever the tool and host.
        /// </summary>
        public static bool OPEN_ALL_TREE = false;
    }
}
