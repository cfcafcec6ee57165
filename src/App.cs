/*
 * Starts the WPF application: Main creates the App, has InitializeComponent set the relative
 * startup window URI, then calls Run, which loads that window and keeps the message loop running
 * until the application shuts down.
 */
#pragma warning disable 1591

namespace LawFirm {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;
    
    
    /// <summary>
    /// App
    /// </summary>
    public class App : System.Windows.Application {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            
            this.StartupUri = new System.Uri("src/Welcome.xaml", System.UriKind.Relative);
        }
        
        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.STAThreadAttribute()]
        public static void Main() {
            // Main carries STAThread because WPF windows must be created on a single-threaded
            // apartment thread.
            LawFirm.App app = new LawFirm.App();
            app.InitializeComponent();
            app.Run();
        }
    }
}

#pragma warning restore 1591
