// Stand-in for Telerik's XAML namespace mapping (Telerik RadControls for WPF are not served):
// the views' xmlns "http://schemas.telerik.com/2008/xaml/presentation" reaches the input controls.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: XmlnsPrefix("http://schemas.telerik.com/2008/xaml/presentation", "telerik")]
