/*
 * Holds the plugin settings in static fields, read from Config.cfg in the plugin folder under the
 * executable's directory. Every getter loads the file the first time, when the cached line list is
 * null or empty, and each setter loads it first and then writes the whole file at once. If the
 * file is missing, LeerConfig writes a default file with ten keys in a fixed order. GuardarConfig
 * later rewrites the lines by position, so that order must be kept. The "SaveConfig" variants turn
 * a stored file name into a full path by adding the texture folder or the reports folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;



namespace AsistCeramica.Utils
{
    public class Configuracion
    {
        /// <summary>
        /// Raw lines of Config.cfg. Null or empty means not loaded yet. GuardarConfig overwrites
        /// entries 0 to 9 by index, so it needs at least ten lines.
        /// </summary>
        private static List<string> _Config;
        private static List<string> _ReferenciasIgnoradas;
        private static List<string> _AcabadosIgnorados;
        private static string _ImagenPreview;
        private static string _ImagenLogoPresupuesto;
        private static string _ImagenLogoPedido;
        /// <summary>
        /// Kept as text and parsed on each read, so a bad value is only found when it is used.
        /// </summary>
        private static string _IncrementoPorcentaje;
        private static string _UrlAyudaOnline;
        private static string _InformePresupuesto;
        private static string _InformePedido;
        private static string _InformePlanoInstalacion;


        public static string PathTexturasAsistente
        {
            // With the executable in C:\App, this gives C:\App\Textures\Temp\AsistCeramica\ with a
            // trailing backslash, ready for a file name to be added.
            get { return PathExeTextures + @"AsistCeramica\"; }
        }

        public static List<string> ReferenciasIgnoradas
        {
            get
            {
                // Lazy load: the first access reads or creates the file, and later accesses use
                // the cached lists.
                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                return _ReferenciasIgnoradas;
            }
        }

        public static List<string> AcabadosIgnorados
        {
            get
            {
                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                return _AcabadosIgnorados;
            }
        }

        public static double IncrementoPorcentaje
        {
            get
            {
                double valor = 0;

                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                // If parsing fails, TryParse sets valor to 0, so a missing or bad value reads as
                // 0. Parsing uses the current culture.
                Double.TryParse(_IncrementoPorcentaje, out valor);

                return valor;
            }
        }

        public static double IncrementoPorcentajeMultiplicador
        {
            get
            {
                double valor = 0;

                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                Double.TryParse(_IncrementoPorcentaje, out valor);

                // Converts the percentage into a factor: 10 gives (10 + 100) / 100 = 1.10, and a
                // value that cannot be parsed gives 1.0.
                return (valor + 100.0) / 100;
            }
        }

        public static string ImagenPreview
        {
            get
            {
                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                return _ImagenPreview;
            }
        }

        /// <summary>
        /// ImagenPreview returns only the stored file name, while this property adds the temp
        /// texture folder to give a full path.
        /// </summary>
        public static string ImagenPreviewSaveConfig
        {
            get
            {
                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                return PathExeTextures + _ImagenPreview;
            }
        }

        public static string InformePresupuesto
        {
            get
            {
                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                return _InformePresupuesto;
            }
        }

        public static string InformePresupuestoSaveConfig
        {
            get
            {
                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                // Report file names are resolved against the plugin's Forms folder.
                return PathReports + _InformePresupuesto;
            }
        }

        public static string InformePedido
        {
            get
            {
                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                return _InformePedido;
            }
        }

        public static string InformePedidoSaveConfig
        {
            get
            {
                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                return PathReports + _InformePedido;
            }
        }

        public static string InformePlanoInstalacion
        {
            get
            {
                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                return _InformePlanoInstalacion;
            }
        }

        public static string InformePlanoInstalacionSaveConfig
        {
            get
            {
                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                return PathReports + _InformePlanoInstalacion;
            }
        }

        public static string ImagenLogoPresupuesto
        {
            get
            {
                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                return _ImagenLogoPresupuesto;
            }

            set
            {
                // The file is read first, so saving keeps the other values.
                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                _ImagenLogoPresupuesto = value;
                // Writes every cached value back to disk, not only the one just changed.
                GuardarConfig();
            }
        }

        public static string ImagenLogoPresupuestoSaveConfig
        {
            get
            {
                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                return PathExeTextures + _ImagenLogoPresupuesto;
            }
        }

        public static string ImagenLogoPedido
        {
            get
            {
                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                return _ImagenLogoPedido;
            }
            set
            {
                // The file is read first, so saving keeps the other values.
                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                _ImagenLogoPedido = value;
                GuardarConfig();
            }
        }

        public static string ImagenLogoPedidoSaveConfig
        {
            get
            {
                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                return PathExeTextures + _ImagenLogoPedido;
            }
        }

        public static string UrlAyudaOnline
        {
            get
            {
                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                return _UrlAyudaOnline;
            }

            set
            {
                // The file is read first, so saving keeps the other values.
                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                _UrlAyudaOnline = value;
                GuardarConfig();
            }
        }

        public static string PathImagenesResources
        {
            get { return PathPlugin + @"Images\Resources\"; }
        }

        private static string PathExeTextures
        {
            // Starts with a backslash because Path.GetDirectoryName returns the directory without
            // a trailing separator.
            get { return PathExe + @"\Textures\Temp\"; }
        }

        public static string PathPlugin
        {
            get { return PathExe + @"\Plugins\AsistCeramica\"; }
        }
        public static string PathReports
        {
            get { return PathPlugin + @"Forms\"; }
        }

        private static string PathExe
        {
            get { return Path.GetDirectoryName(Application.ExecutablePath); }
        }

        /// <summary>
        /// Can be called again at any time to reload. Fields whose key is missing from the file
        /// keep their earlier values.
        /// </summary>
        public static void LeerConfig()
        {
            

            // Si no existe el fichero Config.cfg lo creamos
            if (!File.Exists(PathPlugin + "Config.cfg"))
            {
                // Defaults are written only when the file is absent. Their order sets the indexes
                // that GuardarConfig writes to.
                List<string> lstCfg = new List<string>();

                lstCfg.Add("ReferenciasIgnoradas=");
                lstCfg.Add("AcabadosIgnorados=");
                lstCfg.Add("IncrementoPorcentaje=10");
                lstCfg.Add("ImagenPreview=Imagen2.jpg");
                lstCfg.Add("ImagenLogoPresupuesto=ImagenLogoPresupuesto.jpg");
                lstCfg.Add("ImagenLogoPedido=ImagenLogoPedido.jpg");
                lstCfg.Add("UrlAyudaOnline=http://www.ayuda-plugin.example/docpdf/asistceramica/docasistceramica.html");
                lstCfg.Add("InformePresupuesto=rptDocumento.rpt");
                lstCfg.Add("InformePedido=rptDocumentoPedido.rpt");
                lstCfg.Add("InformePlanoInstalacion=rptDocumentoPlanoInstalacion.rpt");

                File.WriteAllLines(PathPlugin + "Config.cfg", lstCfg.ToArray());
            }

            _Config = File.ReadAllLines(PathPlugin + "Config.cfg").ToList();

            // Makes sure both lists exist even if the file has no line for that key, so callers
            // and string.Join never see null.
            if (_ReferenciasIgnoradas == null)
            {
                _ReferenciasIgnoradas = new List<string>();
            }

            if (_AcabadosIgnorados == null)
            {
                _AcabadosIgnorados = new List<string>();
            }

            // Matches by Contains, not by position, so keys can appear in any order when read. If
            // a key appears twice, the later line wins. Replace removes every occurrence of the
            // key text in the line.
            foreach (string lnCfg in _Config)
            {
                if (lnCfg.Contains("ReferenciasIgnoradas="))
                {
                    // Splits on commas and drops empty entries: "ReferenciasIgnoradas=A,,B," gives
                    // [A, B], and an empty value gives an empty list.
                    _ReferenciasIgnoradas = lnCfg.Replace("ReferenciasIgnoradas=", "").Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                }

                if (lnCfg.Contains("AcabadosIgnorados="))
                {
                    _AcabadosIgnorados = lnCfg.Replace("AcabadosIgnorados=", "").Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                }

                if (lnCfg.Contains("IncrementoPorcentaje="))
                {
                    _IncrementoPorcentaje = lnCfg.Replace("IncrementoPorcentaje=", "");
                }

                if (lnCfg.Contains("ImagenPreview="))
                {
                    _ImagenPreview = lnCfg.Replace("ImagenPreview=", "");
                }

                if (lnCfg.Contains("ImagenLogoPresupuesto="))
                {
                    _ImagenLogoPresupuesto = lnCfg.Replace("ImagenLogoPresupuesto=", "");
                }

                if (lnCfg.Contains("ImagenLogoPedido="))
                {
                    _ImagenLogoPedido = lnCfg.Replace("ImagenLogoPedido=", "");
                }

                if (lnCfg.Contains("UrlAyudaOnline="))
                {
                    _UrlAyudaOnline = lnCfg.Replace("UrlAyudaOnline=", "");
                }

                if (lnCfg.Contains("InformePresupuesto="))
                {
                    _InformePresupuesto = lnCfg.Replace("InformePresupuesto=", "");
                }

                if (lnCfg.Contains("InformePedido="))
                {
                    _InformePedido = lnCfg.Replace("InformePedido=", "");
                }

                if (lnCfg.Contains("InformePlanoInstalacion="))
                {
                    _InformePlanoInstalacion = lnCfg.Replace("InformePlanoInstalacion=", "");
                }
            }
        }

        public static System.Data.DataTable ConfigToDataTable()
        {
            // Exposes only IncrementoPorcentaje, as one row. DataTableToConfig reads row 0, so the
            // two must keep the same shape. The cached field is read directly, so it holds
            // whatever the last LeerConfig loaded.
            System.Data.DataTable dt = new System.Data.DataTable() { Columns = { "Variable", "Valor" } };
            System.Data.DataRow dr = dt.NewRow();
            dr["Variable"] = "IncrementoPorcentaje";
            dr["Valor"] = _IncrementoPorcentaje;
            dt.Rows.Add(dr);

            return dt;
        }

        public static void GuardarConfigFromForm(System.Data.DataTable tb)
        {
            DataTableToConfig(tb);
        }

        public static void DataTableToConfig(System.Data.DataTable tb)
        {
            bool bOk = true;

            // Tratamiento de los datos recibidos

            // IncrementoPorcentaje
            string incrementoPorcentaje = tb.Rows[0]["Valor"].ToString();

            double valor = 0;

            // Checks that the value parses. For input like "abc" it shows a warning and nothing is
            // saved. A valid value is stored as typed, not reformatted.
            if (!Double.TryParse(incrementoPorcentaje, out valor))
            {
                MessageBox.Show("Configuración no válida para IncrementoPorcentaje. Valor proporcionado: " + incrementoPorcentaje + ". No se guardara la configuración", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bOk = false;
            }

            if (bOk)
            {
                // Loads first so the other fields hold the file's values before the whole file is
                // rewritten.
                if (_Config == null || _Config.Count == 0)
                {
                    LeerConfig();
                }

                _IncrementoPorcentaje = incrementoPorcentaje;

                GuardarConfig();
            }
        }
        public static void GuardarConfig()
        {
            // Positional write: the line at index i gets the i-th key no matter what it held
            // before. Lines after index 9 are written back unchanged.
            _Config[0] = "ReferenciasIgnoradas=" + string.Join(",", _ReferenciasIgnoradas);
            _Config[1] = "AcabadosIgnorados=" + string.Join(",", _AcabadosIgnorados);
            _Config[2] = "IncrementoPorcentaje=" + _IncrementoPorcentaje;
            _Config[3] = "ImagenPreview=" + _ImagenPreview;
            _Config[4] = "ImagenLogoPresupuesto=" + _ImagenLogoPresupuesto;
            _Config[5] = "ImagenLogoPedido=" + _ImagenLogoPedido;
            _Config[6] = "UrlAyudaOnline=" + _UrlAyudaOnline;
            _Config[7] = "InformePresupuesto=" + _InformePresupuesto;
            _Config[8] = "InformePedido=" + _InformePedido;
            _Config[9] = "InformePlanoInstalacion=" + _InformePlanoInstalacion;

            // Same location as PathPlugin + "Config.cfg", which LeerConfig reads.
            File.WriteAllLines(Path.GetDirectoryName(Application.ExecutablePath) + @"\Plugins\AsistCeramica\Config.cfg", _Config.ToArray());
        }
    }
}
