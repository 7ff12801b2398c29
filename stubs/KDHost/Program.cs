// Stand-in for the KD host program: it does the host's part for the AsistCeramica plug-in and no more.
// It opens the scene file given on the command line in the KD.SDK stand-in, loads
// Plugins\AsistCeramica\AsistCeramica.dll beside this program, creates its Plugin and calls
// OnAppStartAfter(0). It then shows a plain host window, titled with the scene file, whose menu holds
// one item for each item registered with InsertMenuItem: picking one calls the registered method by its
// dll, class and method names on the same Plugin. The last registered item is called once by itself
// when the window opens; the program ends when the host window is closed.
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

            var ventana = new Form { Text = "KD - " + Path.GetFileName(args[0]), Width = 800, Height = 600 };
            var menu = new MenuStrip();
            foreach (ElementoMenu registrado in Appli.ElementosMenu)
            {
                menu.Items.Add(registrado.Texto, null, (s, e) => LlamarElemento(carpetaPrograma, plugin, registrado));
            }
            ventana.MainMenuStrip = menu;
            ventana.Controls.Add(menu);
            ventana.Shown += (s, e) => ventana.BeginInvoke((Action)(() => LlamarElemento(carpetaPrograma, plugin, elemento)));

            Application.Run(ventana);
            return 0;
        }

        /// <summary>
        /// What the host does when the user picks a menu item: the item names the dll (in the plug-ins
        /// folder), the class and the method to call.
        /// </summary>
        private static void LlamarElemento(string carpetaPrograma, object plugin, ElementoMenu elemento)
        {
            Assembly ensambladoMenu = Assembly.LoadFrom(Ruta(carpetaPrograma, CarpetaPlugin + elemento.Dll));
            Type claseMenu = BuscarClase(ensambladoMenu, elemento.Clase);
            object instancia = claseMenu == plugin.GetType() ? plugin : Activator.CreateInstance(claseMenu);
            Invocar(instancia, elemento.Metodo);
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
    }
}
