/*
 * Opens the Home window when this window's button is clicked, copying this window's background to
 * Home and the button's background to Home's two chart buttons, then closes itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace LawFirm
{
    /// <summary>
    /// Interaction logic for Welcome.xaml
    /// </summary>
	public partial class MainWindow : Window
	{
	    public MainWindow()
		{
			this.InitializeComponent();
		}

        private void button_Click(object sender, RoutedEventArgs e)
        {
            Home home = new Home();
            home.Background = this.Background;
            home.prodgraph1.Background = button.Background;
            home.prodgraph2.Background = button.Background;
            home.Show();
            
            Close();
        }
	}
}
