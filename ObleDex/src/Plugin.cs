/*
 * Holds the language code and translator that every report and subreport share statically.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace ObleDex
{
    public class Plugin
    {
        public static VellerelUtils.Utilities.TraduceDataList Traduce { get; set; }

        public static string Lenguaje { get; set; }
    }

}
