/*
 * Exposes static, publicly writable settings: a mode, a project code, a project type and two
 * version strings.
 */
using MFtcUtils.Digest.Enumerators;

namespace BellaRix
{
    public static class Configuration
    {
        public static int Mode = 1;
        public static int LibProjectCode = 1;
        public static ProjectType ProjectType = ProjectType.Two_Bodies_Problem;
        /// <summary>
        /// Both versions are plain strings and are not parsed or compared here.
        /// </summary>
        public static string ProjectVersion = "12.0.4.7";
        public static string ReleaseVersion = "12.0.0.0";
    }
}
