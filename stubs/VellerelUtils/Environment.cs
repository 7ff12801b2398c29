// Stand-in for VellerelUtils (the maker's own utility library), VellerelUtils.Application.Environment: where the
// running program keeps its language files.
using System;
using System.IO;
using System.Reflection;

namespace VellerelUtils.Application
{
    public static class Environment
    {
        /// <summary>The "Lang" folder beside the running program, ending with a separator.</summary>
        public static string LangLocation
        {
            get
            {
                Assembly programa = Assembly.GetEntryAssembly();
                string carpeta = programa != null ? Path.GetDirectoryName(programa.Location) : AppDomain.CurrentDomain.BaseDirectory;
                return Path.Combine(carpeta, "Lang") + Path.DirectorySeparatorChar;
            }
        }
    }
}
