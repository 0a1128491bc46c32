/*
 * Holds a member filter for CNC export as a persisted FilteringRules value and a view model used
 * while the rules are edited. ShowFiltersCommand opens a ThreeFilterWindow bound to FilterRulesVm;
 * the view model is first filled from FilterRules, and on confirmation it is converted back into a
 * new FilterRules. XmlSerializer writes FilterRules, while the command, the view model and Filter
 * carry XmlIgnore.
 */
using TorriNix.Common.Filtering.Implementations;
using TorriNix.Common.Filtering.Interfaces;
using TorriNix.Common.Filtering.Model;
using TorriNix.CommonControls.Filtering.Implementations.FilteringElements.Model;
using TorriNix.CommonControls.Filtering.Implementations.Persistance;
using TorriNix.Revit.FramingExtensions4D.Forms.SmartDetails.View;
using TorriNix.Wpf.Extensions.Base;
using Autodesk.Revit.DB;
using System.Windows.Input;
using System.Xml.Serialization;


namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
   public class MembersFilter : BindableBase
   {
		#region Fields New

		private FilteringBy3ViewModel<Element, Parameter, object> _filterRulesVm = new FilteringBy3ViewModel<Element, Parameter, object>();

		#endregion


		private ICommand _showFiltersCommand { get; set; }

		[XmlIgnore]
		public ICommand ShowFiltersCommand
		{
			get
			{
				if (this._showFiltersCommand == null)
				{
					// Created on first read, so each instance gets one command bound to its own
					// ExecuteShowFiltersCommand; a value assigned through the setter is returned
					// instead.
					this._showFiltersCommand = new RelayCommand((param) => this.ExecuteShowFiltersCommand(param));
				}

				return this._showFiltersCommand;
			}

			set
			{
				this._showFiltersCommand = value;
			}
		}

		[XmlIgnore()]
		public FilteringBy3ViewModel<Element, Parameter, object> FilterRulesVm
		{
			get
			{
				return _filterRulesVm;
			}
			set
			{
				_filterRulesVm = value;
				OnPropertyChanged(nameof(FilterRulesVm));
			}
		}

		private void ExecuteShowFiltersCommand(object param)
		{
			// Any exception is shown to the user and leaves FilterRules as it was.
			try
			{
				var wnd = new ThreeFilterWindow();
				PersitedFilterWithBooleanOperationManager<Element, Parameter>.SetValuesByConfig(FilterRulesVm, FilterRules);
				wnd.DataContext = FilterRulesVm;
				// The command parameter becomes the window title, so a null parameter leaves the
				// title null.
				wnd.Title = param?.ToString();
				// ShowDialog returns null or false when the window closes without confirmation, so
				// FilterRules is replaced only on true.
				if (wnd.ShowDialog() == true)
				{
					FilterRules = PersitedFilterWithBooleanOperationManager<Element, Parameter>.Convert(FilterRulesVm);
				}
			}
			catch (System.Exception ex)
			{
				Autodesk.Revit.UI.TaskDialog.Show("Error", ex.Message);
			}
		}

		#region Old

		public FilteringRules FilterRules { get; set; } = new FilteringRules();

		[XmlIgnore()]
		public IFilter<Element> Filter { get; set; } = new EmptyFilter<Element>();

		#endregion
	}
}
