/*
 * Settings are read from appSettings once, on first use of Config; a missing integer key reads as
 * 0 and a missing boolean as false.
 */
using System;
using System.Configuration;

namespace EvveNix
{
    static class Config
    {
        /// <summary>
        /// Unlike the other settings, a missing or unknown RunMode throws here and fails Config's
        /// initialization.
        /// </summary>
        public static RunMode runMode = (RunMode)Enum.Parse(typeof(RunMode), ConfigurationManager.AppSettings["RunMode"]);
        public static int randomness = Convert.ToInt32(ConfigurationManager.AppSettings["randomness"]);
        public static int totalRemainingMoves = Convert.ToInt32(ConfigurationManager.AppSettings["totalRemainingMoves"]);
        public static int hashSizeInMB = Convert.ToInt32(ConfigurationManager.AppSettings["hashSizeInMB"]);
        public static bool enableLogs = Convert.ToBoolean(ConfigurationManager.AppSettings["enableLogs"]);
        public static bool ponderIsAllowed = Convert.ToBoolean(ConfigurationManager.AppSettings["ponderIsAllowed"]);
    }
}
