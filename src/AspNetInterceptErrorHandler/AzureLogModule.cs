using System;
using System.Web;
using System.Web.Configuration;
using ObmeNia.Logger;

namespace AspNetInterceptErrorHandler
{
    /// <summary>
    /// Http module that automatically logs errors and cases on Azure FileStorage
    /// </summary> 
    public class AzureLogModule : IHttpModule
    {
        static ObmeNiaLogger _LOGGER;

        /// <summary>
        /// Inititalize logger with config section
        /// </summary> 
        static AzureLogModule()
        {
            // Runs once per AppDomain before first use, so every module instance shares this one
            // logger built from the section.
            ConfigurationErrorWeb section = WebConfigurationManager.GetSection("ConfigurationErrorWeb") as ConfigurationErrorWeb;
            _LOGGER = ObmeNiaFactory.Default(section.ApplicationKey, section.DeviceKey, section.OwnerKey, section.Layout, section.IsTakingPictureEnabled);
        }

        /// <summary>
        /// Dispose module
        /// </summary> 
        public void Dispose()
        {
        }

        /// <summary>
        /// assign error handler
        /// </summary> 
        public void Init(HttpApplication context)
        {
            // ASP.NET may create several HttpApplication instances, each calling Init, so each one
            // subscribes its own handler.
            context.Error += new EventHandler(context_Error);
        }
   
        /// <summary>
        /// log exception
        /// </summary> 
        private void context_Error(object sender, EventArgs e)
        {
            try
            {
                HttpApplication application = sender as HttpApplication;
                if (application == null)
                {
                    _LOGGER.Fatal(sender);
                    return;
                }

                // The error is read but not cleared, so ASP.NET's normal error handling still runs
                // afterwards.
                Exception exception = application.Server.GetLastError();
                _LOGGER.Fatal(exception); 
            }

            catch (Exception)
            {
                //shhhh...
            }
        }
    }
}
