// Stand-in for the KD host SDK (KD.SDK): the application object. It serves the scene the host opened
// and the host's supplier data, both read from a scene file (see LectorEscena.cs), and records the
// menu items plug-ins register. Only the members the AsistCeramica plug-in calls exist, plus two
// for the host program and the tests: Appli.AbrirEscena and Appli.ElementosMenu.
using System;
using System.Collections.Generic;
using KD.SDK.AppliEnum;

namespace KD.SDK
{
    public class Appli
    {
        private static Scene _EscenaActual = new Scene();
        private static List<ProveedorHost> _Proveedores = new List<ProveedorHost>();
        private static readonly List<ElementoMenu> _ElementosMenu = new List<ElementoMenu>();

        private readonly Catalog _Catalog = new Catalog();

        /// <summary>
        /// Opens a scene file (format in LectorEscena.cs) as the process-wide current scene, with its
        /// supplier data. Every Appli reaches it from then on; calling it again opens another scene.
        /// </summary>
        public static void AbrirEscena(string rutaFichero)
        {
            List<ProveedorHost> proveedores;
            Scene escena = LectorEscena.Leer(rutaFichero, out proveedores);
            _EscenaActual = escena;
            _Proveedores = proveedores;
        }

        /// <summary>Menu items registered with InsertMenuItem, in registration order.</summary>
        public static IReadOnlyList<ElementoMenu> ElementosMenu
        {
            get { return _ElementosMenu.AsReadOnly(); }
        }

        public Appli()
        {
        }

        /// <summary>The current scene (the last one opened with AbrirEscena).</summary>
        public Scene Scene
        {
            get { return _EscenaActual; }
        }

        public Catalog Catalog
        {
            get { return _Catalog; }
        }

        /// <summary>
        /// Records a menu item that calls method <paramref name="metodo"/> of class <paramref name="clase"/>
        /// in <paramref name="dll"/>. Registering the same dll, class and method again replaces the item.
        /// </summary>
        public bool InsertMenuItem(string texto, ControlKey teclaControl, VirtualKeyCode tecla, string ayuda, int posicion, int icono, string dll, string clase, string metodo)
        {
            if (string.IsNullOrEmpty(dll) || string.IsNullOrEmpty(clase) || string.IsNullOrEmpty(metodo))
            {
                return false;
            }
            _ElementosMenu.RemoveAll(e => string.Equals(e.Dll, dll, StringComparison.OrdinalIgnoreCase) && e.Clase == clase && e.Metodo == metodo);
            _ElementosMenu.Add(new ElementoMenu(texto, dll, clase, metodo));
            return true;
        }

        #region Proveedores

        public int GetSuppliersNb()
        {
            return _Proveedores.Count;
        }

        public string SupplierGetInfo(int proveedor, SupplierInfo info)
        {
            ProveedorHost p = Proveedor(proveedor);
            string valor;
            return p != null && p.Infos.TryGetValue(info, out valor) ? valor : string.Empty;
        }

        public int GetSupplierCatalogsNb(int proveedor)
        {
            ProveedorHost p = Proveedor(proveedor);
            return p != null ? p.Catalogos.Count : 0;
        }

        public string GetSupplierCatalogFileNameFromRank(int proveedor, int catalogo)
        {
            CatalogoHost c = Catalogo(proveedor, catalogo);
            return c != null ? c.Fichero : string.Empty;
        }

        public string SupplierCatalogGetInfo(int proveedor, int catalogo, SupplierCatalogInfo info)
        {
            CatalogoHost c = Catalogo(proveedor, catalogo);
            string valor;
            return c != null && c.Infos.TryGetValue(info, out valor) ? valor : string.Empty;
        }

        public int GetSupplierCatalogCoeffLinesNb(int proveedor, int catalogo, SupplierCatalogCoeffTableTypes tabla)
        {
            CatalogoHost c = Catalogo(proveedor, catalogo);
            return c != null ? c.Lineas(tabla).Count : 0;
        }

        public string SupplierCatalogCoeffLineGetInfo(int proveedor, int catalogo, SupplierCatalogCoeffTableTypes tabla, int linea, SupplierCatalogCoeffLineInfo info)
        {
            CatalogoHost c = Catalogo(proveedor, catalogo);
            if (c == null || linea < 0 || linea >= c.Lineas(tabla).Count)
            {
                return string.Empty;
            }
            string[] campos = c.Lineas(tabla)[linea];
            int campo = (int)info;
            return campo >= 0 && campo < campos.Length ? campos[campo] : string.Empty;
        }

        private static ProveedorHost Proveedor(int proveedor)
        {
            return proveedor >= 0 && proveedor < _Proveedores.Count ? _Proveedores[proveedor] : null;
        }

        private static CatalogoHost Catalogo(int proveedor, int catalogo)
        {
            ProveedorHost p = Proveedor(proveedor);
            return p != null && catalogo >= 0 && catalogo < p.Catalogos.Count ? p.Catalogos[catalogo] : null;
        }

        #endregion
    }

    /// <summary>A menu item registered by a plug-in: its text and the dll, class and method it calls.</summary>
    public sealed class ElementoMenu
    {
        public ElementoMenu(string texto, string dll, string clase, string metodo)
        {
            Texto = texto;
            Dll = dll;
            Clase = clase;
            Metodo = metodo;
        }

        public string Texto { get; private set; }
        public string Dll { get; private set; }
        public string Clase { get; private set; }
        public string Metodo { get; private set; }

        public override string ToString()
        {
            return string.Format("{0} -> {1}!{2}.{3}", Texto, Dll, Clase, Metodo);
        }
    }

    /// <summary>The host's article catalogue; the plug-in only holds it.</summary>
    public class Catalog
    {
    }

    /// <summary>A supplier of the host, as read from the scene file.</summary>
    internal sealed class ProveedorHost
    {
        public readonly Dictionary<SupplierInfo, string> Infos = new Dictionary<SupplierInfo, string>();
        public readonly List<CatalogoHost> Catalogos = new List<CatalogoHost>();
    }

    /// <summary>A supplier catalogue: file name, infos and coefficient lines per table.</summary>
    internal sealed class CatalogoHost
    {
        public string Fichero = string.Empty;
        public readonly Dictionary<SupplierCatalogInfo, string> Infos = new Dictionary<SupplierCatalogInfo, string>();
        private readonly Dictionary<SupplierCatalogCoeffTableTypes, List<string[]>> _Lineas = new Dictionary<SupplierCatalogCoeffTableTypes, List<string[]>>();

        public List<string[]> Lineas(SupplierCatalogCoeffTableTypes tabla)
        {
            List<string[]> lineas;
            if (!_Lineas.TryGetValue(tabla, out lineas))
            {
                lineas = new List<string[]>();
                _Lineas[tabla] = lineas;
            }
            return lineas;
        }
    }
}
