// Stand-in for the KD host program: it does the host's part for the AsistCeramica plug-in and no more.
// It opens the scene file given on the command line in the KD.SDK stand-in, loads
// Plugins\AsistCeramica\AsistCeramica.dll beside this program, creates its Plugin, calls
// OnAppStartAfter(0), calls the method the plug-in registered with InsertMenuItem by its dll, class
// and method names (as when the user picks the menu item), and runs the message loop until the
// plug-in's windows are closed.
//
//   MONO_IOMAP=all mono KDHost.exe <scene file>
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using KD.SDK;

namespace KDHost
{
    static class Program
    {
        private const string CarpetaPlugin = @"Plugins\AsistCeramica\";
        private const string DllPlugin = "AsistCeramica.dll";
        private const string ClasePlugin = "Plugin";

        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Uso: KDHost.exe <fichero de escena>");
                return 2;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Appli.AbrirEscena(Path.GetFullPath(args[0]));

            string carpetaPrograma = Path.GetDirectoryName(Application.ExecutablePath);
            Assembly ensamblado = Assembly.LoadFrom(Ruta(carpetaPrograma, CarpetaPlugin + DllPlugin));
            object plugin = Activator.CreateInstance(BuscarClase(ensamblado, ClasePlugin));
            Invocar(plugin, "OnAppStartAfter");

            ElementoMenu elemento = Appli.ElementosMenu.LastOrDefault();
            if (elemento == null)
            {
                Console.Error.WriteLine("El plug-in no ha registrado ninguna opción de menú.");
                return 1;
            }
            Console.WriteLine("Opción de menú: " + elemento);

            // La opción nombra la dll (en la carpeta de plug-ins), la clase y el método que el host llama
            Assembly ensambladoMenu = Assembly.LoadFrom(Ruta(carpetaPrograma, CarpetaPlugin + elemento.Dll));
            Type claseMenu = BuscarClase(ensambladoMenu, elemento.Clase);
            object instancia = claseMenu == plugin.GetType() ? plugin : Activator.CreateInstance(claseMenu);
            Invocar(instancia, elemento.Metodo);

            Application.Run(new ContextoVentanasPlugin());
            return 0;
        }

        /// <summary>The host's paths use backslashes, as the plug-in's; they are mapped to the platform's.</summary>
        private static string Ruta(string carpeta, string relativa)
        {
            return Path.Combine(carpeta, relativa.Replace('\\', Path.DirectorySeparatorChar));
        }

        private static Type BuscarClase(Assembly ensamblado, string nombre)
        {
            Type clase = ensamblado.GetType(nombre) ?? ensamblado.GetTypes().FirstOrDefault(t => t.Name == nombre && t.IsClass && t.IsPublic);
            if (clase == null)
            {
                throw new InvalidOperationException(string.Format("No hay clase {0} en {1}", nombre, ensamblado.Location));
            }
            return clase;
        }

        /// <summary>Calls a plug-in method that takes the host's call parameters block (0 here).</summary>
        private static object Invocar(object instancia, string metodo)
        {
            MethodInfo info = instancia.GetType().GetMethod(metodo, new[] { typeof(int) });
            if (info == null)
            {
                throw new InvalidOperationException(string.Format("No hay método {0}(int) en {1}", metodo, instancia.GetType().FullName));
            }
            return info.Invoke(instancia, new object[] { 0 });
        }

        /// <summary>
        /// Message loop that ends once the plug-in has no window open. Forms the plug-in only hides
        /// (its wait window) stay in Application.OpenForms, so only visible ones count.
        /// </summary>
        private sealed class ContextoVentanasPlugin : ApplicationContext
        {
            private readonly Timer _Temporizador = new Timer { Interval = 250 };

            public ContextoVentanasPlugin()
            {
                _Temporizador.Tick += (s, e) =>
                {
                    if (!Application.OpenForms.Cast<Form>().Any(f => f.Visible))
                    {
                        _Temporizador.Stop();
                        ExitThread();
                    }
                };
                _Temporizador.Start();
            }
        }
    }
}
