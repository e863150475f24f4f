using System;
using System.Windows;

namespace garderel
{
    public partial class App : Application
    {
        public App()
        {
            Startup += Application_Startup;
            InitializeComponent();
        }

        /// <summary>
        /// Shows the upload page, which posts the files to the hosting page's "uploadUrl" initParam
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // InitParams throws KeyNotFoundException when the hosting page passes no "uploadUrl".
            RootVisual = new MainPage { Uri = new UriBuilder(e.InitParams["uploadUrl"]) };
        }
    }
}
