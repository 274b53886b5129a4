// Stand-in for Telerik's XAML namespace mapping (Telerik RadControls for WPF are not served):
// the xmlns "http://schemas.telerik.com/2008/xaml/presentation" reaches the chart and its parts.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.Charting")]
[assembly: XmlnsPrefix("http://schemas.telerik.com/2008/xaml/presentation", "telerik")]
