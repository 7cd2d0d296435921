/*
 * Builds three full file paths at startup by joining the application's startup folder with file
 * names read from appSettings keys in the configuration file.
 */
using System.IO;
using System.Configuration;

namespace JALRATO
{
    class XMLFileConstants
    {
        /// <summary>
        /// Static initializers run in textual order, so this folder is set before the three paths
        /// below combine it.
        /// </summary>
        private static string ApplicationPath = System.Windows.Forms.Application.StartupPath;
        public static string RedEdge = Path.Combine(ApplicationPath, ConfigurationSettings.AppSettings["RedEdgeParameter"]);
        public static string Area = Path.Combine(ApplicationPath, ConfigurationSettings.AppSettings["Area"]);
        public static string Expression = Path.Combine(ApplicationPath, ConfigurationSettings.AppSettings["Expression"]);
    }
}
