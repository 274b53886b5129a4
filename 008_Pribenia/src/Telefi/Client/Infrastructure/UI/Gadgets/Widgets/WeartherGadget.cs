/*
 * WPF control that exposes a button type and a weather model as dependency properties. Its
 * appearance comes from a default style keyed to its own type.
 */
namespace Pribenia.Telefi.Client.Infrastructure.UI.Gadgets.Widgets
{
	#region Références
	using Models;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using Containers;
	#endregion

	public class WeartherGadget : Control, IGadget
	{
		public static readonly DependencyProperty ButtonTypeProperty;
		public static readonly DependencyProperty MeteoProperty;


		static WeartherGadget()
		{
			ButtonTypeProperty = DependencyProperty.Register("ButtonType", typeof (OptionButtonTypes), typeof (WeartherGadget), new UIPropertyMetadata(OptionButtonTypes.Other));

			// This default MeteoModel is created once and shared by every instance that doesn't
			// set Meteo. Changing its fields through one gadget therefore changes what all such
			// gadgets show.
			MeteoProperty = DependencyProperty.Register("Meteo", typeof(MeteoModel), typeof(WeartherGadget), new UIPropertyMetadata(new MeteoModel { Ville="Wasquehal", Pays="France", Degres=-1, TypeMeteo="Neigeux", SourceImg="/Pribenia.Telefi.Client.Infrastructure.UI;component/Gadgets/Images/weather.png"}));
			
			// Overriding DefaultStyleKey makes WPF look for a theme style keyed to this type.
			// Without that style, the control has no template.
			DefaultStyleKeyProperty.OverrideMetadata(typeof (WeartherGadget), new FrameworkPropertyMetadata(typeof (WeartherGadget)));


		}

		public OptionButtonTypes ButtonType
		{
			get { return (OptionButtonTypes) GetValue(ButtonTypeProperty); }
			set { SetValue(ButtonTypeProperty, value); }
		}
		public MeteoModel Meteo
		{
			get { return (MeteoModel)GetValue(MeteoProperty); }
			set { SetValue(MeteoProperty, value); }
		}

	}
}
