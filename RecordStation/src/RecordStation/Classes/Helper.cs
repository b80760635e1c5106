/*
 * Static helper class that, as shown, holds just a class name constant and an NLog logger.
 */
using System.Windows.Forms;
using NLog;
using KimUtils.ExtensionMethods;
namespace RecordStation.Classes
{
    /// <summary>
    /// Класс с полезными методами
    /// </summary>
    public static class Helper
    {
        const string className = "Helper";
        private static Logger log = LogManager.GetCurrentClassLogger();
    }
}
