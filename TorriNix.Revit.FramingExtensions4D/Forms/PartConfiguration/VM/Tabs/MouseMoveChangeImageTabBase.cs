/*
 * Lets a tree-view tab swap its 2D and 3D preview images while the pointer is over a caption, then
 * restore them. Subclasses set BaseImagePath and BaseImageName and call SetDefaultImages, which
 * puts the _2D picture in TabInnerImage and the _3D picture in TabOutterImage. MouseEnterCommand
 * passes the hovered UiGroupCaption to MouseEnter, which appends that caption's image suffixes to
 * the names; MouseLeaveCommand goes back to the defaults. Every path goes through
 * GetBaseImagePath, which reads GLOBAL_STATE on each call to choose the image folder.
 */
using Ac.Mui;
using TorriNix.CommonControls.UI.TreeConfiguration.Classes;
using TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using TorriNix.Wpf.Extensions.Base;
using TorriNix.Wpf.Extensions.EventsHandlers.WeakAction;
using System;
using System.Windows.Input;
using System.Xml.Serialization;
namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        /// <summary>
        /// Passes no add or remove actions to the base; every subclass shown here reaches the base
        /// through this constructor.
        /// </summary>
        public MouseMoveChangeImageTabBase()
            : base(null, null)
        {
        }

        private ICommand _mouseEnterCommand;
        private ICommand _mouseLeaveCommand;
        public int SelectedTypeTabIndex { get; set; }
        /// <summary>
        /// Both fields are read again each time a path is built, so they must be set before
        /// SetDefaultImages or any mouse command runs.
        /// </summary>
        public string BaseImagePath = "";
        public string BaseImageName = "";
        public MouseMoveChangeImageTabBase(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, 
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : 
            base(addTabAction, removeTabAction)
        {
        }

        public MouseMoveChangeImageTabBase(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab,
            WeakFunc<bool> canRemoveTab) :
            base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
        }

        /// <summary>
        /// For BaseImageName NailersMarking_Tab, this sets TabOutterImage to the resolved folder
        /// plus NailersMarking_Tab_3D.png and TabInnerImage to the resolved folder plus
        /// NailersMarking_Tab_2D.png.
        /// </summary>
        public void SetDefaultImages()
        {

            SetSecondaryImage("");
            SetPrimaryImage("");
        }

        /// <summary>
        /// A non-blank suffix gives name_3D_suffix.png, for example CNC_Mark_Tab_3D_B.png for
        /// suffix B; a null, empty or whitespace suffix falls back to name_3D.png.
        /// </summary>
        private void SetSecondaryImage(String parameter)
        {
            if (!String.IsNullOrWhiteSpace(parameter))
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
            }
            else
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D.png";
            }
        }

        /// <summary>
        /// Swaps only the leading images folder inside BaseImagePath and keeps the subfolders after
        /// it; if that folder text is absent, Replace returns the path unchanged.
        /// </summary>
        private String GetBaseImagePath()
        {
            var imagesFolder = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                                                 "component\\Forms\\PartConfiguration\\Resources\\Images";

            // For paths under NonSheathingParts, the folder to replace becomes that area's Images
            // folder, so the same host and steel checks map it to its own variants.
            if (BaseImagePath.Contains("NonSheathingParts"))
            {
                imagesFolder = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                         "component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images";
                // A non-default host tool type wins over the plain steel check and picks a Floor
                // folder: Metal for a steel tool, Wood otherwise.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != default(GLOBAL_STATE.FRAME_HOST_TOOL_TYPE))
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(imagesFolder, @"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                                                             @"component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorMetal");
                    }
                    return BaseImagePath.Replace(imagesFolder, @"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                                                         @"component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorWood");
                }
                if (GLOBAL_STATE.IsSteelTool())
                {
                    return BaseImagePath.Replace(imagesFolder, @"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                                                         @"component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesM");
                }
            }
            else
            {
                if (GLOBAL_STATE.FRAME_HOST_TYPE != default(GLOBAL_STATE.FRAME_HOST_TOOL_TYPE))
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(imagesFolder, @"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                                                             @"component\Forms\PartConfiguration\Resources\ImagesFloorMetal");
                    }
                    return BaseImagePath.Replace(imagesFolder, @"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                                                         @"component\Forms\PartConfiguration\Resources\ImagesFloorWood");
                }
                // For example, with the default host type and a steel tool,
                // Resources\Images\Tabs\CNC\ becomes Resources\ImagesM\Tabs\CNC\.
                if (GLOBAL_STATE.IsSteelTool())
                {
                    return BaseImagePath.Replace(imagesFolder, @"pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                                                         @"component\Forms\PartConfiguration\Resources\ImagesM");
                }
            }

            return BaseImagePath;
        }

        private void SetPrimaryImage(String parameter)
        {
            if (!String.IsNullOrWhiteSpace(parameter))
            {
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
            }
            else
            {
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D.png";
            }
        }
        /// <summary>
        /// XmlIgnore keeps this command, and MouseLeaveCommand, out of XML serialization of the
        /// tab.
        /// </summary>
        [XmlIgnore]
        public ICommand MouseEnterCommand
        {
            get

            {
                // Built on first read and reused after that; a value assigned through the setter
                // replaces it.
                return _mouseEnterCommand ?? (_mouseEnterCommand = new RelayCommandWithRS(param =>
                {
                    MouseEnter(param);
                }));
            }
            set { _mouseEnterCommand = value; }
        }
        [XmlIgnore]
        public ICommand MouseLeaveCommand
        {
            get

            {
                return _mouseLeaveCommand ?? (_mouseLeaveCommand = new RelayCommandWithRS(param =>
                {
                    MouseLeave(param);
                }));
            }
            set { _mouseLeaveCommand = value; }
        }

        /// <summary>
        /// Only a UiGroupCaption argument changes anything, and null or any other type leaves the
        /// images as they are. A blank image name falls back to that side's default, so a caption
        /// with only DisplayImage set restores the default 3D picture.
        /// </summary>
        private void MouseEnter(object param)
        {
            // Exceptions are swallowed; if one comes after the primary image was set, the new
            // inner image stays beside the previous outer image.
            try
            {
                if (param != null)
                {
                    var item = param as UiGroupCaption;
                    if (item != null)
                    {
                        if (!String.IsNullOrWhiteSpace(item.DisplayImage))
                        {
                            SetPrimaryImage(item.DisplayImage);
                        }
                        else
                        {
                            SetPrimaryImage("");
                        }

                        if (!String.IsNullOrWhiteSpace(item.DisplayImageSecondary))
                        {
                            SetSecondaryImage(item.DisplayImageSecondary);
                        }
                        else
                        {
                            SetSecondaryImage("");
                        }
                    }
                }
            }
            catch
            {
                // Ignore.
            }
        }

        /// <summary>
        /// Ignores its argument and restores the resting images.
        /// </summary>
        private void MouseLeave(object param)
        {
            SetDefaultImages();
        }
    }
}
