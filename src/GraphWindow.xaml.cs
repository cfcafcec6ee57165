using System.Windows;

namespace LawFirm
{
    /// <summary>
    /// Interaction logic for GraphWindow.xaml
    /// </summary>
	public partial class GraphWindow : Window
	{
	    public GraphWindow()
		{
			// Creates LayoutRoot, which Home fills with a chart after construction.
			this.InitializeComponent();
		}
	}
}
