/*
 * Provides an abstract base that links drag and drop to the list supplied by a subclass, plus two
 * converters that turn a block's ReferenceStatus into an icon or a message. The base builds a new
 * DragDropManager on each DataContext change and hands it the new context as its IDragDropHandler.
 * Both converters read an optional string parameter, parsed as a bool, that selects the
 * internal-reference variant. A null, empty or unparseable parameter counts as false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using WpfControlsDll.util;
using WpfControlsDll.Manager.Block.ViewModel;

namespace WpfControlsDll.Manager.Block
{
	public abstract class BlockListControl : UserControl
	{
		DragDropManager<ListViewItem> dragDrop;

		protected abstract ItemsControl ListControl { get; }
		
		#region Konstruktor/Destruktor
		public BlockListControl()
		{
			this.DataContextChanged += BlockControl_DataContextChanged;
		}

		void BlockControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// ListControl is read on every change, so the subclass must have its list ready before
			// the DataContext is set. A context that does not implement IDragDropHandler arrives
			// as null.
			dragDrop = new DragDropManager<ListViewItem>(ListControl, e.NewValue as IDragDropHandler);
			dragDrop.UseOriginalDragImageSize = true;

		}
		#endregion
	}
	
	/// <summary>
	/// The value must be a boxed ReferenceStatus, because the cast in Convert fails for anything
	/// else. Icons are looked up by key in a CadResourceImageList owned by each converter instance
	/// and then passed to the BitmapConverter base.
	/// </summary>
	internal class StatusImageConverter : WpfControlsDll.Converter.BitmapConverter
	{
		CadResourceImageList resourceList_ = new CadResourceImageList();
		public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			BlockViewModelBase.ReferenceStatus status = (BlockViewModelBase.ReferenceStatus)value;
			
			string blockLib = parameter as string;
			bool blockLibRef;
			// bool.TryParse ignores case, so "True" and "true" both select the internal-reference
			// icon, while "yes" falls back to false.
			if( string.IsNullOrEmpty(blockLib) || !bool.TryParse(blockLib, out blockLibRef) )
				blockLibRef = false;
			
			switch( status )
			{
				case BlockViewModelBase.ReferenceStatus.UpToDate:
				// UpToDate and NotLoaded share a branch. With parameter "true" they show the
				// information icon; with "false" they fall through and get no icon.
				case BlockViewModelBase.ReferenceStatus.NotLoaded:
					if( blockLibRef )
						return base.Convert(resourceList_["information_"], targetType, parameter, culture);
					break;
				
				case BlockViewModelBase.ReferenceStatus.NotFound:
					return base.Convert(resourceList_["critical_"], targetType, parameter, culture);
				
				case BlockViewModelBase.ReferenceStatus.NotUpToDate:
					return base.Convert(resourceList_["warning_"], targetType, parameter, culture);
			}
			// Reached for UpToDate or NotLoaded without the internal flag, and for any status not
			// listed above.
			return null;
		}
	}
	/// <summary>
	/// Maps each ReferenceStatus to a translated message. The parameter picks the internal or
	/// external wording only for UpToDate and NotUpToDate; NotLoaded and NotFound each have one
	/// message.
	/// </summary>
	internal class StatusMessageConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			BlockViewModelBase.ReferenceStatus status = (BlockViewModelBase.ReferenceStatus)value;
			
			string blockLib = parameter as string;
			bool blockLibRef = false;
			if( string.IsNullOrEmpty(blockLib) || !bool.TryParse(blockLib, out blockLibRef) )
				blockLibRef = false;
			
			switch( status )
			{
				case BlockViewModelBase.ReferenceStatus.UpToDate:
					if( blockLibRef )
					return CutilDotNet.Translation.TrtMsg.Get(default(CutilDotNet.Translation.TrtMsg.Group), 10786, "Interne Referenz ist aktuell");
					else
					return CutilDotNet.Translation.TrtMsg.Get(default(CutilDotNet.Translation.TrtMsg.Group), 10032, "Externe Referenz ist aktuell");

				case BlockViewModelBase.ReferenceStatus.NotLoaded:
					return CutilDotNet.Translation.TrtMsg.Get(default(CutilDotNet.Translation.TrtMsg.Group), 10031, "Externe Referenz ist nicht geladen");

				case BlockViewModelBase.ReferenceStatus.NotFound:
					return CutilDotNet.Translation.TrtMsg.Get(default(CutilDotNet.Translation.TrtMsg.Group), 10034, "Zeichnung nicht gefunden");
				
				case BlockViewModelBase.ReferenceStatus.NotUpToDate:
					if( blockLibRef )
					return CutilDotNet.Translation.TrtMsg.Get(default(CutilDotNet.Translation.TrtMsg.Group), 10787, "Interne Referenz ist nicht mehr aktuell");
					else
					return CutilDotNet.Translation.TrtMsg.Get(default(CutilDotNet.Translation.TrtMsg.Group), 10033, "Externe Referenz ist nicht mehr aktuell");
			}
			return null;
		}

		/// <summary>
		/// Only the one-way conversion is supported.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
