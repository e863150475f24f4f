using System;

using ObmeNia.Logger;

namespace ObmeNia.Logger.Example
{
    /// <summary>
    /// Logs the words given on the command line as one Info entry
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // Default builds the logger only on its first call; this layout prints the time, the
            // upper-cased level and the message.
            ObmeNiaLogger logger = ObmeNiaFactory.Default("ExampleApplication", Environment.MachineName, Environment.UserName, "${longdate}|${level:uppercase=true}|${message}", false);

            // With no arguments the message is an empty string.
            logger.Info(string.Join(" ", args));
        }
    }
}
