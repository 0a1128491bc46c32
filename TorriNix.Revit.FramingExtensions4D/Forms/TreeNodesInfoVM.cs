/*
 * Builds the captions, icon pack URIs, preview-image keys and visibility flags for the nodes of a
 * framing settings tree, then writes them onto the live tree tabs. A TreeNodesInfoVM owns twenty
 * TreeNodeInfoVM descriptors that start with wall defaults from the field initializers. Static
 * factories overwrite those defaults for floor, roof, log, nailer, siding, vertical siding and
 * batten setups, and several factories build on each other: log, then siding, then vertical siding
 * or batten. SetTo either makes another instance share these descriptors or copies name, icon and
 * visibility onto tab nodes matched by TAG, and SetTabNames renames the rule-parameter tabs inside
 * those nodes. Visibility and some captions read GLOBAL_STATE and GLOBAL_SETTINGS when they run,
 * so results depend on the active tool and the OPEN_ALL_TREE flag at that moment.
 */
using TorriNix.Revit.FramingExtensions4D.Classes.Utils;
using TorriNix.Revit.FramingExtensions4D.Classes.DataClasses;
using TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using TorriNix.Revit.FramingExtensions4D.Classes.Mark;
using TorriNix.Revit.FramingExtensions4D.Forms.RP;
using TorriNix.Wpf.Extensions.ObservableCollections;
using System.Linq;
using Autodesk.Revit.DB.Structure;

namespace TorriNix.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Each instance gets its own twenty descriptor objects from the field initializers. After
    /// SetTo(TreeNodesInfoVM) runs, two instances hold references to the same objects, so a change
    /// made through one is seen through the other. Nothing here raises change notifications when a
    /// whole node is replaced.
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Configuration kind. The factories set it, and GetPreviewImage and SetTabNames read it to
        /// pick preview prefixes and tab names. An instance built only through a constructor for a
        /// wall host keeps default(ConfigurationType).
        /// </summary>
        ConfigurationType ct;
        /// <summary>
        /// Host kind. GetPreviewImage reads it only for the Wood configuration, where it picks the
        /// Roof or Floor prefix. The host constructor and the factories assign it.
        /// </summary>
        public FrameHostType Ft
        {
            get => this._ft;
            set => this._ft = value;
        }

        public ConfigurationType Ct
        {
            get => ct;
            set => ct = value;
        }

        #region fields
        /// <summary>
        /// FloorFrame is what an instance from the parameterless constructor reports until a
        /// factory, the host constructor or SetTo assigns Ft.
        /// </summary>
        FrameHostType _ft = FrameHostType.FloorFrame;
        /// <summary>
        /// Each descriptor takes a caption, a pack URI for an image compiled into the
        /// TorriNix.Revit.FramingExtensions4D assembly, and two further strings. Captions are
        /// resolved through FramingLocalizationUtils when the instance is built, so they follow the
        /// language active at that moment.
        /// </summary>
        TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings"), "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings", "WallFrame");
        /// <summary>
        /// The literal caption is only a placeholder, because the parameterless constructor body
        /// runs for every construction and always replaces this display name.
        /// </summary>
        TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming", "OpeningFrame");
        TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming"), "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", "WindowFraming", "WindowFraming");
        TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming"), "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");
        TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming"), "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming", "OpeningFrame");
        /// <summary>
        /// The parameterless constructor reassigns the captions of all four connection nodes. For
        /// the free-end node it uses a different key from the one given here, so that later caption
        /// is the one that remains.
        /// </summary>
        TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionLConnection"), "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");
        TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionTConnection"), "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");
        TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection"), "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");
        TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree"), "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");
        TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud"), "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");
        /// <summary>
        /// Both nogging nodes start with the same Noging.png icon and the same third argument. The
        /// concrete branch of the host constructor and most factories then replace their icons and
        /// preview keys.
        /// </summary>
        TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1"), "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");
        TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2"), "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");
        /// <summary>
        /// From here down, the secondary and additional-element nodes all pass "Nogging" as their
        /// third argument and differ only in caption, icon and last argument.
        /// </summary>
        TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree"), "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");
        TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles"), "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");
        TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements"), "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");
        TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles"), "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");
        /// <summary>
        /// DetailsOnStud starts with the VerticalHoles.png icon and shares its last argument with
        /// DetailsOnHorElements. The floor and roof factories give it the DetailsOnHorizontal.png
        /// icon instead.
        /// </summary>
        TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud"), "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");
        TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal"), "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");

        TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud"), "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");
        /// <summary>
        /// Brace is the only node whose preview key the floor and roof factories leave without the
        /// host prefix.
        /// </summary>
        TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing"), "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");

        #endregion

        #region properties
        /// <summary>
        /// Each setter replaces the descriptor object itself, not its contents.
        /// SetTo(TreeNodesInfoVM) uses these setters to make another instance share the same
        /// objects.
        /// </summary>
        public TreeNodeInfoVM CommonSettings
        {
            get => _commonSettings;
            set => _commonSettings = value;
        }

        /// <summary>
        /// The framing node's caption is composed in the parameterless constructor from the global
        /// host text, or from a roof-specific key when a roof tool is active.
        /// </summary>
        public TreeNodeInfoVM WallFraming
        {
            get => _wallFraming;
            set => _wallFraming = value;
        }

        public TreeNodeInfoVM WindowFraming
        {
            get => _windowFraming;
            set => _windowFraming = value;
        }

        public TreeNodeInfoVM DoorFraming
        {
            get => _doorFraming;
            set => _doorFraming = value;
        }


        public TreeNodeInfoVM OpeningFraming
        {
            get => _openingFraming;
            set => _openingFraming = value;
        }


        public TreeNodeInfoVM LConnection
        {
            get => _lConnection;
            set => _lConnection = value;
        }


        public TreeNodeInfoVM TConnection
        {
            get => _tConnection;
            set => _tConnection = value;
        }


        public TreeNodeInfoVM FConnection
        {
            get => _fConnection;
            set => _fConnection = value;
        }


        public TreeNodeInfoVM VConnection
        {
            get => _vConnection;
            set => _vConnection = value;
        }


        public TreeNodeInfoVM Ridge
        {
            get => _ridge;
            set => _ridge = value;
        }


        /// <summary>
        /// SetTo(tabs) writes this descriptor onto both the "Nogging" tab and the "Bridging" tab,
        /// whichever of them exists.
        /// </summary>
        public TreeNodeInfoVM Nogging
        {
            get => _nogging;
            set => _nogging = value;
        }


        /// <summary>
        /// SetTo(tabs) writes this descriptor onto both the "Nogging2" tab and the "Bridging2" tab.
        /// </summary>
        public TreeNodeInfoVM Nogging2
        {
            get => _nogging2;
            set => _nogging2 = value;
        }


        public TreeNodeInfoVM VerticalNogging
        {
            get => _verticalNogging;
            set => _verticalNogging = value;
        }


        public TreeNodeInfoVM CutOpenings
        {
            get => _cutOpenings;
            set => _cutOpenings = value;
        }


        public TreeNodeInfoVM HorAdditionalElements
        {
            get => _horAdditionalElements;
            set => _horAdditionalElements = value;
        }


        /// <summary>
        /// On the live tree, the tab that receives this node is matched by the TAG
        /// "VerHoleElements", not by this property's name.
        /// </summary>
        public TreeNodeInfoVM VertHolesElements
        {
            get => _vertHolesElements;
            set => _vertHolesElements = value;
        }


        public TreeNodeInfoVM DetailsOnStud
        {
            get => _detailsOnStud;
            set => _detailsOnStud = value;
        }


        public TreeNodeInfoVM DetailsOnHorElements
        {
            get => _detailsOnHorElements;
            set => _detailsOnHorElements = value;
        }

        public TreeNodeInfoVM VerAdditionalElements
        {
            get => _verAdditionalElements;
            set => _verAdditionalElements = value;
        }

        public TreeNodeInfoVM Brace
        {
            get => _brace;
            set => _brace = value;
        }
        #endregion

        #region ctor
        /// <summary>
        /// The ": this()" chain runs the field initializers and the parameterless body first, so
        /// captions already exist before host data is applied. mt defaults to Wood, which skips the
        /// concrete icon swap.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            this.Ft = ft;
            // WallFrame keeps the initializer icons and preview keys unchanged. RoofFrame and
            // every other value load a fully built factory instance.
            switch (ft)
            {
                case FrameHostType.WallFrame:
                    break;
                case FrameHostType.RoofFrame:
                    // A temporary roof instance is built, and its descriptors, Ct (Wood) and Ft
                    // are then shared into this object, replacing the twenty nodes created by this
                    // object's own initializers.
                    GetRoofInfo().SetTo(this);
                    break;
                default:
                    // Any host other than WallFrame and RoofFrame takes floor data. Because
                    // GetFloorInfo sets Ft to FloorFrame and SetTo copies it, Ft ends as
                    // FloorFrame, while the local ft below still holds the value that was passed
                    // in.
                    GetFloorInfo().SetTo(this);
                    break;
            }

            // Concrete material swaps both nogging nodes to the Bridging.png icon. It also sets
            // the first node's TAG and its preview key to "Bridging".
            if (mt== StructuralMaterialType.Concrete)
            {
                this._nogging.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                this._nogging.TAG = "Nogging";
                this._nogging.PreviewResourceImage = "Bridging";
                this._nogging2.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                this._nogging2.TAG = "Nogging";
            }
            // This runs for every host and material, so the second nogging node always ends with
            // the preview key "Bridging", even after the floor or roof factory had prefixed its
            // key.
            this._nogging2.PreviewResourceImage = "Bridging";
            // This runs after the concrete branch, so on floor and roof hosts it replaces the
            // Bridging icons as well. Only a concrete wall keeps Bridging.png. The folder comes
            // from the enum name: FloorFrame gives ...\Tree\FloorFrame\Noging.png and
            // ...\Tree\FloorFrame\ContinuousNoging.png.
            if (ft != FrameHostType.WallFrame)
            {
                string ftStr = ft.ToString();
                this._nogging.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftStr + "\\Noging.png";
                this._nogging2.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftStr + "\\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// Every construction passes through this body, either directly or through ": this()". It
        /// reads GLOBAL_STATE at that moment, so the framing caption reflects the global host and
        /// tool, not the Ft this instance ends up with.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // The caption is the global host text, then a space, then the localized word for
            // framing.
            this._wallFraming.DisplayName = $"{GLOBAL_STATE.GetFrameHostString()} {FramingLocalizationUtils.GetString("globalCaptionFraming")}";

            // With a roof tool active, the composed caption above is replaced by a roof-specific
            // caption.
            if (GLOBAL_STATE.IsRoof())
                this._wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof");
            // The connection captions are reassigned here after the initializers, so these keys
            // decide the final captions unless a factory changes them later.
            this.LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection");
            this.TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection");
            this.VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree");
            this.FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection");
        }
        #endregion

        #region static methods
        /// <summary>
        /// This must use the parameterless constructor. The host constructor calls this method for
        /// non-wall, non-roof hosts, so building the floor instance through it would recurse
        /// without end. Each call returns a new instance with fresh descriptor objects.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            TreeNodesInfoVM floor = new TreeNodesInfoVM();
            floor.Ft = FrameHostType.FloorFrame;
            floor.Ct = ConfigurationType.Wood;
            // Icons come from the FloorFrame image folder, and each node keeps its own file name.
            floor.CommonSettings.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
            floor.WallFraming.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
            floor.WindowFraming.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
            floor.DoorFraming.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
            floor.OpeningFraming.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
            floor.LConnection.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
            floor.TConnection.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
            floor.FConnection.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
            floor.VConnection.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
            floor.Ridge.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
            floor.Nogging.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
            floor.Nogging2.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            floor.VerticalNogging.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            floor.Brace.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";

            floor.HorAdditionalElements.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            floor.VerAdditionalElements.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
            floor.CutOpenings.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            floor.DetailsOnHorElements.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            floor.DetailsOnStud.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            floor.VertHolesElements.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";

            // The common settings preview is given a fixed key here and is not prefixed below.
            floor.CommonSettings.PreviewResourceImage = "FloorWallFrame";

            floor.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
            floor.DetailsOnStud.DisplayName= FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
            floor.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
            floor.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
            floor.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");


            // On floors the window and ridge nodes are shown, while the door, L, T and V
            // connection nodes are hidden. The free-end node is not changed here.
            floor.WindowFraming.IsVisible = true;
            floor.DoorFraming.IsVisible = false;
            floor.Ridge.IsVisible = true;
            floor.LConnection.IsVisible = false;
            floor.TConnection.IsVisible = false;
            floor.VConnection.IsVisible = false;

            // The ridge node gets a floor-specific caption.
            floor.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");

            // Each preview key K becomes "FloorK", so a node whose key is "Ridge" would end as
            // "FloorRidge". A null key would become just "Floor". Because the nodes are fresh, the
            // prefix is added only once.
            string type = "Floor";
            floor.WallFraming.PreviewResourceImage= $"{type}{floor.WallFraming.PreviewResourceImage}";
            floor.WindowFraming.PreviewResourceImage = $"{type}{floor.WindowFraming.PreviewResourceImage}";
            floor.DoorFraming.PreviewResourceImage = $"{type}{floor.DoorFraming.PreviewResourceImage}";
            floor.OpeningFraming.PreviewResourceImage = $"{type}{floor.OpeningFraming.PreviewResourceImage}";
            floor.LConnection.PreviewResourceImage = $"{type}{floor.LConnection.PreviewResourceImage}";
            floor.TConnection.PreviewResourceImage = $"{type}{floor.TConnection.PreviewResourceImage}";
            floor.FConnection.PreviewResourceImage = $"{type}{floor.FConnection.PreviewResourceImage}";
            floor.VConnection.PreviewResourceImage = $"{type}{floor.VConnection.PreviewResourceImage}";
            floor.Ridge.PreviewResourceImage = $"{type}{floor.Ridge.PreviewResourceImage}";
            floor.Nogging.PreviewResourceImage = $"{type}{floor.Nogging.PreviewResourceImage}";
            floor.Nogging2.PreviewResourceImage = $"{type}{floor.Nogging2.PreviewResourceImage}";
            floor.VerticalNogging.PreviewResourceImage = $"{type}{floor.VerticalNogging.PreviewResourceImage}";
            // The brace key is interpolated without a prefix, so it keeps its value, except that a
            // null key becomes an empty string.
            floor.Brace.PreviewResourceImage = $"{floor.Brace.PreviewResourceImage}";

            return floor;
        }

        /// <summary>
        /// Mirrors GetFloorInfo but uses the RoofFrame image folder and the "Roof" prefix. It must
        /// also use the parameterless constructor, because the host constructor calls this method
        /// for RoofFrame.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            TreeNodesInfoVM roof = new TreeNodesInfoVM();
            roof.Ft = FrameHostType.RoofFrame;
            roof.Ct = ConfigurationType.Wood;
            roof.CommonSettings.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
            roof.WallFraming.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
            roof.WindowFraming.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
            roof.DoorFraming.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
            roof.OpeningFraming.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
            roof.LConnection.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
            roof.TConnection.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
            roof.FConnection.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
            roof.VConnection.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
            roof.Ridge.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
            roof.Nogging.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
            roof.Nogging2.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            roof.VerticalNogging.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            roof.Brace.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";

            roof.HorAdditionalElements.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            roof.VerAdditionalElements.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
            roof.CutOpenings.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            roof.DetailsOnHorElements.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            roof.DetailsOnStud.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            roof.VertHolesElements.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";

            // This fixed key replaces the common settings preview and is not prefixed below.
            roof.CommonSettings.PreviewResourceImage = "RoofWallFrame";
            roof.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
            roof.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
            roof.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
            roof.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
            roof.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");


            // Roofs use the same visibility as floors: window and ridge shown, door and the L, T
            // and V connections hidden.
            roof.WindowFraming.IsVisible = true;
            roof.DoorFraming.IsVisible = false;
            roof.Ridge.IsVisible = true;
            roof.LConnection.IsVisible = false;
            roof.TConnection.IsVisible = false;
            roof.VConnection.IsVisible = false;

            // The ridge caption uses the same floor key as GetFloorInfo.
            roof.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");

            // Same prefixing as the floor factory: a key K becomes "RoofK", and Brace is left
            // without a prefix.
            string type = "Roof";
            roof.WallFraming.PreviewResourceImage = $"{type}{roof.WallFraming.PreviewResourceImage}";
            roof.WindowFraming.PreviewResourceImage = $"{type}{roof.WindowFraming.PreviewResourceImage}";
            roof.DoorFraming.PreviewResourceImage = $"{type}{roof.DoorFraming.PreviewResourceImage}";
            roof.OpeningFraming.PreviewResourceImage = $"{type}{roof.OpeningFraming.PreviewResourceImage}";
            roof.LConnection.PreviewResourceImage = $"{type}{roof.LConnection.PreviewResourceImage}";
            roof.TConnection.PreviewResourceImage = $"{type}{roof.TConnection.PreviewResourceImage}";
            roof.FConnection.PreviewResourceImage = $"{type}{roof.FConnection.PreviewResourceImage}";
            roof.VConnection.PreviewResourceImage = $"{type}{roof.VConnection.PreviewResourceImage}";
            roof.Ridge.PreviewResourceImage = $"{type}{roof.Ridge.PreviewResourceImage}";
            roof.Nogging.PreviewResourceImage = $"{type}{roof.Nogging.PreviewResourceImage}";
            roof.Nogging2.PreviewResourceImage = $"{type}{roof.Nogging2.PreviewResourceImage}";
            roof.VerticalNogging.PreviewResourceImage = $"{type}{roof.VerticalNogging.PreviewResourceImage}";
            roof.Brace.PreviewResourceImage = $"{roof.Brace.PreviewResourceImage}";

            return roof;
        }

        /// <summary>
        /// The wall-host constructor is used, so no floor or roof data is loaded and mt defaults to
        /// Wood. Everything after that is overwritten for the WoodLog configuration, and
        /// GetSidingInfo builds further on the result.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // The WallFrame constructor leaves the second nogging preview at "Bridging". The
            // "LogOpeningFrame" key assigned further down replaces it.
            TreeNodesInfoVM framing = new TreeNodesInfoVM(FrameHostType.WallFrame);
            framing.Ct = ConfigurationType.WoodLog;
            framing.CommonSettings.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            framing.CommonSettings.PreviewResourceImage = "LogWallFrame";
            framing.WallFraming.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            framing.WindowFraming.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            framing.WindowFraming.PreviewResourceImage= "LogOpeningFrame";
            framing.DoorFraming.ResourceImage= "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png" ;
            framing.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            framing.OpeningFraming.ResourceImage= "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            framing.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            framing.LConnection.ResourceImage= "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            framing.TConnection.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            framing.FConnection.ResourceImage= "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            framing.VConnection.ResourceImage= "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            framing.Ridge.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";
            // The nogging nodes, the vertical nogging node and the opening nodes share the same
            // "LogOpeningFrame" preview key.
            framing.Nogging.PreviewResourceImage = "LogOpeningFrame";
            framing.Nogging.ResourceImage= "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            framing.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            framing.Nogging2.ResourceImage= "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            framing.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            framing.VerticalNogging.ResourceImage= "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
            // This caption is a fixed English string and is not looked up through
            // FramingLocalizationUtils.
            framing.Nogging.DisplayName = "Wood Log";
            framing.Brace.ResourceImage= "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
            // Log setups hide brace and ridge but show all four connection nodes. Among the
            // secondary nodes, only the horizontal and vertical additional elements remain
            // visible.
            framing.Brace.IsVisible = false;
            framing.Ridge.IsVisible = false;
            framing.LConnection.IsVisible = true;
            framing.TConnection.IsVisible = true;
            framing.VConnection.IsVisible = true;
            framing.FConnection.IsVisible = true;
            framing.CutOpenings.IsVisible= false;
            framing.HorAdditionalElements.IsVisible= true;
            framing.DetailsOnStud.IsVisible= false;
            framing.VerAdditionalElements.IsVisible = true;
            framing.VertHolesElements.IsVisible = false;
            framing.DetailsOnHorElements.IsVisible = false;
            // This replaces the "LogOpeningFrame" door key assigned above, so the door node ends
            // with the bottom-plate-cut preview.
            framing.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            framing.LConnection.PreviewResourceImage = "LogOpeningFrame";
            framing.TConnection.PreviewResourceImage = "LogOpeningFrame";
            framing.FConnection.PreviewResourceImage = "LogOpeningFrame";
            framing.VConnection.PreviewResourceImage = "LogOpeningFrame";
            // This replaces the Log-folder icon assigned above, so the second nogging node ends
            // with the generic Tree\Noging.png.
            framing.Nogging2.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            return framing;
        }

        /// <summary>
        /// The result carries the caller's configuration in Ct. Configurations that
        /// GetPreviewImage's switch does not list therefore get no preview prefix. The wall-host
        /// constructor supplies the starting data.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, ConfigurationType cf)
        {
            TreeNodesInfoVM framing = new TreeNodesInfoVM(FrameHostType.WallFrame);

            framing.Ct = cf;

            // Icons come from the Nail image folder, and both nogging nodes share Nail\Noging.png.
            framing.CommonSettings.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            framing.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            framing.WallFraming.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            framing.WindowFraming.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
            framing.DoorFraming.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
            framing.OpeningFraming.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
            framing.LConnection.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
            framing.TConnection.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            framing.FConnection.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            framing.VConnection.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            framing.Ridge.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
            framing.Nogging.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            framing.Nogging2.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            framing.VerticalNogging.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
            framing.Brace.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";
            framing.Brace.IsVisible = false;
            // Horizontal nogging follows the concrete-tool rule in IsConcreteVisible, so a
            // concrete tool hides it unless OPEN_ALL_TREE is set.
            framing.Nogging.IsVisible = IsHorizontalNoggingVisible(framing.Ct);
            framing.Nogging2.IsVisible = true;
            framing.TConnection.IsVisible = false;
            framing.DetailsOnStud.IsVisible = false;
            framing.CutOpenings.IsVisible = false;
            framing.HorAdditionalElements.IsVisible = true;
            framing.VerAdditionalElements.IsVisible = true;
            framing.VertHolesElements.IsVisible = false;
            framing.DetailsOnHorElements.IsVisible = false;
            // This comes after the earlier false, so the T connection ends visible.
            framing.TConnection.IsVisible = true;

            return framing;
        }

        /// <summary>
        /// This layers on GetSidingInfo, which layers on GetLogInfo. The branches chosen there by
        /// ft still apply, and this method then overwrites Ct, several preview keys and some icons.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            TreeNodesInfoVM framing = GetSidingInfo(ft);
            framing.Ct = ConfigurationType.VerticalSiding;
            framing.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            framing.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            framing.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            framing.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            framing.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            framing.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            framing.Nogging2.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            framing.Nogging.PreviewResourceImage = "LogOpeningFrame";
            framing.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            framing.VerticalNogging.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
            // This replaces the assignment on the line above, so the vertical nogging node ends
            // with VerticalSiding\VerticalNoging.png.
            framing.VerticalNogging.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            // The common settings node gets the same VerticalNoging.png icon as the vertical
            // nogging node.
            framing.CommonSettings.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            return framing;
        }

        /// <summary>
        /// This starts from GetLogInfo and replaces Ct with Siding. The default branch turns the
        /// nodes into floor or roof flooring, and the WallFrame branch adjusts the log layout.
        /// GetVerticalSidingInfo and GetBattenInfo both build on the result.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            TreeNodesInfoVM framing = GetLogInfo(ft);
            framing.Ct = ConfigurationType.Siding;
            framing.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            framing.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Flooring");
            framing.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding");

            // The order of the labels does not matter: only WallFrame reaches the second label,
            // and every other host, FloorFrame and RoofFrame included, runs the default block.
            switch (ft)
            {
                default:
                    string type = "Floor";
                    // Only RoofFrame selects the Roof folders; any other non-wall host uses Floor.
                    // RoofFrame gives ...\Tree\Roof_Flooring\Common_Settings.png.
                    if(ft== FrameHostType.RoofFrame)
                        type = "Roof";
                    framing.CommonSettings.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Flooring\\Common_Settings.png";
                    framing.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                    framing.WallFraming.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Flooring\\Wall_Framing.png";
                    framing.WindowFraming.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Flooring\\Window_Framing.png";
                    framing.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                    framing.DoorFraming.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Flooring\\Door_Framing.png";
                    framing.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                    framing.OpeningFraming.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Flooring\\Opening_Framing.png";
                    framing.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                    framing.LConnection.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Flooring\\L_Connections.png";
                    framing.TConnection.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Flooring\\T_Connections.png";
                    framing.FConnection.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Flooring\\Free_End_Connection.png";
                    framing.VConnection.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Flooring\\V_Connections.png";
                    framing.Ridge.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Flooring\\Ridge.png";
                    // Both nogging nodes reuse the flooring folder's Common_Settings.png icon and
                    // share the "LogOpeningFrame" preview.
                    framing.Nogging.PreviewResourceImage = "LogOpeningFrame";
                    framing.Nogging.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Flooring\\Common_Settings.png";
                    framing.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                    framing.Nogging2.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Flooring\\Common_Settings.png";
                    
                    framing.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                    framing.VerticalNogging.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Flooring\\FLFlooring.png";
                    framing.Nogging2.DisplayName = "Flooring";
                    framing.Brace.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Flooring\\Bracing.png";
                    framing.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                    // On flooring setups the free-end node stays visible and the door, L, T and V
                    // connections are hidden. The brace value set here is replaced after the
                    // switch.
                    framing.WallFraming.IsVisible = true;
                    framing.WindowFraming.IsVisible = true;
                    framing.DoorFraming.IsVisible = false;
                    framing.LConnection.IsVisible = false;
                    framing.FConnection.IsVisible = true;
                    framing.Ridge.IsVisible = IsRidgeVisible(framing.Ct);
                    framing.VConnection.IsVisible = false;
                    framing.TConnection.IsVisible = false;
                    framing.Nogging2.IsVisible = true;
                    framing.Brace.IsVisible = false;
                    framing.VerticalNogging.IsVisible = true;
                    // These captions come after the earlier ones, so the vertical and horizontal
                    // nogging nodes end with the longitudinal and transverse flooring captions.
                    framing.Nogging.IsVisible = IsHorizontalNoggingVisible(framing.Ct);
                    framing.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring");
                    framing.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring");
                    // The additional-element and cut-opening icons come from the FloorFrame or
                    // RoofFrame folder, not from the flooring folder.
                    framing.VerAdditionalElements.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}Frame\\AddVer.png";
                    framing.HorAdditionalElements.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}Frame\\AddHor.png";
                    framing.CutOpenings.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}Frame\\CutOpenings.png";
                    break;
                // Wall siding keeps the Log icons for most nodes. It points the vertical nogging
                // node at the VerticalSiding images and shows the L, T and free-end connections.
                case FrameHostType.WallFrame:
                    framing.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                    framing.VerticalNogging.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
                    framing.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                    framing.Nogging2.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                    // This replaces the VerticalSiding\Noging.png icon assigned above, so the wall
                    // branch ends with VerticalNoging.png.
                    framing.VerticalNogging.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
                    framing.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                    framing.LConnection.PreviewResourceImage = "LogOpeningFrame";
                    framing.TConnection.PreviewResourceImage = "LogOpeningFrame";
                    framing.FConnection.PreviewResourceImage = "LogOpeningFrame";
                    framing.VConnection.PreviewResourceImage = "LogOpeningFrame";

                    framing.LConnection.IsVisible = true;
                    framing.FConnection.IsVisible = true;
                    framing.Ridge.IsVisible = IsRidgeVisible(framing.Ct);
                    framing.TConnection.IsVisible = true;
                    break;
            }

            // These lines run for both branches and override them. Cut openings and both
            // additional-element nodes are shown, ridge and brace follow the concrete-tool rule,
            // and the three detail or hole nodes are hidden. For example, the default branch's
            // brace false becomes true outside a concrete tool.
            framing.CutOpenings.IsVisible = true;
            framing.Ridge.IsVisible = IsRidgeVisible(framing.Ct);
            framing.HorAdditionalElements.IsVisible = true;
            framing.VerAdditionalElements.IsVisible = true;
            framing.Brace.IsVisible = IsBraceVisible(framing.Ct);
            framing.DetailsOnStud.IsVisible = false;
            framing.VertHolesElements.IsVisible = false;
            framing.DetailsOnHorElements.IsVisible = false;

            return framing;
        }

        /// <summary>
        /// These three helpers all delegate to IsConcreteVisible, so ridge, brace and horizontal
        /// nogging always share one visibility.
        /// </summary>
        private static bool IsRidgeVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        private static bool IsBraceVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        private static bool IsHorizontalNoggingVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        /// <summary>
        /// Returns true outside a concrete tool. Inside a concrete tool it returns true only when
        /// OPEN_ALL_TREE is set. So a concrete tool without that flag gives false, and any other
        /// tool gives true.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return !GLOBAL_STATE.IsConcreteTool() ||
                GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }

        /// <summary>
        /// This builds on GetSidingInfo for the same host, so the flooring or wall-siding setup is
        /// already in place. It then sets Ct to Batting and replaces the preview keys with batten
        /// keys.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            TreeNodesInfoVM framing = GetSidingInfo(ft);
            framing.Ct = ConfigurationType.Batting;
            framing.CommonSettings.PreviewResourceImage = "SidingWallFrame";

            framing.Nogging.DisplayName = "Flooring";
            // The opening, nogging and connection nodes all share "BattenOpeningFrame". Floor and
            // roof battens then change L, T and free-end to "BattenFreeEnd".
            framing.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            framing.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            framing.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            framing.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            framing.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            framing.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            framing.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            framing.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            framing.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            framing.VConnection.PreviewResourceImage = "BattenOpeningFrame";

            // As in GetSidingInfo, WallFrame runs the second block and every other host runs the
            // default block.
            switch (ft)
            {
                default:
                    string type = "Floor";
                    if (ft == FrameHostType.RoofFrame)
                        type = "Roof";
                    framing.CommonSettings.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Batten\\Common_Settings.png";
                    framing.WallFraming.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Batten\\Wall_Framing.png";
                    framing.WindowFraming.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Batten\\Window_Framing.png";
                    framing.DoorFraming.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Batten\\Door_Framing.png";
                    framing.OpeningFraming.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Batten\\Opening_Framing.png";
                    framing.LConnection.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Batten\\L_Connections.png";
                    framing.TConnection.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Batten\\T_Connections.png";
                    framing.FConnection.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Batten\\Free_End_Connection.png";
                    framing.VConnection.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Batten\\V_Connections.png";
                    framing.Ridge.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Batten\\Ridge.png";
                    framing.Nogging.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Batten\\Noging.png";
                    framing.Nogging2.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Batten\\Noging.png";
                    // The vertical nogging icon comes from the FloorFrame or RoofFrame folder's
                    // ContinuousNoging.png, not from the batten folder.
                    framing.VerticalNogging.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}Frame\\ContinuousNoging.png";
                    framing.Brace.ResourceImage = $"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{type}_Batten\\Bracing.png";
                    framing.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                    framing.Nogging.DisplayName = "Batten";
                    framing.LConnection.PreviewResourceImage = "BattenFreeEnd";
                    framing.TConnection.PreviewResourceImage = "BattenFreeEnd";
                    framing.FConnection.PreviewResourceImage = "BattenFreeEnd";


                    // Floor and roof battens hide the second nogging node as well as the L and T
                    // connections, and show the free-end and vertical nogging nodes.
                    framing.WallFraming.IsVisible = true;
                    framing.LConnection.IsVisible = false;
                    framing.FConnection.IsVisible = true;
                    framing.Ridge.IsVisible = IsRidgeVisible(framing.Ct);
                    framing.TConnection.IsVisible = false;
                    framing.Nogging2.IsVisible = false;
                    framing.VerticalNogging.IsVisible = true;

                    break;
                // Wall battens get horizontal nailer captions and icons on the nogging nodes. The
                // L and free-end connections are shown.
                case FrameHostType.WallFrame:
                    framing.VerticalNogging.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                    framing.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer");
                    framing.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2");

                    framing.Nogging.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                    // This replaces the generic icon assigned above, so the first nogging node
                    // ends with HorizontalNailer\Noging.png.
                    framing.Nogging.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                    framing.CommonSettings.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";

                    framing.Nogging2.ResourceImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                    framing.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";

                    framing.LConnection.IsVisible = true;
                    framing.FConnection.IsVisible = true;
                    framing.Ridge.IsVisible = IsRidgeVisible(framing.Ct);
                    break;
            }
            // This runs after both branches, replacing the vertical nogging caption that
            // GetSidingInfo set.
            framing.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree");
            return framing;
        }
        #endregion

        #region methods
        /// <summary>
        /// The twenty descriptors, Ct and Ft are shared by reference, not copied, so both instances
        /// then point at the same node objects. A null target does nothing. The host constructor
        /// uses this to adopt the floor or roof factory's result.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
                TreeInfo.Ct = this.Ct;
                TreeInfo.Ft = this.Ft;
                TreeInfo.CommonSettings = this.CommonSettings;
                TreeInfo.WallFraming = this.WallFraming;
                TreeInfo.WindowFraming = this.WindowFraming;
                TreeInfo.DoorFraming = this.DoorFraming;
                TreeInfo.OpeningFraming = this.OpeningFraming;
                TreeInfo.LConnection = this.LConnection;
                TreeInfo.TConnection = this.TConnection;
                TreeInfo.FConnection = this.FConnection;
                TreeInfo.VConnection = this.VConnection;
                TreeInfo.Ridge = this.Ridge;
                TreeInfo.Nogging = this.Nogging;
                TreeInfo.Nogging2 = this.Nogging2;
                TreeInfo.VerticalNogging = this.VerticalNogging;
                TreeInfo.Brace = this.Brace;

                TreeInfo.CutOpenings = this.CutOpenings;
                TreeInfo.HorAdditionalElements = this.HorAdditionalElements;
                TreeInfo.VerAdditionalElements = this.VerAdditionalElements;

                TreeInfo.VertHolesElements = this.VertHolesElements;
                TreeInfo.DetailsOnHorElements = this.DetailsOnHorElements;
                TreeInfo.DetailsOnStud = this.DetailsOnStud;
            }
        }
        /// <summary>
        /// Copies Properties from "this" to TreeTabs
        /// </summary>
        /// <param name="TreeTabs"></param>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            // Each tab is matched by the first tree node whose TAG equals the literal, and each
            // match sits in its own try so one failure does not stop the rest. A missing tag or a
            // null TreeTabs gives null, which the private overload ignores.
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "CommonSettings"), this.CommonSettings);
            }
            catch { }
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "WallFraming"), this.WallFraming);
            }
            catch { }
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "WindowFraming"), this.WindowFraming);
            }
            catch { }
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "DoorFraming"), this.DoorFraming);
            }
            catch { }
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "OpeningFraming"), this.OpeningFraming);
            }
            catch { }
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "LConnection"), this.LConnection);
            }
            catch { }
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "TConnection"), this.TConnection);
            }
            catch { }
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "FConnection"), this.FConnection);
            }
            catch { }
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "VConnection"), this.VConnection);
            }
            catch { }
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "Ridge"), this.Ridge);
            }
            catch { }
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "Nogging"), this.Nogging);
            }
            catch { }
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "Nogging2"), this.Nogging2);
            }
            catch { }
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "VerticalNogging"), this.VerticalNogging);
            }
            catch { }
            try
            {
                // Bridging tabs receive the same data as the nogging tabs, so whichever of the two
                // TAGs a tree uses gets the first nogging descriptor.
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "Bridging"), this.Nogging);
            }
            catch { }
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "Bridging2"), this.Nogging2);
            }
            catch { }
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "CutOpenings"), this.CutOpenings);
            }
            catch { }
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "Brace"), this.Brace);
            }
            catch { }
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), this.HorAdditionalElements);
            }
            catch { }
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), this.VerAdditionalElements);
            }
            catch { }
            try
            {
                // The tab TAG here is "VerHoleElements", which differs from the property name
                // VertHolesElements.
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "VerHoleElements"), this.VertHolesElements);
            }
            catch { }
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), this.DetailsOnHorElements);
            }
            catch { }
            try
            {
                this.SetTo(TreeTabs?.FirstOrDefault(x => x.TAG == "DetailsOnStud"), this.DetailsOnStud);
            }
            catch { }
        }

        /// <summary>
        /// Copies the caption and icon onto the tab. Visibility is copied only when OPEN_ALL_TREE
        /// is off, so with the flag on each tab keeps its current visibility. A null nodeInfo
        /// throws before any setter runs, and the catch then leaves the tab unchanged.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Maps a tab tag and stud type to a preview key prefixed by the configuration. For
        /// example, Ct Wood with Ft RoofFrame, tag "WindowFraming" and KingStud gives
        /// "RoofWindowFraming_King_Studs".
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
            string additionalTag = "";
            // WoodLog and Siding share the "Log" prefix, and Wood takes its prefix from the host.
            // Every configuration not listed, such as those used by the nailer factory, gets an
            // empty prefix.
            switch (this.Ct)
            {
                case ConfigurationType.VerticalSiding:
                    additionalTag = "VerticalSiding";
                    break;
                case ConfigurationType.WoodLog:
                case ConfigurationType.Siding:
                    additionalTag = "Log";
                    break;
                case ConfigurationType.Batting:
                    additionalTag = "Batten";
                    break;
                case ConfigurationType.Wood:
                    switch (this.Ft)
                    {
                        // Wood walls use unprefixed keys, so a wall with KingStud gives
                        // "WindowFraming_King_Studs".
                        case FrameHostType.WallFrame:
                            break;
                        case FrameHostType.RoofFrame:
                            additionalTag = "Roof";
                            break;
                        default:
                            additionalTag = "Floor";
                            break;
                    }
                    break;
            }
            try
            {
                switch (tag)
                {
                    // Opening and window tabs use the same window preview keys.
                    case "OpeningFraming":
                    case "WindowFraming":
                        switch (studType)
                        {
                            // Both header kinds share the header preview.
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                return $"{additionalTag}WindowFraming_Header";
                            case StudType.KingStud:
                                return $"{additionalTag}WindowFraming_King_Studs";
                            case StudType.SillStud:
                                return $"{additionalTag}WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return $"{additionalTag}WindowFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return $"{additionalTag}WindowFraming_Top_Trimmer_Studs";
                            case StudType.BottomCripleStud:
                                return $"{additionalTag}WindowFraming_Bottom_Cripple_Studs";
                            case StudType.BottomTrimmerStud:
                                return $"{additionalTag}WindowFraming_Bottom_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return $"{additionalTag}WindowFraming_Top_Cripple_Studs";
                            // Stud types not listed, even on an opening tab, fall back to the
                            // window node's preview key.
                            default:
                                return this.WindowFraming.PreviewResourceImage;
                        }
                    case "DoorFraming":
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                return $"{additionalTag}DoorFraming_Header";
                            case StudType.KingStud:
                                return $"{additionalTag}DoorFraming_King_Studs";
                            // Door sills use the window sill key, so a Batten configuration gives
                            // "BattenWindowFraming_Sill".
                            case StudType.SillStud:
                                return $"{additionalTag}WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return $"{additionalTag}DoorFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return $"{additionalTag}DoorFraming_Top_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return $"{additionalTag}DoorFraming_Top_Cripple_Studs";
                            // Bottom cripple and bottom trimmer studs on doors get the door node's
                            // preview key instead of a composed key.
                            case StudType.BottomCripleStud:
                            case StudType.BottomTrimmerStud:
                            default:
                                return this.DoorFraming.PreviewResourceImage;
                        }
                    default:
                        switch (studType)
                        {
                            // For bottom plates the tag picks the variant. With a Log prefix,
                            // "Bottom_Plate_Cut" gives "LogWallFraming_Bottom_Plate_Cut", and any
                            // other tag gives the plain bottom plate key.
                            case StudType.BottomStud:
                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut":
                                        return $"{additionalTag}WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut":
                                        return $"{additionalTag}WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return $"{additionalTag}WallFraming_Bottom_Plate";
                                }
                            case StudType.TopStud:
                                return $"{additionalTag}WallFraming_Top_Plate";
                            case StudType.VerticalStud:
                                return $"{additionalTag}WallFraming_Vertical_Stud";
                            // The tag itself becomes the key, so Batten with tag "Nogging" gives
                            // "BattenNogging".
                            case StudType.NoggingStud:
                                return $"{additionalTag}{tag}";
                            default:
                                return $"{additionalTag}OpeningFrame";
                        }
                }
            }
            catch {  }
            // Every switch path returns, so this line is reached only when something inside the
            // try throws, such as a null window or door node.
            return this.OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Renames each rule-parameter tab in the tree from its stud type and the current
        /// configuration, then does the same for tabs nested inside double-tab providers. Every
        /// level has its own catch, so one failing node or tab does not stop the others.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try
            {
                if (treeTabs != null)
                {
                    foreach (var realNode in treeTabs)
                    {
                        try
                        {
                            // Nodes without providers and five detail or additional-element nodes
                            // are left untouched, nested tabs included.
                            if (realNode?.RuleParamProvider != null &&
                                realNode.TAG != "DetailsOnHorElements" &&
                                realNode.TAG != "VerHoleElements" &&
                                realNode.TAG != "DetailsOnStud" &&
                                realNode.TAG != "AdditionalDetails" &&
                                realNode.TAG != "HorAdditionalElements")
                            {
                                foreach (var tabProvider in realNode.RuleParamProvider)
                                {
                                    // Providers tagged CustomDisplayName are skipped entirely, so
                                    // neither they nor their nested tabs are renamed.
                                    if (tabProvider.TAG != "CustomDisplayName")
                                    {
                                        // These three tags only skip the rename. Their nested
                                        // tabs, if they are double-tab providers, are still
                                        // visited below.
                                        if (tabProvider.TAG != "CustomHeaderSill" &&
                                            tabProvider.TAG != "JoinedOpeningBottomTrimmer" &&
                                            tabProvider.TAG != "JoinedTrimmerCustomType")
                                        {
                                            // The provider's GroupName is the fallback when no
                                            // stud-type name is found.
                                            string name = GetTabName(this.Ct, tabProvider.TAG, tabProvider.GroupName, tabProvider.StudsType, mt);
                                            if (tabProvider is NoggingInfoVM nInfoVM)
                                            {
                                                // Nogging tabs get a suffix computed from their
                                                // Index by
                                                // NoggingInfoVM.GetRomanNumberFromIndexSkipFirst.
                                                tabProvider.DisplayName = name + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nInfoVM.Index);
                                            }
                                            else if (tabProvider is NoggingBlockVm nInfoVM2)
                                            {
                                                tabProvider.DisplayName = name + nInfoVM2.GetIndexString();
                                            }
                                            else
                                            {
                                                tabProvider.DisplayName = name;
                                            }
                                        }

                                        // Double-tab providers keep further providers inside
                                        // parameter values that are provider collections, and each
                                        // of those inner tabs is renamed with the same rules.
                                        if (tabProvider is DoubleTabOpeningRuleParameterProviderBase doubleTabProvider)
                                        {
                                            try
                                            {
                                                // The foreach casts each parameter to
                                                // RuleParameterExtended. A parameter of another type
                                                // throws, and the catch then ends the nested pass
                                                // for this provider.
                                                foreach (RuleParameterExtended pv in doubleTabProvider.RuleParameters)
                                                {
                                                    if (pv.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> colls)
                                                    {
                                                        foreach (IRuleParameterExtendedProvider innerTabProvider in colls)
                                                        {
                                                            // Inner tabs use a shorter skip list than outer
                                                            // tabs: only CustomHeaderSill and CustomDisplayName
                                                            // are excluded here.
                                                            if (innerTabProvider != null &&
                                                                innerTabProvider.TAG != "CustomHeaderSill" &&
                                                                innerTabProvider.TAG != "CustomDisplayName")
                                                            {
                                                                string name = GetTabName(this.Ct, innerTabProvider.TAG, innerTabProvider.GroupName, innerTabProvider.StudsType, mt);
                                                                if (innerTabProvider is NoggingInfoVM nInfoVM)
                                                                {
                                                                    innerTabProvider.DisplayName = name + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nInfoVM.Index);
                                                                }
                                                                else if (innerTabProvider is NoggingBlockVm nInfoVM2)
                                                                {
                                                                    innerTabProvider.DisplayName = name + nInfoVM2.GetIndexString();
                                                                }
                                                                else
                                                                {
                                                                    innerTabProvider.DisplayName = name;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the stud-type name from StudTypeUtilities when one exists, and otherwise
        /// defaultValue. For example, StudType.INVALID, a blank name or a thrown exception all
        /// return the provider's GroupName.
        /// </summary>
        private string GetTabName(ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
        {
            try
            {
                // INVALID means no stud type is attached, so no lookup is attempted.
                if (st != StudType.INVALID)
                {
                    string displayName = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(displayName))
                    {
                        return displayName;
                    }
                }
            }
            catch { }
            // This is reached after an INVALID stud type, a blank name or any exception from the
            // lookup.
            return defaultValue;
        }
        #endregion
    }
}
