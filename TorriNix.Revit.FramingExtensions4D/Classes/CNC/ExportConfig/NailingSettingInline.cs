/*
 * Holds inline nailing settings for CNC export: an on/off flag, offsets from start, end and side,
 * the nail spacing and a nailing device index. Each setter stores its value and raises change
 * notification so bound controls refresh. InitNew builds a fresh instance, optionally with a given
 * spacing. Every other value keeps its default, which is zero or false except for a device index
 * of 12. PadsNailingConfiguration extends this class.
 */
using TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using TorriNix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules;
using TorriNix.Revit.UnitUtilities;
using TorriNix.Wpf.Extensions.Base;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using TorriNix.Wpf.Extensions;

namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	public class NailingSettingInline : UiGroupCaption
	{
		/// <summary>
		/// Perform incremental nailing
		/// </summary>
		protected bool _perform;

		/// <summary>
		/// Offset from Start = before starting point
		/// </summary>
		private double _startOffset;

		/// <summary>
		/// Offset from End = before ending point
		/// </summary>
		private double _endOffset;

		/// <summary>
		/// Offset from Side/fromEdge = from edge
		/// </summary>
		private double _sideOffset;

		/// <summary>
		/// Nailing spacing the distance between nails
		/// </summary>
		private double _nailingSpacing;

		/// <summary>
		/// Every new instance starts with index 12 rather than 0, and neither InitNew overload
		/// changes it.
		/// </summary>
		private int _nailingDeviceIndex = 12;

		#region Properties

		public bool Perform
		{
			get { return _perform; }
			set
			{
				_perform = value;
				OnPropertyChanged(nameof(Perform));
			}
		}

		public double StartOffset
		{
			get { return _startOffset; }
			set
			{
				_startOffset = value;
				OnPropertyChanged(nameof(StartOffset));
			}
		}

		public double EndOffset
		{
			get { return _endOffset; }
			set
			{
				_endOffset = value;
				OnPropertyChanged(nameof(EndOffset));
			}
		}

		public double SideOffset
		{
			get { return _sideOffset; }
			set
			{
				_sideOffset = value;
				OnPropertyChanged(nameof(SideOffset));
			}
		}

		public double NailingSpacing
		{
			get { return _nailingSpacing; }
			set
			{
				_nailingSpacing = value;
				OnPropertyChanged(nameof(NailingSpacing));
			}
		}

		public int NailingDeviceIndex
		{
			get { return _nailingDeviceIndex; }
			set
			{
				_nailingDeviceIndex = value;
				OnPropertyChanged(nameof(NailingDeviceIndex));
			}
		}

		#endregion

		#region Init

		public static NailingSettingInline InitNew()
		{
			return new NailingSettingInline()
			{
			};
		}

		/// <summary>
		/// Spacing goes through the property setter, which raises a notification before anything
		/// can be bound to the new object.
		/// </summary>
		public static NailingSettingInline InitNew(double nailingSpacing)
		{
			return new NailingSettingInline()
			{
				NailingSpacing = nailingSpacing,
			};
		}

		#endregion
	}
}
