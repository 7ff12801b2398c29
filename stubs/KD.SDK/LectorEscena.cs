// Stand-in for the KD host SDK (KD.SDK): reads a scene file of this stand-in's own format into a
// Scene and the host's supplier data (Appli.AbrirEscena).
//
// Scene file format (plain UTF-8 text):
//   - One "key = value" per line; blank lines and lines starting with '#' are ignored. The value is
//     everything after the first '=' (trimmed).
//   - [Escena]: SceneInfo names or numbers (SI_GRIDMEASURETYPE also takes a GridMeasureType name),
//     keywords ("@Base.ClientNom() = ..."), "Custom.<key>" (scene custom infos), "Seleccion = id,id".
//   - [Acabados <name>]: the values a finish can take, "code = name" per line, value 0 first.
//   - [Proveedor]: SupplierInfo names. [Catalogo] (belongs to the last [Proveedor]): "Fichero",
//     SupplierCatalogInfo names and coefficient lines "<SupplierCatalogCoeffTableTypes name> =
//     ReferenceTT;Group;PointValue;PurchaseCoeff;SellCoeff;SellFinishedFurnitureCoeff", one per line.
//   - [Plantilla <name>]: object keys shared by the objects that name it.
//   - [Objetos]: one object per line, "key=value" pairs separated by '|': Id (required), Plantilla,
//     Muro (id of its wall; -1, the default, when on no wall), Padre (id of its parent object), Script,
//     "Acabado.<n> = <[Acabados] name>" (values of the object's finish n), Acabados (current values,
//     "v0;;v1"; 0 by default), "Custom.<key>", and ObjectInfo names or numbers. Every object needs
//     OI_OBJECT_TYPE; position, size and angle default to 0, INFO_FINISH_CODE to the code of finish 0.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using KD.SDK.AppliEnum;
using KD.SDK.SceneEnum;

namespace KD.SDK
{
    internal static class LectorEscena
    {
        private static readonly ObjectInfo[] InfosPorDefecto =
        {
            ObjectInfo.OI_POSX, ObjectInfo.OI_POSY, ObjectInfo.OI_POSZ,
            ObjectInfo.OI_DIMX, ObjectInfo.OI_DIMY, ObjectInfo.OI_DIMZ, ObjectInfo.OI_OXY,
        };

        public static Scene Leer(string ruta, out List<ProveedorHost> proveedores)
        {
            Scene escena = new Scene();
            proveedores = new List<ProveedorHost>();
            var acabados = new Dictionary<string, TablaAcabados>();
            var plantillas = new Dictionary<string, List<KeyValuePair<string, string>>>();
            string seleccion = null;

            string seccion = null;
            string argumento = null;
            ProveedorHost proveedor = null;
            CatalogoHost catalogo = null;

            string[] lineas = File.ReadAllLines(ruta, Encoding.UTF8);
            for (int n = 0; n < lineas.Length; n++)
            {
                string linea = lineas[n].Trim();
                string donde = string.Format("{0}:{1}", ruta, n + 1);
                if (linea.Length == 0 || linea.StartsWith("#"))
                {
                    continue;
                }

                if (linea.StartsWith("[") && linea.EndsWith("]"))
                {
                    string cabecera = linea.Substring(1, linea.Length - 2).Trim();
                    int espacio = cabecera.IndexOf(' ');
                    seccion = espacio < 0 ? cabecera : cabecera.Substring(0, espacio);
                    argumento = espacio < 0 ? string.Empty : cabecera.Substring(espacio + 1).Trim();
                    switch (seccion)
                    {
                        case "Escena":
                        case "Objetos":
                            break;
                        case "Acabados":
                            acabados[Requerir(argumento, donde, "nombre de [Acabados]")] = new TablaAcabados();
                            break;
                        case "Plantilla":
                            plantillas[Requerir(argumento, donde, "nombre de [Plantilla]")] = new List<KeyValuePair<string, string>>();
                            break;
                        case "Proveedor":
                            proveedor = new ProveedorHost();
                            proveedores.Add(proveedor);
                            break;
                        case "Catalogo":
                            if (proveedor == null)
                            {
                                throw Error(donde, "[Catalogo] sin [Proveedor] antes");
                            }
                            catalogo = new CatalogoHost();
                            proveedor.Catalogos.Add(catalogo);
                            break;
                        default:
                            throw Error(donde, "sección desconocida [" + seccion + "]");
                    }
                    continue;
                }

                if (seccion == "Objetos")
                {
                    escena.AnyadirObjeto(LeerObjeto(linea, plantillas, acabados, donde));
                    continue;
                }

                KeyValuePair<string, string> par = Par(linea, donde);
                string clave = par.Key;
                string valor = par.Value;
                switch (seccion)
                {
                    case "Escena":
                        if (clave.StartsWith("@"))
                        {
                            escena.PonerPalabraClave(clave, valor);
                        }
                        else if (clave.StartsWith("Custom."))
                        {
                            escena.SceneSetCustomInfo(valor, clave.Substring("Custom.".Length));
                        }
                        else if (clave == "Seleccion")
                        {
                            seleccion = valor;
                        }
                        else
                        {
                            SceneInfo info = Enumerado<SceneInfo>(clave, donde);
                            GridMeasureType unidad;
                            if (info == SceneInfo.SI_GRIDMEASURETYPE && Enum.TryParse(valor, out unidad) && Enum.IsDefined(typeof(GridMeasureType), unidad))
                            {
                                valor = ((int)unidad).ToString();
                            }
                            escena.SceneSetInfo(valor, info);
                        }
                        break;
                    case "Acabados":
                        acabados[argumento].Codigos.Add(clave);
                        acabados[argumento].Nombres.Add(valor);
                        break;
                    case "Plantilla":
                        plantillas[argumento].Add(par);
                        break;
                    case "Proveedor":
                        proveedor.Infos[Enumerado<SupplierInfo>(clave, donde)] = valor;
                        break;
                    case "Catalogo":
                        SupplierCatalogCoeffTableTypes tabla;
                        if (clave == "Fichero")
                        {
                            catalogo.Fichero = valor;
                        }
                        else if (Enum.TryParse(clave, out tabla) && Enum.IsDefined(typeof(SupplierCatalogCoeffTableTypes), tabla))
                        {
                            catalogo.Lineas(tabla).Add(valor.Split(';').Select(c => c.Trim()).ToArray());
                        }
                        else
                        {
                            catalogo.Infos[Enumerado<SupplierCatalogInfo>(clave, donde)] = valor;
                        }
                        break;
                    default:
                        throw Error(donde, "línea fuera de sección");
                }
            }

            if (seleccion != null)
            {
                escena.SelectionSetList(seleccion);
            }
            return escena;
        }

        private static ObjetoEscena LeerObjeto(string linea, Dictionary<string, List<KeyValuePair<string, string>>> plantillas, Dictionary<string, TablaAcabados> acabados, string donde)
        {
            List<KeyValuePair<string, string>> pares = linea.Split('|').Select(p => Par(p, donde)).ToList();

            // Primero la plantilla, después las claves propias del objeto (que pueden sustituir a las de la plantilla)
            var todos = new List<KeyValuePair<string, string>>();
            foreach (var par in pares.Where(p => p.Key == "Plantilla"))
            {
                List<KeyValuePair<string, string>> plantilla;
                if (!plantillas.TryGetValue(par.Value, out plantilla))
                {
                    throw Error(donde, "plantilla desconocida " + par.Value);
                }
                todos.AddRange(plantilla);
            }
            todos.AddRange(pares.Where(p => p.Key != "Plantilla"));

            ObjetoEscena objeto = new ObjetoEscena();
            bool conId = false;
            string configuracionAcabados = null;
            foreach (var par in todos)
            {
                string clave = par.Key;
                string valor = par.Value;
                if (clave == "Id")
                {
                    objeto.Id = Entero(valor, donde);
                    conId = true;
                }
                else if (clave == "Muro")
                {
                    objeto.IdMuro = Entero(valor, donde);
                }
                else if (clave == "Padre")
                {
                    objeto.IdPadre = Entero(valor, donde);
                }
                else if (clave == "Script")
                {
                    objeto.Script = valor;
                }
                else if (clave == "Acabados")
                {
                    configuracionAcabados = valor;
                }
                else if (clave.StartsWith("Acabado."))
                {
                    TablaAcabados tabla;
                    if (!acabados.TryGetValue(valor, out tabla))
                    {
                        throw Error(donde, "acabados desconocidos " + valor);
                    }
                    objeto.TablasAcabados[Entero(clave.Substring("Acabado.".Length), donde)] = tabla;
                }
                else if (clave.StartsWith("Custom."))
                {
                    objeto.InfosPersonalizadas[clave.Substring("Custom.".Length)] = valor;
                }
                else
                {
                    objeto.Infos[(int)Enumerado<ObjectInfo>(clave, donde)] = valor;
                }
            }

            if (!conId)
            {
                throw Error(donde, "objeto sin Id");
            }
            if (!objeto.Infos.ContainsKey((int)ObjectInfo.OI_OBJECT_TYPE))
            {
                throw Error(donde, "objeto " + objeto.Id + " sin OI_OBJECT_TYPE");
            }
            foreach (ObjectInfo info in InfosPorDefecto)
            {
                if (!objeto.Infos.ContainsKey((int)info))
                {
                    objeto.Infos[(int)info] = "0";
                }
            }

            int numeroAcabados = objeto.TablasAcabados.Count > 0 ? objeto.TablasAcabados.Keys.Max() + 1 : 0;
            if (configuracionAcabados != null)
            {
                objeto.Acabados = configuracionAcabados.Split(new[] { ";;" }, StringSplitOptions.None).Select(v => Entero(v, donde)).ToList();
            }
            while (objeto.Acabados.Count < numeroAcabados)
            {
                objeto.Acabados.Add(0);
            }
            foreach (var tabla in objeto.TablasAcabados)
            {
                if (tabla.Key >= objeto.Acabados.Count || objeto.Acabados[tabla.Key] < 0 || objeto.Acabados[tabla.Key] >= tabla.Value.Codigos.Count)
                {
                    throw Error(donde, "valor de acabado fuera de la tabla en el objeto " + objeto.Id);
                }
            }
            TablaAcabados tabla0;
            if (objeto.TablasAcabados.TryGetValue(0, out tabla0) && !objeto.Infos.ContainsKey((int)ObjectInfo.INFO_FINISH_CODE))
            {
                objeto.Infos[(int)ObjectInfo.INFO_FINISH_CODE] = tabla0.Codigos[objeto.Acabados[0]];
            }
            return objeto;
        }

        private static KeyValuePair<string, string> Par(string texto, string donde)
        {
            int igual = texto.IndexOf('=');
            if (igual <= 0)
            {
                throw Error(donde, "se esperaba clave = valor: " + texto.Trim());
            }
            return new KeyValuePair<string, string>(texto.Substring(0, igual).Trim(), texto.Substring(igual + 1).Trim());
        }

        private static T Enumerado<T>(string clave, string donde) where T : struct
        {
            T valor;
            int numero;
            if (int.TryParse(clave, out numero))
            {
                return (T)Enum.ToObject(typeof(T), numero);
            }
            if (Enum.TryParse(clave, out valor) && Enum.IsDefined(typeof(T), valor))
            {
                return valor;
            }
            throw Error(donde, string.Format("clave desconocida {0} (no es un {1})", clave, typeof(T).Name));
        }

        private static int Entero(string texto, string donde)
        {
            int valor;
            if (!int.TryParse(texto.Trim(), out valor))
            {
                throw Error(donde, "se esperaba un número entero: " + texto);
            }
            return valor;
        }

        private static string Requerir(string texto, string donde, string que)
        {
            if (string.IsNullOrEmpty(texto))
            {
                throw Error(donde, "falta " + que);
            }
            return texto;
        }

        private static FormatException Error(string donde, string mensaje)
        {
            return new FormatException(donde + ": " + mensaje);
        }
    }
}
