/*
 * Holds the smart-assemblies dimensioning settings as bindable objects. The root view model keeps
 * the simple options itself and puts the rest in part objects: main-element sides, main-element
 * visibility, splitting on equality, and dimension priorities with note settings. The lists start
 * with one entry for each side or each item type, none of them selected. Callers read the sides
 * through helper methods and the item priorities by walking the entries.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Prism.Events;
using TorriNix.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using TorriNix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using TorriNix.Wpf.Extensions.Base;
using TorriNix.Wpf.Extensions.ObservableCollections;

namespace TorriNix.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// The smart-assemblies dimensioning settings. Every setting raises change notification, on
    /// this object or on the part that holds it, so the tab pictures can follow.
    /// </summary>
    public class SmartAssembliesSettingsVM : BindableBase
    {
        public IEventAggregator _eventAggregator;

        private DimensionPositioningRules _positioningRule;
        private bool _joinNonStandartCuts;
        private bool _joinStandartCuts;
        private bool _joinStandartAndNonStandartCuts;
        private bool _joinOpeningsInOneLine;
        private double _cutIsOpeningIfBiggerThen;

        /// <summary>
        /// Each part is created together with the root. Replacing a part through its setter raises
        /// no notification on this object.
        /// </summary>
        public MainElementPrioritiesVM MainElementPriorities { get; set; } = new MainElementPrioritiesVM();

        public VisibilityMainElementVM VisibilityMainElement { get; set; } = new VisibilityMainElementVM();

        public MainElementSplitOnEqualityVM MainElementSplitOnEquality { get; set; } = new MainElementSplitOnEqualityVM();

        public DimensionPrioritiesVM DimesnionPrioritys { get; set; } = new DimensionPrioritiesVM();

        /// <summary>
        /// Each setter in this file raises PropertyChanged on every assignment, even when the value
        /// does not change.
        /// </summary>
        public DimensionPositioningRules PositioningRule
        {
            get => _positioningRule;
            set { _positioningRule = value; OnPropertyChanged(); }
        }

        public bool JoinNonStandartCuts
        {
            get => _joinNonStandartCuts;
            set { _joinNonStandartCuts = value; OnPropertyChanged(); }
        }

        public bool JoinStandartCuts
        {
            get => _joinStandartCuts;
            set { _joinStandartCuts = value; OnPropertyChanged(); }
        }

        public bool JoinStandartAndNonStandartCuts
        {
            get => _joinStandartAndNonStandartCuts;
            set { _joinStandartAndNonStandartCuts = value; OnPropertyChanged(); }
        }

        public bool JoinOpeningsInOneLine
        {
            get => _joinOpeningsInOneLine;
            set { _joinOpeningsInOneLine = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// A cut larger than this is dimensioned as an opening.
        /// </summary>
        public double CutIsOpeningIfBiggerThen
        {
            get => _cutIsOpeningIfBiggerThen;
            set { _cutIsOpeningIfBiggerThen = value; OnPropertyChanged(); }
        }
    }

    /// <summary>
    /// The sides of the main element that can be dimensioned. MainElementPrioritiesVM holds one
    /// entry for each value.
    /// </summary>
    public enum MainElementSide
    {
        Front,
        Side,
        Back
    }

    /// <summary>
    /// Whether the main element is dimensioned on one of its sides.
    /// </summary>
    public class MainElementPriorityVM : BindableBase
    {
        private bool _isSelected;

        public MainElementSide Side { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set { _isSelected = value; OnPropertyChanged(); }
        }
    }

    /// <summary>
    /// The sides of the main element that are dimensioned, one entry a side.
    /// </summary>
    public class MainElementPrioritiesVM
    {
        /// <summary>
        /// Starts with one entry for each side, in the order Front, Side, Back, all unselected.
        /// Front(), Side() and Back() therefore return false until a side is picked.
        /// </summary>
        public ObservableCollectionEx<MainElementPriorityVM> Priorities { get; set; } = new ObservableCollectionEx<MainElementPriorityVM>
        {
            new MainElementPriorityVM { Side = MainElementSide.Front },
            new MainElementPriorityVM { Side = MainElementSide.Side },
            new MainElementPriorityVM { Side = MainElementSide.Back }
        };

        public bool Front() => IsSelected(MainElementSide.Front);

        public bool Side() => IsSelected(MainElementSide.Side);

        public bool Back() => IsSelected(MainElementSide.Back);

        /// <summary>
        /// True when at least one entry for the side is selected. An empty list, or a side with no
        /// entry, gives false; if a side has duplicate entries, any one of them being selected
        /// counts. For example, with only Back selected, Back() is true and Front() is false.
        /// </summary>
        private bool IsSelected(MainElementSide side) => Priorities.Any(x => x.Side == side && x.IsSelected);
    }

    /// <summary>
    /// Whether the main element is shown; any change of it marks the settings as modified.
    /// </summary>
    public class VisibilityMainElementVM : BindableBase
    {
        /// <summary>
        /// The main element is shown by default.
        /// </summary>
        private bool _isVisible = true;
        private bool _isModified;

        public bool IsVisible
        {
            get => _isVisible;
            set { _isVisible = value; OnPropertyChanged(); }
        }

        public bool IsModified
        {
            get => _isModified;
            // Only SettingsChangeed sets this flag. The check raises notification only when the
            // value actually changes, so edits after the first one raise no further IsModified
            // events.
            private set
            {
                if (_isModified != value)
                {
                    _isModified = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Has the PropertyChanged handler signature. A change to any property other than
        /// IsModified marks the settings as modified, and so does a call with null event arguments.
        /// Skipping IsModified stops the flag's own notification from counting as an edit when the
        /// handler listens to this object. Nothing here resets the flag to false.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            if (e?.PropertyName != nameof(IsModified))
            {
                IsModified = true;
            }
        }
    }

    public class MainElementSplitOnEqualityVM : BindableBase
    {
        private bool _splitDimensionsOnEquality;

        public bool SplitDimensionsOnEquality
        {
            get => _splitDimensionsOnEquality;
            set { _splitDimensionsOnEquality = value; OnPropertyChanged(); }
        }
    }

    /// <summary>
    /// One dimensionable item in the priority list.
    /// </summary>
    public class DimensionPriorityVM : BindableBase
    {
        private bool _isSelected;

        /// <summary>
        /// Item raises no notification, so bindings do not see it if Item is changed after the
        /// entry is created.
        /// </summary>
        public DimensionableItemType Item { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set { _isSelected = value; OnPropertyChanged(); }
        }
    }

    /// <summary>
    /// Where notes go and how they are underlined.
    /// </summary>
    public class NotePositioningSettingsVM : BindableBase
    {
        /// <summary>
        /// All note options start as false.
        /// </summary>
        private bool _putNoteUnderlines;
        private bool _noteUnderlineTop;
        private bool _noteUnderlineBottom;
        private bool _noteUnderlineLeft;
        private bool _noteUnderlineRight;
        private bool _joinDimensionCorners;

        public bool PutNoteUnderlines
        {
            get => _putNoteUnderlines;
            set { _putNoteUnderlines = value; OnPropertyChanged(); }
        }

        public bool NoteUnderlineTop
        {
            get => _noteUnderlineTop;
            set { _noteUnderlineTop = value; OnPropertyChanged(); }
        }

        public bool NoteUnderlineBottom
        {
            get => _noteUnderlineBottom;
            set { _noteUnderlineBottom = value; OnPropertyChanged(); }
        }

        public bool NoteUnderlineLeft
        {
            get => _noteUnderlineLeft;
            set { _noteUnderlineLeft = value; OnPropertyChanged(); }
        }

        public bool NoteUnderlineRight
        {
            get => _noteUnderlineRight;
            set { _noteUnderlineRight = value; OnPropertyChanged(); }
        }

        public bool JoinDimensionCorners
        {
            get => _joinDimensionCorners;
            set { _joinDimensionCorners = value; OnPropertyChanged(); }
        }
    }

    /// <summary>
    /// The dimensionable items in priority order, one entry for each item type, and the note
    /// settings.
    /// </summary>
    public class DimensionPrioritiesVM
    {
        /// <summary>
        /// Built from the DimensionableItemType values in declaration order, with None left out.
        /// That gives ten entries, HorizontalEdge to WorkShopElement, none of them selected. A new
        /// enum member joins the list at its declared place.
        /// </summary>
        public List<DimensionPriorityVM> Priority { get; set; } = System.Enum.GetValues(typeof(DimensionableItemType))
            .Cast<DimensionableItemType>()
            .Where(x => x != DimensionableItemType.None)
            .Select(x => new DimensionPriorityVM { Item = x })
            .ToList();

        public NotePositioningSettingsVM NotePositioningSettings { get; set; } = new NotePositioningSettingsVM();
    }
}
