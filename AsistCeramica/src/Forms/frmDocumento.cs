/*
 * Shows a ceramic order or quote in a Crystal Reports viewer on the first tab, and a
 * wall-and-floor installation plan on the second. The constructor stores the price list, scene,
 * document type, remarks, discount and wall/floor data. Load picks a report file by document type,
 * then CargarVisor fills each viewer. Order and quote reports get parameters from scene keyword
 * lookups and provider fields, built by CrearParametro, and rows from the ceramic list. Any other
 * report name goes to CargaImagenesInformeInstalacion, which feeds one row per wall or floor. Each
 * load rewrites an XML schema of its table in the plugin folder.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using KD.SDK;
using SceneEnum = KD.SDK.SceneEnum;
using CrystalDecisions.Shared;
using AsistCeramica.Classes;
using System.IO;
using CrystalDecisions.Windows.Forms;
using AsistCeramica.Utils;
using ReportDefModel = CrystalDecisions.ReportAppServer.ReportDefModel;

namespace AsistCeramica.Forms
{
	public partial class frmDocumento : Form
	{
        /// <summary>
        /// Price list whose items become the order or quote rows; its Prov supplies the supplier
        /// fields for an order.
        /// </summary>
        private ListaCeramicaPrecio _ListaCeramica;
        private Scene _Scene;
        /// <summary>
        /// 0 is an order and 1 is a quote, as chosen in Load. With 2 or any other value documento
        /// stays empty, so CargarVisor matches neither report and the first tab also shows the
        /// installation plan. 0 also selects the order logo in ParametrosComunes.
        /// </summary>
        private int _TipoDocumento;
        private string _Observaciones;
        /// <summary>
        /// Passed unchanged as the Descuento parameter, which only the quote report receives.
        /// </summary>
        private double _Descuento;
        /// <summary>
        /// Holds the euro constant turned into the "€" symbol, so the report can print it next to
        /// the amount; any other value is kept as given.
        /// </summary>
        private string _TipoDescuento;
        private int _NumParedesSuelo;
        /// <summary>
        /// Walls read by the installation plan; the wall count is also fixed into _NumParedesSuelo
        /// at construction.
        /// </summary>
        private ListaMuros _Paredes;
        /// <summary>
        /// Optional floor; null when the caller passes none, which drops it from the count and from
        /// the plan rows.
        /// </summary>
        private Suelo _Suelo;
        
		/// <summary>
		/// paredes is dereferenced at once, so it must not be null. InitializeComponent runs before
		/// the remaining fields are set, but nothing reads them until Load.
		/// </summary>
		public frmDocumento(ListaCeramicaPrecio lista, Scene scene, int tipoDocumento, string observaciones, double descuento, string tipoDescuento, ListaMuros paredes, Suelo suelo = null)
		{
            _Paredes = paredes;
            _Suelo = suelo;
            // One slot per wall plus one for the floor. For example, 4 walls give 5, or 4 without
            // a floor. paredes must not be null.
            _NumParedesSuelo = paredes.Count + (suelo != null ? 1 : 0);
			InitializeComponent();
            lista.TipoDocumento = tipoDocumento;
            _ListaCeramica = lista;
            _Scene = scene;
            _TipoDocumento = tipoDocumento;
            _Observaciones = observaciones;
            _Descuento = descuento;
            // For example, the euro constant gives "€", while any other string is stored as it is.
            _TipoDescuento = tipoDescuento == Constantes.TIPO_DESCUENTO_EUROS ? "€" : tipoDescuento;
		}

        private void frmDocumento_Load(object sender, EventArgs e)
        {
            string documento = "";

            // Only the first viewer depends on the type; the second always receives the
            // installation plan below.
            switch (_TipoDocumento)
            {
                case 0:
                    documento = Configuracion.InformePedido;
                    break;
                case 1:
                    documento = Configuracion.InformePresupuesto;
                    // A quote drops the second tab. The page is only detached, and
                    // crystalReportViewer2 is still loaded two lines below.
                    tcDocumento.TabPages.RemoveAt(1);
                    break;
                case 2:
                    break;
                default:
                    break;
            }

            CargarVisor(crystalReportViewer1, documento);
            // The name passed here matches neither report, so CargarVisor goes to its else branch.
            // That branch reads its own configured path and does not use this argument.
            CargarVisor(crystalReportViewer2, Configuracion.InformePlanoInstalacion);
            CargaImagenes();
        }

        /// <summary>
        /// Los informes cargados en los visores se cierran con la ventana.
        /// </summary>
        private void frmDocumento_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both viewers are checked because either may hold a loaded report, including the
            // detached second one.
            foreach (CrystalReportViewer visor in new[] { crystalReportViewer1, crystalReportViewer2 })
            {
                // The as cast gives null when a viewer has no source or a non-ReportDocument
                // source, and those are skipped.
                ReportDocument informe = visor.ReportSource as ReportDocument;
                if (informe != null)
                    informe.Close();
            }
        }

        private void CargaImagenes()
        {

            // The name is appended with no separator, so PathImagenesResources must end with one.
            // A missing file leaves the default icon.
            if (System.IO.File.Exists(Configuracion.PathImagenesResources + "logoin.ico"))
            {
                this.Icon = new System.Drawing.Icon(Configuracion.PathImagenesResources + "logoin.ico");
            }            
        }

		/// <summary>
		/// Chooses between the two data paths by comparing documento with the configured report
		/// names. Parameters are set on the viewer before its ReportSource, so they are in place
		/// when the report is refreshed.
		/// </summary>
		private void CargarVisor(CrystalReportViewer visor, string documento)
		{
			ReportDocument rptDocument = new ReportDocument();
			DataSet ds = new DataSet();
            DataTable dtCeramicas = CeramicaPrecio.CeramicaPrecioDataTable();
			
			string path = string.Empty;
            bool informe = false;

            // Compared by string value. If both configured names were equal, the quote branch
            // would win.
            if (documento == Configuracion.InformePresupuesto)
            {
                visor.ParameterFieldInfo = DatosInformePresupuestoCliente();
                informe = true;
            }
            else if (documento == Configuracion.InformePedido)
            {
                visor.ParameterFieldInfo = DatosInformePedidoProveedor();
                informe = true;
            }
            
            if (informe)
            {
                path = Configuracion.PathReports + documento;

                // Each ceramic appends its own row to dtCeramicas, so the report shows one row per
                // list item, in list order. An empty list gives a report with no rows.
                foreach (CeramicaPrecio ceramica in _ListaCeramica)
                {
                    ceramica.CeramicaPrecioRow(dtCeramicas);
                }

                ds.Tables.Add(dtCeramicas);
                // The DataSet exists only to write this schema file, which is overwritten on every
                // load; the report itself receives the DataTable directly.
                ds.WriteXmlSchema(Configuracion.PathPlugin + "ceramicas.xsd");

                rptDocument.Load(path);
                // Stored connections are cleared so that the report uses only the table pushed by
                // SetDataSource.
                rptDocument.DataSourceConnections.Clear();
                rptDocument.SetDataSource(dtCeramicas);
                visor.ReportSource = rptDocument;
                visor.Refresh();
            }
            else
            {
                CargaImagenesInformeInstalacion(visor);            
            }
           
		}

        private ParameterFields DatosInformePresupuestoCliente()
        {
            // Every value comes from a scene keyword lookup, so the fields hold whatever the scene
            // returns, possibly empty.
            string nombre = _Scene.SceneGetKeywordInfo("@Base.ClientNom()");
            string apellido = _Scene.SceneGetKeywordInfo("@Base.ClientPrénom()");
            string direccion = _Scene.SceneGetKeywordInfo("@Base.ClientAdresse1()");
            string telefono = _Scene.SceneGetKeywordInfo("@Base.ClientTéléphone1()");
            string ciudad = _Scene.SceneGetKeywordInfo("@Base.ClientVille()");
            string codigoPostal = _Scene.SceneGetKeywordInfo("@Base.ClientCodePostal()");
            string provincia = _Scene.SceneGetKeywordInfo("@Base.ClientAdresse3()");
            double descuento = _Descuento;
            string tipoDescuento = _TipoDescuento;

            provincia = string.IsNullOrEmpty(provincia) ? _Scene.SceneGetKeywordInfo("@Base.ClientAdresse2()") : provincia;

            ParameterFields paramFields = new ParameterFields();
            // The name is joined with a space, so an empty first name leaves a leading space.
            paramFields.Add(CrearParametro("ClienteNombre", string.Format("{0} {1}", nombre, apellido)));
            paramFields.Add(CrearParametro("ClienteDireccion", direccion));
            paramFields.Add(CrearParametro("ClienteTelefono", telefono));
            paramFields.Add(CrearParametro("ClienteCiudad", ciudad));
            paramFields.Add(CrearParametro("ClienteCodigoPostal", codigoPostal));
            paramFields.Add(CrearParametro("ClienteProvincia", provincia));
            paramFields.Add(CrearParametro("Descuento", descuento));
            paramFields.Add(CrearParametro("TipoDescuento", tipoDescuento));
            
            // Shop fields and then common fields are appended to the same collection, so the
            // report receives the client, shop and common groups together.
            ParametrosTienda(paramFields);
            ParametrosComunes(paramFields);

            return paramFields;
        }

        private ParameterFields DatosInformePedidoProveedor()
        {
            // Prov must not be null, because its fields are read at once.
            Proveedor proveedor = _ListaCeramica.Prov;
            string nombre = proveedor.Nombre;
            // Kept empty, so ProveedorNombre always ends with a space; for example, "X" becomes "X
            // ".
            string apellido = string.Empty;
            string direccion = proveedor.Direccion;
            string telefono = proveedor.Telefono;
            string ciudad = proveedor.Ciudad;
            string codigoPostal = proveedor.CodigoPostal;
            string provincia = proveedor.Provincia;

            provincia = string.IsNullOrEmpty(provincia) ? _Scene.SceneGetKeywordInfo("@Base.ClientAdresse2()") : provincia;

            ParameterFields paramFields = new ParameterFields();
            paramFields.Add(CrearParametro("ProveedorNombre", string.Format("{0} {1}", nombre, apellido)));
            paramFields.Add(CrearParametro("ProveedorDireccion", direccion));
            paramFields.Add(CrearParametro("ProveedorTelefono", telefono));
            paramFields.Add(CrearParametro("ProveedorCiudad", ciudad));
            paramFields.Add(CrearParametro("ProveedorCodigoPostal", codigoPostal));
            paramFields.Add(CrearParametro("ProveedorProvincia", provincia));

            ParametrosTienda(paramFields);
            ParametrosComunes(paramFields);

            return paramFields;
        }

        private void ParametrosComunes(ParameterFields paramFields)
        {
            string titulo = _Scene.SceneGetInfo(SceneEnum.SceneInfo.SI_TITRE);
            string iva = _Scene.SceneGetKeywordInfo("@Scène.TVAPourcentage()");
            // Type 0 takes the order logo, and every other type takes the quote logo.
            string logotipo = _TipoDocumento == 0 ? Configuracion.ImagenLogoPedidoSaveConfig : Configuracion.ImagenLogoPresupuestoSaveConfig;
            string numero = _Scene.SceneGetKeywordInfo("@Base.DevisNuméro()");
            string observaciones = _Observaciones;

            paramFields.Add(CrearParametro("Titulo", titulo));
            paramFields.Add(CrearParametro("iva", iva));
            paramFields.Add(CrearParametro("Imagen", logotipo));
            paramFields.Add(CrearParametro("DocumentoNumero", numero));
            paramFields.Add(CrearParametro("Observaciones", observaciones));
            // Lets the report know how many wall and floor entries to expect; for example, 4 walls
            // and a floor give 5.
            paramFields.Add(CrearParametro("NumParedesSuelo", _NumParedesSuelo));
            
        }

        private void ParametrosTienda(ParameterFields paramFields)
        {
            // These values come from the scene's site keywords and fill the Empresa parameters
            // shared by both reports.
            string nombre = _Scene.SceneGetKeywordInfo("@Base.SiteSociété()");
            string apellido = _Scene.SceneGetKeywordInfo("@Base.ClientPrénom()");
            string direccion = _Scene.SceneGetKeywordInfo("@Base.SiteAdresse1()");
            string telefono = _Scene.SceneGetKeywordInfo("@Base.SiteTéléphone()");
            string ciudad = _Scene.SceneGetKeywordInfo("@Base.SiteVille()");
            string codigoPostal = _Scene.SceneGetKeywordInfo("@Base.SiteCodePostal()");
            string provincia = _Scene.SceneGetKeywordInfo("@Base.SiteAdresse3()");

            paramFields.Add(CrearParametro("EmpresaNombre", nombre));
            paramFields.Add(CrearParametro("EmpresaDireccion", direccion));
            paramFields.Add(CrearParametro("EmpresaTelefono", telefono));
            paramFields.Add(CrearParametro("EmpresaCiudad", ciudad));
            paramFields.Add(CrearParametro("EmpresaCodigoPostal", codigoPostal));
            paramFields.Add(CrearParametro("EmpresaProvincia", provincia));
            
        }

        /// <summary>
        /// Wraps one value as a parameter with a single discrete current value. The name must match
        /// the parameter defined in the report file.
        /// </summary>
        private ParameterField CrearParametro(string nombre, object valor)
        {
            ParameterField param = new ParameterField { ParameterFieldName = nombre };
            ParameterDiscreteValue paramValue = new ParameterDiscreteValue();

            paramValue.Value = valor;

            param.CurrentValues.Add(paramValue);

            return param;
        }

        private void CargaImagenesInformeInstalacion(CrystalReportViewer visor)
        {
            ReportDocument rptDocument = new ReportDocument();
            DataSet ds = new DataSet();

            // The path comes only from configuration, whatever document name the caller had.
            string path = Configuracion.InformePlanoInstalacionSaveConfig;
            DataTable dtMurosImagen = MuroSueloRpt.MurosImagenDataTable();            
            // The list is built from the walls and the optional floor, and each item then appends
            // one row to the table.
            ListaMuroSueloRpt murosSuelos = new ListaMuroSueloRpt(_Paredes, _Suelo);
            foreach (MuroSueloRpt item in murosSuelos)
            {                
                item.MuroParedRptDataRow(dtMurosImagen);
            }

            ds.Tables.Add(dtMurosImagen);
            ds.WriteXmlSchema(Configuracion.PathPlugin + "muroimagen.xsd");

            rptDocument.Load(path);            
            // Unlike CargarVisor, stored connections are not cleared before the table is set.
            // RefreshReport is used here rather than Refresh.
            rptDocument.SetDataSource(dtMurosImagen);
            visor.ReportSource = rptDocument;
            visor.RefreshReport();

            
        }

        /// <summary>
        /// Builds the same wall/floor table and writes the same schema as
        /// CargaImagenesInformeInstalacion, but it only sets the data on a report the caller has
        /// already loaded and does not display it.
        /// </summary>
        private void CargaImagenes(ReportDocument rptDoc)
        {
            DataTable dtMurosImagen = MuroSueloRpt.MurosImagenDataTable();
            ListaMuroSueloRpt murosSuelos = new ListaMuroSueloRpt(_Paredes, _Suelo);
            foreach (MuroSueloRpt item in murosSuelos)
            {
                item.MuroParedRptDataRow(dtMurosImagen);
            }

            DataSet ds = new DataSet();
            ds.Tables.Add(dtMurosImagen);
            ds.WriteXmlSchema(Configuracion.PathPlugin + "muroimagen.xsd");
            
            rptDoc.SetDataSource(dtMurosImagen);
        }

        /// <summary>
        /// Adds a caption "Muro nº N" and that wall's image to the second section of the report
        /// footer, so the footer must have at least two sections.
        /// </summary>
        private void AnyadirTextoImagen(ReportDocument report, Muro muro)
        {
            ReportDefModel.Section CrystalSection = null;
            CrystalDecisions.ReportAppServer.ClientDoc.ISCDReportClientDocument Client = report.ReportClientDocument;

            CrystalSection = Client.ReportDefController.ReportDefinition.ReportFooterArea.Sections[1];
            ReportDefModel.TextObject CrystalTextObject = new ReportDefModel.TextObject();
            ReportDefModel.Paragraphs CrystalParagraphs = new ReportDefModel.Paragraphs();
            ReportDefModel.Paragraph CrystalParagraph = new ReportDefModel.Paragraph();
            ReportDefModel.ParagraphElements CrystalParagraphElements = new ReportDefModel.ParagraphElements();
            ReportDefModel.ParagraphTextElement CrystalTextElement = new ReportDefModel.ParagraphTextElement();

            CrystalTextElement.Text = "Muro nº "+ muro.Indice;

            ReportDefModel.FontColor CrystalFontColor = new ReportDefModel.FontColor();
            ReportDefModel.Font ArialFont = new ReportDefModel.Font();

            ArialFont.Bold = false;
            ArialFont.Name = "Arial";
            CrystalFontColor.Font = ArialFont;
            CrystalTextElement.FontColor = CrystalFontColor;

            CrystalParagraphElements.Add(CrystalTextElement);
            CrystalParagraph.ParagraphElements = CrystalParagraphElements;
            CrystalParagraphs.Add(CrystalParagraph);

            CrystalTextObject.Paragraphs = CrystalParagraphs;
            CrystalTextObject.Left = 50;
            // Each wall gets its own band, 7500 units tall. For example, Indice 3 gives Top 15000.
            CrystalTextObject.Top = (muro.Indice - 1) * 7500;
            Client.ReportDefController.ReportObjectController.Add(CrystalTextObject, CrystalSection, -1);
            // The image index is Indice minus 1, and the picture sits 200 units below its caption
            // at x 300. For example, Indice 3 loads ImageSel2.jpg at y 15200.
            Client.ReportDefController.ReportObjectController.ImportPicture(@"C:\IS80\TEXTURES\TEMP\AsistCeramica\ImageSel" + (muro.Indice - 1) + ".jpg", CrystalSection, 300, (muro.Indice - 1) * 7500 + 200);
        }
	}
}
