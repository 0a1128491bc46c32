/*
 * Builds the view model for a settings tree window, with four tree nodes that each hold one or
 * more tab providers, and keeps every tab's images in step with one shared
 * SmartAssembliesSettingsVM. The constructor subscribes SettingsChangeed to change events on
 * several parts of the settings. InitTreeNodes then creates the nodes and calls SettingsChangeed
 * once, so the images match the starting settings. SettingsChangeed walks every node and tab and
 * uses reflection to call each tab's public RefreshTabImages with the settings. Each provider
 * builds an image file name by appending short suffixes to a base name according to settings
 * values, then assigns it to TabInnerImage or TabOutterImage.
 */
using System.Text;
using System.ComponentModel;
using TorriNix.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TorriNix.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using Prism.Events;
using TorriNix.Wpf.Extensions.ObservableCollections;
using TorriNix.CommonControls.UI.TreeConfiguration.Classes;
using Ac.Mui;
using TorriNix.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using TorriNix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;

namespace TorriNix.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds a display name, image resource names, a tag and a visibility flag for one tree entry.
    /// IsVisible starts true, and none of the setters raises a change notification.
    /// </summary>
    public class TreeNodeInfoVM
    {
        private string _displayName;
        private string _resourceImage;
        private string _previewResourceImage;


        public string PreviewResourceImage
        {
            get { return _previewResourceImage; }
            set { _previewResourceImage = value; }
        }

        private bool _isVisible = true;
        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }



        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }
        public string ResourceImage
        {
            get { return _resourceImage; }
            set { _resourceImage = value; }
        }

        /// <summary>
        /// This is a public field rather than a property, and the constructor overwrites its empty
        /// default with the tag argument.
        /// </summary>
        public string TAG = "";

        public TreeNodeInfoVM(string name, string imageResource, string tag , string previewImageResource)
        {
            _displayName = name;
            _resourceImage = imageResource;
            _previewResourceImage = previewImageResource;
            TAG = tag;
        }

    }

    

   

    /// <summary>
    /// The nodes built here go into TreeNodes, inherited from TreeWindowVM. The same settings
    /// object is passed to the base, stored in SAS and handed to every tab refresh.
    /// </summary>
    public class SmartAssembliesTreeWindowVM : TreeWindowVM
    {

        public Autodesk.Revit.DB.Document ProjectDocument { get; set; }

        /// <summary>
        /// The constructor replaces this default instance with its argument. Setting SAS later
        /// changes the object passed to refreshes, but the event subscriptions stay on the first
        /// settings object.
        /// </summary>
        private SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();
        public SmartAssembliesSettingsVM SAS
        {
            get { return _sas; }
            set { _sas = value; }
        }


        public SmartAssembliesTreeWindowVM( SmartAssembliesSettingsVM sas  ,IEventAggregator eventAggregator=null) : base(sas)
        {
            // Stores the aggregator, which is null when the caller omits it, on the settings
            // object before any handler is attached.
            sas._eventAggregator = eventAggregator;
            _sas = sas;


            // Handlers are attached before InitTreeNodes fills TreeNodes. An event raised in between
            // only loops over an empty node list.
            _sas.PropertyChanged += SettingsChangeed;

            // If reading this chain throws, for example on a null part, the exception is
            // swallowed. In that case the subscription is skipped and item changes there never
            // refresh the tabs.
            try
            {
                _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;


            }
            catch
            {

            }

            // These lines attach VisibilityMainElement's own SettingsChangeed handler, not this
            // class's, so visibility changes do not go through the tab refresh below.
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;

            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;

            // Only the priority items present at this point are subscribed, so items added to
            // Priority later raise no refresh.
            _sas.DimesnionPrioritys.Priority.ForEach(x=> { x.PropertyChanged += SettingsChangeed;});
            _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;

            InitTreeNodes();

        }

        /// <summary>
        /// Builds the top-level nodes in display order. Main element geometry gets six tabs, while
        /// smart dimensions, dimensioning priority and note positioning get one tab each. The third
        /// constructor argument is a tag string separate from the display name.
        /// </summary>
        void InitTreeNodes()
        {
            CommonDimensioningInViewTabProvider commonDimensioningInViewTab = new CommonDimensioningInViewTabProvider();
            DimensioningRulesTabProvider dimensioningRulesTab = new DimensioningRulesTabProvider();
            NonStandartCutsTabProvider nonStandardCutsTab = new NonStandartCutsTabProvider();
            StandartCutsTabProvider standardCutsTab = new StandartCutsTabProvider();
            OpeningsTabProvider openingsTab = new OpeningsTabProvider();
            MeSlitOnEqualityTabProvider jointDimensionTab = new MeSlitOnEqualityTabProvider();
            SmartDimensioningTabProvider smartDimensioningTab = new SmartDimensioningTabProvider();

            string nodeMainName = "Main Element Geometry";

            var tabCollectionMain = new ObservableCollectionEx<ITreeViewTabProvider>();
            tabCollectionMain.Add(commonDimensioningInViewTab);
            tabCollectionMain.Add(dimensioningRulesTab);
            tabCollectionMain.Add(nonStandardCutsTab);
            tabCollectionMain.Add(standardCutsTab);
            tabCollectionMain.Add(openingsTab);
            tabCollectionMain.Add(jointDimensionTab);

            var mainElemenNode = new TreeViewNodeProvider(nodeMainName, tabCollectionMain, "MainElementGeometry");
            mainElemenNode.ImageResourceName = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\MainGeometry.png";

            string nodeSmartDim = "Smart Dimensions";

            var tabCollectionSmart = new ObservableCollectionEx<ITreeViewTabProvider>();
            tabCollectionSmart.Add(smartDimensioningTab);


            var smartDimensioningNode = new TreeViewNodeProvider(nodeSmartDim, tabCollectionSmart, "SmartDimensions");
            smartDimensioningNode.ImageResourceName = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\SmartDimensions.png";

            TreeNodes.Add(mainElemenNode);
            TreeNodes.Add(smartDimensioningNode);


            DimensionPriorityTabProvider dimPriorityTab = new DimensionPriorityTabProvider();

            string DimPriorityNodeName = "Dimensioning Priority & Notes";



            var tabCollectionDimPriority = new ObservableCollectionEx<ITreeViewTabProvider>();
            tabCollectionDimPriority.Add(dimPriorityTab);


            var dimPriorityNode = new TreeViewNodeProvider(DimPriorityNodeName, tabCollectionDimPriority, "DimPriority");
            dimPriorityNode.ImageResourceName = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\DimensioningPriority.png";
            TreeNodes.Add(dimPriorityNode);


            NotePositioningTabProvider notePositioningTab = new NotePositioningTabProvider();

            string NotePositioningNodeName = "Note Positioning";



            var tabCollectionNotePositioning = new ObservableCollectionEx<ITreeViewTabProvider>();
            tabCollectionNotePositioning.Add(notePositioningTab);


            var dimNotePositioningNode = new TreeViewNodeProvider(NotePositioningNodeName, tabCollectionNotePositioning, "NotePositioning");
            dimNotePositioningNode.ImageResourceName = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\NotePositioning.png";
            TreeNodes.Add(dimNotePositioningNode);


            // Once every node is in place, this runs the refresh with a null sender and null args.
            // Each tab then shows images for the starting settings, since the handler ignores both
            // arguments.
            SettingsChangeed(null, null);

        }

        /// <summary>
        /// Ignores sender and args, so any change refreshes every tab of every node. The providers
        /// share no interface method for this, so RefreshTabImages is looked up by name, and a tab
        /// without a public method of that name gets null and is skipped. Each call has its own try
        /// block, so one throwing tab does not stop the others, and the outer block covers failures
        /// while enumerating the nodes.
        /// </summary>
        public void SettingsChangeed(object sender , PropertyChangedEventArgs e)
        {
            try
            {
                foreach (var node in TreeNodes)
                {
                    foreach (var tab in node.TabsProvider)
                    {
                        try
                        {
                            var refreshTabImages = tab.GetType().GetMethod("RefreshTabImages");
                            refreshTabImages?.Invoke(tab, new object[] { SAS });

                            
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch
            {

            }
           
        }

    }


    /// <summary>
    /// Tab for dimensioning priority. Its inner image is fixed here, and only the side image
    /// follows the selected priority item.
    /// </summary>
    public class DimensionPriorityTabProvider : TreeViewTabProviderBase
    {
        public DimensionPriorityTabProvider()
        {
            TAG = "DimensioningPriority";
            DisplayName = "Dimensioning Priority and Notes";

            TabOutterImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensionPrioritySide.png";
            TabInnerImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\DimensioningPriority.png";
        }





        /// <summary>
        /// Uses the first priority item with IsSelected set. For example, a selected
        /// HorizontalHouse item gives DimensionPrioritySideHH.png, and Any gets the same HE suffix
        /// as HorizontalEdge. If nothing is selected, the item is None or unmatched, or reading the
        /// settings throws, the inner catch keeps the base name and the result is
        /// DimensionPrioritySide.png, the constructor's image.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabOutterImage = "DimensionPrioritySide";


                try
                {
                    var priority = settings.DimesnionPrioritys.Priority.Find(x=> { return x.IsSelected; });

                    if (priority != null)
                    {

                        switch (priority.Item )
                        {
                            case DimensionableItemType.None:
                                break;
                            case DimensionableItemType.HorizontalEdge:
                                tabOutterImage += "HE";
                                break;
                            case DimensionableItemType.OppositeOtherEndsJoin:
                                tabOutterImage += "OO";
                                break;
                            case DimensionableItemType.HorizontalHouse:
                                tabOutterImage += "HH";
                                break;
                            case DimensionableItemType.TachedDirect:
                                tabOutterImage += "TD";
                                break;
                            case DimensionableItemType.SeveralCuts:
                                tabOutterImage += "SC";
                                break;
                            case DimensionableItemType.NotCuttable:
                                tabOutterImage += "NC";
                                break;
                            case DimensionableItemType.PointConstruction:
                                tabOutterImage += "PC";
                                break;
                            case DimensionableItemType.Any:
                                tabOutterImage += "HE";
                                break;
                            case DimensionableItemType.RealHouse:
                                tabOutterImage += "RB";
                                break;
                            case DimensionableItemType.WorkShopElement:
                                tabOutterImage += "WS";
                                break;
                            default:
                                break;
                        }
                    }
                }catch
                {

                }



                // This provider writes TabOutterImage as a full pack URI, while the other
                // providers write TabInnerImage as a relative path.
                TabOutterImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\" + tabOutterImage +".png";
            }
            catch
            {

            }
        }
    }

    /// <summary>
    /// This constructor sets only the side image and leaves TabInnerImage to RefreshTabImages.
    /// </summary>
    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {
        public NotePositioningTabProvider()
        {
            TAG = "NotesPositioning";
            DisplayName = "Note Positioning";

            TabOutterImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NotePositioningSide.png";
        }





        /// <summary>
        /// The underline flags count only when PutNoteUnderlines is on. Suffixes are appended in
        /// the fixed order T, B, L, R, then C for joined corners. For example, underlines on with
        /// top and left set and corners joined gives NotePositioningTLC.png, while everything off
        /// gives NotePositioning.png. Any exception leaves TabInnerImage unchanged.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabInnerImage = "NotePositioning";




                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop) tabInnerImage += "T";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom) tabInnerImage += "B";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft) tabInnerImage += "L";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight) tabInnerImage += "R";


                }

                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
                    tabInnerImage += "C";

                tabInnerImage += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + tabInnerImage;
            }
            catch
            {

            }
        }
    }





    public class OpeningsSettings
    {
        string CurrentNode = "Main";
        string CurrentTab = "InView";


       
        public OpeningsSettings()
        {

            
        }


    }




    public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
    {
        public CommonDimensioningInViewTabProvider()
        {
            TAG = "CommonDimensioningInView";
            DisplayName = "Common Dimensioning in View";

            TabOutterImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\CommonDimensioningSide.png";
        }





        /// <summary>
        /// Appends F, S and B, in that order, for each of Front, Side and Back that returns true.
        /// Front and Back alone give CommonDimensioningFB.png, and none of them gives
        /// CommonDimensioning.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabInnerImage = "CommonDimensioning";





                if (settings.MainElementPriorities.Front()) tabInnerImage += "F";
                if (settings.MainElementPriorities.Side()) tabInnerImage += "S";
                if (settings.MainElementPriorities.Back()) tabInnerImage += "B";
                

              

                tabInnerImage += ".png";

               TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\"+ tabInnerImage ;
            }
            catch
            {

            }
        }
    }

    public class DimensioningRulesTabProvider : TreeViewTabProviderBase
    {
        public DimensioningRulesTabProvider()
        {
            TAG = "DimensioningRules";
            DisplayName = "Dimensioning Rules";

            TabOutterImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensioningRulesSide.png";
        }





        /// <summary>
        /// One rule value cannot match both checks, so at most one suffix is added. TopLeft gives
        /// DimensioningRulesTL.png, NorthSouth gives DimensioningRulesNS.png, and any other rule
        /// gives the bare name.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabInnerImage = "DimensioningRules";





                if (settings.PositioningRule == DimensionPositioningRules.TopLeft)
                    tabInnerImage += "TL";

                if (settings.PositioningRule == DimensionPositioningRules.NorthSouth)
                    tabInnerImage += "NS";



                tabInnerImage += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + tabInnerImage;
            }
            catch
            {

            }
        }
    }

    public class NonStandartCutsTabProvider : TreeViewTabProviderBase
    {
        public NonStandartCutsTabProvider()
        {
            TAG = "NonStandartCuts";
            DisplayName = "NonStandardCuts";

            TabOutterImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NonStandartCutsSide.png";
        }





        /// <summary>
        /// The positioning suffix comes first and the join flag second, so TopLeft with
        /// JoinNonStandartCuts set gives NonStandartCutsTLJ.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabInnerImage = "NonStandartCuts";





                if (settings.PositioningRule == DimensionPositioningRules.TopLeft)
                    tabInnerImage += "TL";

                else if (settings.PositioningRule == DimensionPositioningRules.NorthSouth)
                    tabInnerImage += "NS";





                if (settings.JoinNonStandartCuts)
                    tabInnerImage += "J";



                tabInnerImage += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + tabInnerImage;
            }
            catch
            {

            }
        }
    }

    public class StandartCutsTabProvider : TreeViewTabProviderBase
    {
        public StandartCutsTabProvider()
        {
            TAG = "StandartCuts";
            DisplayName = "StandardCuts";

            TabOutterImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\StandartCutsSide.png";
        }





        /// <summary>
        /// JoinStandartAndNonStandartCuts takes precedence, and when it is set JoinStandartCuts is
        /// not read. For example, NorthSouth with both flags set gives StandartCutsNSJALL.png, and
        /// with only JoinStandartCuts it gives StandartCutsNSJ.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabInnerImage = "StandartCuts";





                if (settings.PositioningRule == DimensionPositioningRules.TopLeft)
                    tabInnerImage += "TL";

                else if (settings.PositioningRule == DimensionPositioningRules.NorthSouth)
                    tabInnerImage += "NS";



                if (settings.JoinStandartAndNonStandartCuts)
                    tabInnerImage += "JALL";
                else if (settings.JoinStandartCuts)
                    tabInnerImage += "J";



                tabInnerImage += ".png";

                TabInnerImage =  "..\\Resources\\Images\\SM\\Tabs\\" + tabInnerImage;
            }
            catch
            {

            }
        }
    }

    public class OpeningsTabProvider : TreeViewTabProviderBase
    {
        public OpeningsTabProvider()
        {
            TAG = "Openings";
            DisplayName = "Openings";

            TabOutterImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\OpeningsSide.png";
        }





        /// <summary>
        /// A DO or DC suffix always comes last, chosen by whether CutIsOpeningIfBiggerThen exceeds
        /// 4. For example, TopLeft with joined openings and a threshold of 5 gives
        /// OpeningsTLJDO.png. A threshold of exactly 4 is not greater than 4, so it gives
        /// OpeningsTLJDC.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabInnerImage = "Openings";





                if (settings.PositioningRule == DimensionPositioningRules.TopLeft)
                    tabInnerImage += "TL";

                else if (settings.PositioningRule == DimensionPositioningRules.NorthSouth)
                    tabInnerImage += "NS";





                if (settings.JoinOpeningsInOneLine)
                    tabInnerImage += "J";


                if (settings.CutIsOpeningIfBiggerThen > 4)
                    tabInnerImage += "DO";

                else
                    tabInnerImage += "DC";

                tabInnerImage += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + tabInnerImage;
            }
            catch
            {

            }
        }
    }



    /// <summary>
    /// Tab for splitting dimensions on equality, whose images use the JointDimensions base name.
    /// </summary>
    public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
    {
        public MeSlitOnEqualityTabProvider()
        {
            TAG = "MESlitOnEquality";
            DisplayName = "Split Dimensions on Equality";

            TabOutterImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\JointDimensionsSide.png";
        }





        /// <summary>
        /// Reads only MainElementSplitOnEquality, whose PropertyChanged the window subscribes. The
        /// flag on gives JointDimensionsJ.png and off gives JointDimensions.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabInnerImage = "JointDimensions";


                if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
                    tabInnerImage += "J";

                tabInnerImage += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + tabInnerImage;
            }
            catch
            {

            }
        }
    }

    public class SmartDimensioningTabProvider : TreeViewTabProviderBase
    {
        public SmartDimensioningTabProvider()
        {
            TAG = "SmartDimensioningTabTemplate";
            // The caption is read from Localization once, when the tab is constructed.
            DisplayName = Localization.GetString("globalCaptionSmartDimensions");

            TabOutterImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\SmartDimensionsSide.png";
            TabInnerImage = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\SmartDimensionsBottom.png";
        }





        /// <summary>
        /// Both images are fixed in the constructor. This empty method still lets the reflection
        /// lookup find and call it, with no effect.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
          
        }
    }


    
    
}
