// Stand-in for the KD host SDK (KD.SDK): the scene. Objects and their infos, custom infos, scripts
// and finishes are held in memory (read from the scene file by LectorEscena), and every change is
// seen by later reads. Only the members the AsistCeramica plug-in calls exist. FileExportImage stands
// in for the host's renderer and writes a blank picture; the members reached only from
// PluginUtils.ExportViewsKD (selection move/hide/show/dimension, zoom) do nothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using KD.SDK.SceneEnum;
using CameraMode = KD.SDK.CameraEnum.CameraMode;
using ImageFormat = KD.SDK.SceneEnum.ImageFormat;

namespace KD.SDK
{
    public class Scene
    {
        private List<ObjetoEscena> _Objetos = new List<ObjetoEscena>();
        private List<int> _Seleccion = new List<int>();
        private readonly Dictionary<int, string> _Infos = new Dictionary<int, string>();
        private readonly Dictionary<string, string> _InfosPersonalizadas = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _PalabrasClave = new Dictionary<string, string>();
        private readonly Stack<EstadoDeshacer> _Deshacer = new Stack<EstadoDeshacer>();
        private ViewMode _Vista = ViewMode.Visible;

        internal Scene()
        {
        }

        #region Carga (LectorEscena)

        internal void AnyadirObjeto(ObjetoEscena objeto)
        {
            if (Buscar(objeto.Id) != null)
            {
                throw new InvalidOperationException("Id de objeto repetido: " + objeto.Id);
            }
            _Objetos.Add(objeto);
        }

        internal void PonerPalabraClave(string palabra, string valor)
        {
            _PalabrasClave[Normalizar(palabra)] = valor;
        }

        #endregion

        #region Escena

        public int SceneGetObjectsNb()
        {
            return _Objetos.Count;
        }

        /// <summary>Id of the object at that rank in scene order, or -1.</summary>
        public int SceneGetObjectId(int rango)
        {
            return rango >= 0 && rango < _Objetos.Count ? _Objetos[rango].Id : -1;
        }

        public string SceneGetInfo(SceneInfo info)
        {
            string valor;
            return _Infos.TryGetValue((int)info, out valor) ? valor : string.Empty;
        }

        public bool SceneSetInfo(string valor, SceneInfo info)
        {
            _Infos[(int)info] = valor ?? string.Empty;
            return true;
        }

        public string SceneGetCustomInfo(string clave)
        {
            string valor;
            return clave != null && _InfosPersonalizadas.TryGetValue(clave, out valor) ? valor : string.Empty;
        }

        public bool SceneSetCustomInfo(string valor, string clave)
        {
            if (string.IsNullOrEmpty(clave))
            {
                return false;
            }
            _InfosPersonalizadas[clave] = valor ?? string.Empty;
            return true;
        }

        /// <summary>Value of a keyword such as "@Base.ClientNom()", or "" when the scene has none.</summary>
        public string SceneGetKeywordInfo(string palabraClave)
        {
            string valor;
            return palabraClave != null && _PalabrasClave.TryGetValue(Normalizar(palabraClave), out valor) ? valor : string.Empty;
        }

        #endregion

        #region Objetos

        /// <summary>The info's value, or "" when the object or the info does not exist.</summary>
        public string ObjectGetInfo(int id, ObjectInfo info)
        {
            ObjetoEscena o = Buscar(id);
            string valor;
            return o != null && o.Infos.TryGetValue((int)info, out valor) ? valor : string.Empty;
        }

        public bool ObjectSetInfo(int id, string valor, ObjectInfo info)
        {
            ObjetoEscena o = Buscar(id);
            if (o == null)
            {
                return false;
            }
            o.Infos[(int)info] = valor ?? string.Empty;
            return true;
        }

        public string ObjectGetCustomInfo(int id, string clave)
        {
            ObjetoEscena o = Buscar(id);
            string valor;
            return o != null && clave != null && o.InfosPersonalizadas.TryGetValue(clave, out valor) ? valor : string.Empty;
        }

        public bool ObjectSetCustomInfo(int id, string valor, string clave)
        {
            ObjetoEscena o = Buscar(id);
            if (o == null || string.IsNullOrEmpty(clave))
            {
                return false;
            }
            o.InfosPersonalizadas[clave] = valor ?? string.Empty;
            return true;
        }

        /// <summary>
        /// Id of the wall the object stands on, or -1 when it is on no wall (walls and the floor
        /// included). The plug-in passes 10 or 0 as the second argument; the stand-in does not use it.
        /// </summary>
        public int ObjectGetWallId(int id, int parametro)
        {
            ObjetoEscena o = Buscar(id);
            return o != null ? o.IdMuro : -1;
        }

        /// <summary>Number of objects whose parent is this one; with recursivo, their descendants too.</summary>
        public int ObjectGetChildrenNb(int id, bool recursivo)
        {
            int total = 0;
            foreach (ObjetoEscena hijo in _Objetos.Where(x => x.IdPadre == id && x.Id != id))
            {
                total++;
                if (recursivo)
                {
                    total += ObjectGetChildrenNb(hijo.Id, true);
                }
            }
            return total;
        }

        public string ObjectGetScript(int id)
        {
            ObjetoEscena o = Buscar(id);
            return o != null ? o.Script : string.Empty;
        }

        public bool ObjectSetScript(int id, string script)
        {
            ObjetoEscena o = Buscar(id);
            if (o == null)
            {
                return false;
            }
            o.Script = script ?? string.Empty;
            return true;
        }

        /// <summary>The current value of each of the object's finishes, separated by ";;" (e.g. "2;;0").</summary>
        public string ObjectGetFinishesConfig(int id)
        {
            ObjetoEscena o = Buscar(id);
            return o != null ? string.Join(";;", o.Acabados) : string.Empty;
        }

        /// <summary>
        /// "code;;name" of value <paramref name="valor"/> of the object's finish number <paramref name="indice"/>,
        /// or "" when the object has no such finish or value.
        /// </summary>
        public string ObjectGetFinishCodeAndName(int id, int valor, int indice)
        {
            ObjetoEscena o = Buscar(id);
            TablaAcabados tabla;
            if (o == null || !o.TablasAcabados.TryGetValue(indice, out tabla) || valor < 0 || valor >= tabla.Codigos.Count)
            {
                return string.Empty;
            }
            return tabla.Codigos[valor] + ";;" + tabla.Nombres[valor];
        }

        /// <summary>
        /// Sets finish number <paramref name="indice"/> of the object to <paramref name="valor"/> and returns the
        /// new finishes config; returns "" (and changes nothing) when the object has no such finish or value.
        /// Finish 0 also gives the object's INFO_FINISH_CODE.
        /// </summary>
        public string ObjectModifyFinishesConfig(int id, int indice, int valor, bool refrescar)
        {
            ObjetoEscena o = Buscar(id);
            if (o == null || indice < 0 || indice >= o.Acabados.Count || valor < 0)
            {
                return string.Empty;
            }
            TablaAcabados tabla;
            if (o.TablasAcabados.TryGetValue(indice, out tabla))
            {
                if (valor >= tabla.Codigos.Count)
                {
                    return string.Empty;
                }
                if (indice == 0)
                {
                    o.Infos[(int)ObjectInfo.INFO_FINISH_CODE] = tabla.Codigos[valor];
                }
            }
            o.Acabados[indice] = valor;
            return ObjectGetFinishesConfig(id);
        }

        #endregion

        #region Selección

        /// <summary>Selects the object; addToSelection false replaces the selection, true adds to it.</summary>
        public bool ObjectSelect(int id, bool anyadirASeleccion)
        {
            if (Buscar(id) == null)
            {
                return false;
            }
            if (!anyadirASeleccion)
            {
                _Seleccion.Clear();
            }
            if (!_Seleccion.Contains(id))
            {
                _Seleccion.Add(id);
            }
            return true;
        }

        /// <summary>The selected ids joined by commas ("" when nothing is selected).</summary>
        public string SelectionGetList()
        {
            return string.Join(",", _Seleccion);
        }

        /// <summary>Replaces the selection with the ids of the comma-separated list that exist in the scene.</summary>
        public bool SelectionSetList(string lista)
        {
            _Seleccion.Clear();
            foreach (string parte in (lista ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int id;
                if (int.TryParse(parte.Trim(), out id) && Buscar(id) != null && !_Seleccion.Contains(id))
                {
                    _Seleccion.Add(id);
                }
            }
            return true;
        }

        public bool SelectionHide()
        {
            return true;
        }

        public bool SelectionShow()
        {
            return true;
        }

        public bool SelectionDimension()
        {
            return true;
        }

        public bool SelectionMove(int a1, int a2, int a3, int b1, int b2, int b3, int c1, int c2, int c3, int d1, int d2, int d3, int distancia, bool opcion1, bool opcion2)
        {
            return true;
        }

        #endregion

        #region Edición

        /// <summary>Keeps a copy of the objects and the selection for EditUndo.</summary>
        public bool EditAddUndoState(int modo)
        {
            _Deshacer.Push(new EstadoDeshacer(_Objetos.Select(o => o.Copia()).ToList(), new List<int>(_Seleccion)));
            return true;
        }

        public bool EditAddUndoState(CameraMode modo)
        {
            return EditAddUndoState((int)modo);
        }

        /// <summary>Puts back the objects and selection of the last EditAddUndoState.</summary>
        public bool EditUndo()
        {
            if (_Deshacer.Count == 0)
            {
                return false;
            }
            EstadoDeshacer estado = _Deshacer.Pop();
            _Objetos = estado.Objetos;
            _Seleccion = estado.Seleccion;
            return true;
        }

        /// <summary>Deletes the selected objects.</summary>
        public bool EditDelete()
        {
            if (_Seleccion.Count == 0)
            {
                return false;
            }
            _Objetos.RemoveAll(o => _Seleccion.Contains(o.Id));
            _Seleccion.Clear();
            return true;
        }

        #endregion

        #region Vista

        public bool ViewSetMode(ViewMode modo)
        {
            _Vista = modo;
            return true;
        }

        public ViewMode ViewGetMode()
        {
            return _Vista;
        }

        public bool ViewRefresh()
        {
            return true;
        }

        public bool ZoomAdjusted()
        {
            return true;
        }

        public bool ZoomReduce()
        {
            return true;
        }

        /// <summary>
        /// The host's renderer: writes a blank picture of the given size, filled with the background
        /// colour ("R,G,B"; white when empty), in the given format (only ImageFormat.JPG, 3). It writes
        /// through a FileStream so that MONO_IOMAP maps the backslashes of the path.
        /// </summary>
        public bool FileExportImage(string fichero, int ancho, int alto, string fondo, bool opcion, int calidad, int formato)
        {
            if (formato != (int)ImageFormat.JPG || string.IsNullOrEmpty(fichero) || ancho <= 0 || alto <= 0)
            {
                return false;
            }
            try
            {
                using (Bitmap imagen = new Bitmap(ancho, alto))
                {
                    using (Graphics g = Graphics.FromImage(imagen))
                    {
                        g.Clear(ColorFondo(fondo));
                    }
                    ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == System.Drawing.Imaging.ImageFormat.Jpeg.Guid);
                    using (EncoderParameters parametros = new EncoderParameters(1))
                    using (FileStream stream = new FileStream(fichero, FileMode.Create, FileAccess.Write))
                    {
                        parametros.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Math.Max(1, Math.Min(100, calidad)));
                        imagen.Save(stream, codec, parametros);
                    }
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        private static Color ColorFondo(string fondo)
        {
            string[] partes = (fondo ?? string.Empty).Split(',');
            int r, g, b;
            if (partes.Length == 3 && int.TryParse(partes[0].Trim(), out r) && int.TryParse(partes[1].Trim(), out g) && int.TryParse(partes[2].Trim(), out b))
            {
                return Color.FromArgb(Math.Max(0, Math.Min(255, r)), Math.Max(0, Math.Min(255, g)), Math.Max(0, Math.Min(255, b)));
            }
            return Color.White;
        }

        #endregion

        private ObjetoEscena Buscar(int id)
        {
            return _Objetos.FirstOrDefault(o => o.Id == id);
        }

        /// <summary>Keywords carry accents ("@Scène..."); both sides are compared in the same Unicode form.</summary>
        private static string Normalizar(string palabra)
        {
            return palabra.Trim().Normalize(NormalizationForm.FormC);
        }

        private sealed class EstadoDeshacer
        {
            public EstadoDeshacer(List<ObjetoEscena> objetos, List<int> seleccion)
            {
                Objetos = objetos;
                Seleccion = seleccion;
            }

            public List<ObjetoEscena> Objetos { get; private set; }
            public List<int> Seleccion { get; private set; }
        }
    }

    /// <summary>An object of the scene: its infos (by ObjectInfo number), wall, parent, script and finishes.</summary>
    internal sealed class ObjetoEscena
    {
        public int Id;
        public int IdMuro = -1;
        public int IdPadre;
        public string Script = string.Empty;
        public Dictionary<int, string> Infos = new Dictionary<int, string>();
        public Dictionary<string, string> InfosPersonalizadas = new Dictionary<string, string>();
        // Valor actual de cada acabado (configuración de acabados) y, por número de acabado, sus valores posibles
        public List<int> Acabados = new List<int>();
        public Dictionary<int, TablaAcabados> TablasAcabados = new Dictionary<int, TablaAcabados>();

        public ObjetoEscena Copia()
        {
            ObjetoEscena copia = (ObjetoEscena)MemberwiseClone();
            copia.Infos = new Dictionary<int, string>(Infos);
            copia.InfosPersonalizadas = new Dictionary<string, string>(InfosPersonalizadas);
            copia.Acabados = new List<int>(Acabados);
            copia.TablasAcabados = new Dictionary<int, TablaAcabados>(TablasAcabados);
            return copia;
        }
    }

    /// <summary>The values a finish can take: code and name of each, by value number.</summary>
    internal sealed class TablaAcabados
    {
        public readonly List<string> Codigos = new List<string>();
        public readonly List<string> Nombres = new List<string>();
    }
}
