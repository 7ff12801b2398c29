/*
 * Main window of the ceramic assistant: it shows the tiles of each wall and of the floor in grids,
 * the measures of the chosen wall, and the prices with VAT and discount, and it applies edits to
 * the scene's tiles (joint width, joint colour, random finishes). The constructor receives the
 * scene context, the wall list and the floor; Load then runs Carga to bind the wall combo and the
 * grids, CargaSeccionPrecios to compute the prices, and CargaImagenes to set the button images.
 * Each scene edit adds an undo state, changes the tiles one by one, refreshes the view and, when a
 * Plugin was given, calls its PreCarga with the current walls and floor. Joints, observations,
 * discount type and value, and the confirmation preferences are kept in the scene's custom info.
 * Ignored references and finishes live in Configuracion and are saved after each change. Actions
 * that depend on the selection read the scene selection again each time through the selection
 * properties.
 */
#region

using AsistCeramica.Classes;
using AsistCeramica.Classes.RandomCeramics;
using AsistCeramica.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Winform = System.Windows.Forms;
using KD.SDK;
using MessageBox = System.Windows.Forms.MessageBox;
using CameraMode = KD.SDK.CameraEnum.CameraMode;
using SceneEnum = KD.SDK.SceneEnum;

#endregion

namespace AsistCeramica.Forms
{
    public partial class frmPrincipal : Form
    {
        #region VARIABLES

        /// <summary>
        /// Set by both constructors that take an Appli; CurrentAppli and CurrentScene read it, so
        /// every scene call goes through this context.
        /// </summary>
        private Appli _Appli;

        //Objetos del escenario
        private ListaMuros _Muros;
        /// <summary>
        /// The walls and the floor come from the caller. Handlers later replace them with new
        /// instances (the walls when the corrections box changes; both when ignored tiles change),
        /// so code should read the fields each time rather than keep an older reference.
        /// </summary>
        private Suelo _Suelo;

        /// <summary>
        /// Reference and finish of the row last right-clicked in a grid. Both are emptied when the
        /// click falls outside any row, and the menu handlers read that empty state as a request to
        /// remove an entry rather than add one.
        /// </summary>
        private string _SelectedRef;
        private string _SelectedFinish;
        /// <summary>
        /// Passed unchanged to each GeneradorAleatorio the form creates.
        /// </summary>
        private int _CallParamsBlock;
        /// <summary>
        /// Raw scene selection string, as last read by a constructor or by IdMuroSeleccionado.
        /// </summary>
        private string _ObjetosSeleccionados;
        private List<int> _IdsCeramicaSeleccionada;
        /// <summary>
        /// Built by CargaSeccionPrecios from the wall and floor tiles together, then handed to
        /// frmDocumento for both the budget and the order.
        /// </summary>
        private ListaCeramicaPrecio _Precios;

        /// <summary>
        /// Scene VAT rate, copied from _Precios at the end of CargaSeccionPrecios.
        /// MostrarInformacionPrecios passes it on, so it holds 0 until prices have been loaded
        /// once.
        /// </summary>
        private double _IvaDisenyo;

        /// <summary>
        /// Optional. When it is not null, each scene edit made here ends with a call to PreCarga
        /// that receives the current walls and floor.
        /// </summary>
        private Plugin _Plugin;

        ///<summary>Context de aplicación actual</summary>
        private Appli CurrentAppli {
            get { return _Appli; }
        }

        ///<summary>Escena actual en el contexto de la aplicación</summary>
        private KD.SDK.Scene CurrentScene {
            get { return _Appli.Scene; }
        }

        private Plugin CurrentPlugin {
            get { return _Plugin; }
        }

        /// <summary>
        /// FiltroIds has to be assigned before ListaCeramicaFiltradaIds is read. Each access
        /// queries the scene selection again, so two reads in a row can differ if the user changes
        /// the selection between them.
        /// </summary>
        private List<Ceramica> ListaCeramicaSueloFiltradaPorId {
            get {
                _Suelo.FiltroIds = IdsCeramicaSeleccionada;
                return _Suelo.ListaCeramicaFiltradaIds;
            }
        }

        /// <summary>
        /// Wall counterpart of the floor filter above, with the same order of steps: set FiltroIds
        /// from the live selection, then read the filtered list.
        /// </summary>
        private List<Ceramica> ListaCeramicaParedesFiltradaPorId {
            get {
                _Muros.FiltroIds = IdsCeramicaSeleccionada;
                return _Muros.ListaCeramicaFiltradaIds;
            }
        }

        ///<summary>Junta de pared</summary>
        public int JuntaPared
        {
            get
            {
                // int.TryParse leaves 0 when the text is not a whole number, so "", "2,5" or "abc"
                // all read as 0; CargaValoresJunta treats 0 as "no joint set yet".
                int juntaPared;
                int.TryParse(tbValorJuntaPared.Text, out juntaPared);
                return juntaPared;
            }
            // The integer is written back as text, so reading the property straight after a set
            // returns the same number.
            set { tbValorJuntaPared.Text = value.ToString(); }
        }

        /// <summary>
        /// Floor joint, with the same rules as JuntaPared: text that is not an integer reads as 0,
        /// and a set writes the integer as text.
        /// </summary>
        public int JuntaSuelo
        {
            get
            {
                int juntaSuelo;
                int.TryParse(tbValorJuntaSuelo.Text, out juntaSuelo);
                return juntaSuelo;
            }
            set { tbValorJuntaSuelo.Text = value.ToString(); }
        }

        ///<summary>Muro seleccionado</summary>
        public int IdMuroSeleccionado
        {
            get
            {
                // Example: a selection string "12" parses to 12 and is kept only if some wall has
                // Id 12. A string such as "12,15" does not parse, so idMuro stays 0. With no wall
                // list the result is always 0.
                var idMuro = 0;
                _ObjetosSeleccionados = CurrentScene.SelectionGetList();
                if(_Muros != null)
                {
                    int.TryParse(_ObjetosSeleccionados, out idMuro);
                    if(!_Muros.Where(x => x.Id == idMuro).Any()) { idMuro = 0; }
                }
                return idMuro;
            }
        }

        ///<summary>Id de la cerámica seleccionada en escena, si hay</summary>
        public List<int> IdsCeramicaSeleccionada
        {
            get
            {
                // Example: "3,,7,abc" splits into "3", "7" and "abc". The empty entry is dropped
                // by RemoveEmptyEntries, and "abc" parses to 0 and is filtered out below, so the
                // result is [3, 7].
                var objs = CurrentScene.SelectionGetList().Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                // The list is built again on every read, so it follows the current scene selection.
                _IdsCeramicaSeleccionada = new List<int>();

                if(objs.Count() > 0)
                {

                    int idObjSeleccionado = 0;

                    foreach (string s in objs)
                    {
                        // A failed parse leaves idObjSeleccionado at 0, and ids of 0 or less are
                        // not added, so only positive numeric ids are kept.
                        int.TryParse(s, out idObjSeleccionado);

                        if(idObjSeleccionado > 0)
                            _IdsCeramicaSeleccionada.Add(idObjSeleccionado);
                    }
                }

                // With nothing selected in the scene this returns an empty list.
                return _IdsCeramicaSeleccionada;
            }
        }

        #endregion VARIABLES

        #region CONSTRUCTORES INICIALIZACIONES

        /// <summary>
        /// Constructor de la forma
        /// </summary>
        public frmPrincipal()
        {
            // Both parameterised constructors chain here through this(), so the designer controls
            // (cbCorreccines, pMedidasMuro, ...) exist before they are read.
            InitializeComponent();
        }

        ///<summary>Constructor</summary>
        public frmPrincipal(Appli appli)
            : this()
        {
            //Se guarda el contexto de escena
            _Appli = appli;

            //Inicializamos con valores predeterminados
            CalculosCeramicaEspecial.RealizarCorrecciones = cbCorreccines.Checked;
            // These factors are written into static state of CalculosCeramicaEspecial, so they
            // hold for every user of that class and not only for this form.
            CalculosCeramicaEspecial.FactorCorreccionX = 0.25;
            CalculosCeramicaEspecial.FactorCorreccionZ = 0.5;

            // Stores the scene selection as it stood when the form was built.
            _ObjetosSeleccionados = CurrentScene.SelectionGetList();
        }

        /// <summary>
        /// Constructor de la forma
        /// </summary>
        /// <param name="appli"></param>
        /// <param name="iCallParamsBlock"></param>
        /// <param name="muros"></param>
        /// <param name="suelo"></param>
        public frmPrincipal(Appli appli, int iCallParamsBlock, ListaMuros muros, Suelo suelo, Plugin plugin = null)
            : this()
        {
            // The form uses these lists as given until a handler rebuilds them from the scene.
            _Muros = muros;  //Objetos del escenario
            _Suelo = suelo;

            int tipoPlugin = 0;

            //Guardamos el contexto de la escena
            _Appli = appli;

            //Inicializamos con valores predeterminados
            CalculosCeramicaEspecial.RealizarCorrecciones = cbCorreccines.Checked;
            // Same defaults as the single-argument constructor. Both constructors set them, so the
            // static state matches the checkbox state however the form is opened.
            CalculosCeramicaEspecial.FactorCorreccionX = 0.25;
            CalculosCeramicaEspecial.FactorCorreccionZ = 0.5;


            _CallParamsBlock = iCallParamsBlock;

            // tipoPlugin is set to 0 just above, so this block runs. A 36-pixel-high measures
            // panel shows the first row of boxes (at y 8) but cuts off the position and angle row
            // (at y 40), and the corrections checkbox is hidden.
            if(tipoPlugin == 0)
            {
                pMedidasMuro.Height = 36;
                cbCorreccines.Visible = false;
            }

            // Records the selection present at construction, as the other constructor does.
            _ObjetosSeleccionados = CurrentScene.SelectionGetList();

            //Almacenamos si se ha abierto el asistente desde el panel de configuración
            _Plugin = plugin;
        }

        #endregion CONSTRUCTORES INICIALIZACIONES

        #region EVENTOS


        /// <summary>
        /// Carga binds the wall combo and the grids first. CargaSeccionPrecios then reads the same
        /// wall and floor lists to compute prices, and CargaImagenes only sets button images and
        /// the window icon.
        /// </summary>
        private void frmPrincipal_Load(object sender, EventArgs e)
        {
            Carga();
            CargaSeccionPrecios();
            CargaImagenes();
        }


        private void frmPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Joints and observations are written into the scene's custom info on closing;
            // CargaValoresJunta and Carga read them back the next time the form opens on the same
            // scene.
            GuardaVariablesFormulario();
        }

        /// <summary>
        /// Evento que se lanza al cambiar la selección del muro
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbMuro_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the combo has no item selected, for example during
            // rebinding. The check keeps _Muros from being indexed with -1.
            if(cbMuro.SelectedIndex >= 0)
            {
                //Cargamos el muro seleccionado
                dgvMuros.DataSource = _Muros[cbMuro.SelectedIndex].ListaCeramicaPorRefAltura;
                dgvMuros.ReadOnly = true;

                // Fills the picture and the measure boxes for the same wall index that was just
                // bound to the grid.
                RecargarCeramicaPared();
            }
        }

        #region EVENTOS BOTONES


        private void bSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bApliicarAleatorioCeramica_Click(object sender, EventArgs e)
        {
            // Delegates to GenerarAleatorioCeramicaParedes, which handles its own errors and
            // messages.
            GenerarAleatorioCeramicaParedes();
        }

        private void bModificarJuntas_Click(object sender, EventArgs e)
        {
            // Delegates to ModificarJuntasParedes, which reads the joint from tbValorJuntaPared.
            ModificarJuntasParedes();
        }

        ///<summary>Evento que se lanza al cambiar el valor del CheckBox de Correcciones</summary>
        private void cbCorreccines_CheckedChanged(object sender, EventArgs e)
        {
            //Ajustamos el valor de la clase estática correspondiente
            CalculosCeramicaEspecial.RealizarCorrecciones = cbCorreccines.Checked;

            //Volvemos a generar listado ceramica con los valores finales después de aplicar correciones
            _Muros = new ListaMuros(CurrentAppli);

            Carga(); //Cargamos los valores en los datagridviews
        }

        private void opcionesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opened as a modal dialog. Grids and prices are reloaded after it closes, whatever
            // its result; the "Inc." column header is rebuilt from
            // Configuracion.IncrementoPorcentaje during that reload.
            frmConfiguracion frmConfiguracion = new frmConfiguracion();

            frmConfiguracion.ShowDialog();
            Carga();
            CargaSeccionPrecios();
        }

        private void bAplicarAleatorioCeramicaSuelo_Click(object sender, EventArgs e)
        {
            // Floor counterpart of the wall random generator button.
            GenerarAleatorioCeramicaSuelo();
        }

        private void bModificarJuntasSuelo_Click(object sender, EventArgs e)
        {
            // Floor counterpart of the wall joint button; the joint is read from
            // tbValorJuntaSuelo.
            ModificarJuntasSuelo();
        }

        private void bCambiarAcabadoJuntaCerPared_Click(object sender, EventArgs e)
        {
            // Does nothing when the scene has no walls. The second argument tells the dialog
            // whether any wall tiles are selected in the scene.
            if(_Muros.Count > 0)
            {


                frmAcabadoJunta frmAcabadoJunta = new frmAcabadoJunta(frmAcabadoJunta.MODO_PARED, (ListaCeramicaParedesFiltradaPorId.Count > 0));

                if(frmAcabadoJunta.ShowDialog() == DialogResult.OK)
                {
                    // The option text returned by the dialog selects a case in the switch of
                    // ModificarColorJuntasPared, so the two must use the same strings.
                    ModificarColorJuntasPared(frmAcabadoJunta.ColorSeleccionado, frmAcabadoJunta.OpcionSeleccionada);
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here explicitly.
                frmAcabadoJunta.Dispose();
            }
        }

        private void bCambiarAcabadoJuntaCerSuelo_Click(object sender, EventArgs e)
        {
            // Does nothing when the floor has no tiles. Otherwise this follows the same path as
            // the wall button, using floor mode and the floor selection.
            if(_Suelo.ListaCeramica.Count > 0)
            {
                frmAcabadoJunta frmAcabadoJunta = new frmAcabadoJunta(frmAcabadoJunta.MODO_SUELO, (ListaCeramicaSueloFiltradaPorId.Count > 0));

                if(frmAcabadoJunta.ShowDialog() == DialogResult.OK)
                {
                    ModificarColorJuntasSuelo(frmAcabadoJunta.ColorSeleccionado, frmAcabadoJunta.OpcionSeleccionada);
                }
                frmAcabadoJunta.Dispose();
            }
        }

        private void exportaciónRápidaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog outFile = new SaveFileDialog();

            outFile.Filter = "Archivo XML|*.xml";
            outFile.Title = "Guardar un archivo XML";
            // The suggested file name is the project name plus ".xml"; GeneraXml with completo set
            // writes every wall tile to the chosen file.
            outFile.FileName = CurrentScene.SceneGetInfo(SceneEnum.SceneInfo.PROJECT_NAME) + ".xml";

            if(outFile.ShowDialog() == DialogResult.OK)
            {
                GeneraXml(true, outFile.FileName);
            }
        }


        ///<summary>Evento que lanza la ventana previa de impresión del presupuesto en el informe</summary>
        private void presupuestoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _Muros.ListaCeramicaPorRefNombre.ToList().AddRange(_Suelo.ListaCeramicaPorRefNombre.ToList());

            // With no arguments GeneraXml writes only the first wall tile, to ceramica.xml in the
            // plugin folder, before the document window opens.
            GeneraXml();

            double discount;
            // Discount text that is not a number leaves discount at 0.
            double.TryParse(tbDescuento.Text, out discount);

            // Budget: document type 1 with the typed discount. The order handler below passes type
            // 0 and a discount of 0. The SelectedItem of cbTipoDescuento was set by
            // CargaSeccionPrecios during Load.
            frmDocumento frmInforme = new frmDocumento(_Precios, CurrentScene, 1, tbObservaciones.Text, discount, cbTipoDescuento.SelectedItem.ToString(), _Muros, _Suelo);
            // Opened with Show, so the document window is not modal and the main form stays
            // usable.
            frmInforme.Show();
        }

        ///<summary>Evento que lanza la ventana previa de impresión del pedido en el informe</summary>
        private void pedidoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _Muros.ListaCeramicaPorRefNombre.ToList().AddRange(_Suelo.ListaCeramicaPorRefNombre.ToList());

            GeneraXml();

            // Order: type 0, with no discount applied, whatever is typed in tbDescuento.
            frmDocumento frmInforme = new frmDocumento(_Precios, CurrentScene, 0, tbObservaciones.Text, 0, cbTipoDescuento.SelectedItem.ToString(), _Muros, _Suelo);
            frmInforme.Show();
        }


        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pedidoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // ConfigurarLogotipos takes 0 for the order logo and 1 for the budget logo.
            ConfigurarLogotipos(0);
        }

        private void presupuestoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ConfigurarLogotipos(1);
        }

        private void cbTipoDescuento_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The scene has to be written first, because CargaSeccionPrecios reads the discount
            // type back from the scene rather than from the combo.
            CurrentScene.SceneSetCustomInfo(cbTipoDescuento.SelectedItem.ToString(), Constantes.FRM_TIPO_DESCUENTO);
            CargaSeccionPrecios();
        }

        private void tbDescuento_Leave(object sender, EventArgs e)
        {
            // The raw text is stored. CargaSeccionPrecios reads it back as a number and rewrites
            // the box with that number.
            CurrentScene.SceneSetCustomInfo(tbDescuento.Text, Constantes.FRM_VALOR_DESCUENTO);
            CargaSeccionPrecios();
        }

        private void bImprimirPresupuesto_Click(object sender, EventArgs e)
        {
            // The print buttons reuse the menu handlers, so both paths build the same XML and
            // document.
            presupuestoToolStripMenuItem_Click(sender, e);
        }

        private void bImprimirPedido_Click(object sender, EventArgs e)
        {
            pedidoToolStripMenuItem_Click(sender, e);
        }

        private void lTitulo_DoubleClick(object sender, EventArgs e)
        {
            MostrarInformacionPrecios();
        }

        private void lDocumentacion_Click(object sender, EventArgs e)
        {
            // Process.Start with a URL opens it in the system's default handler.
            System.Diagnostics.Process.Start(Configuracion.UrlAyudaOnline);
        }

        private void bAyuda_Click(object sender, EventArgs e)
        {
            // Same action as clicking the Documentation label.
            lDocumentacion_Click(null, null);
        }

        void MostrarInformacionPrecios()
        {
            // Wall tiles come first and floor tiles after. The VAT passed along is the one stored
            // by the last CargaSeccionPrecios.
            List<Ceramica> ceramicas = _Muros.ListaCeramicaPorRefNombre.ToList();
            ceramicas.AddRange(_Suelo.ListaCeramicaPorRefNombre.ToList());
            var frmInformacionPrecios = new frmInformacionPrecios(CurrentAppli, ceramicas, _IvaDisenyo);
            frmInformacionPrecios.ShowDialog();
        }
        #endregion EVENTOS BOTONES


        #endregion EVENTOS

        #region MÉTODOS

        /// <summary>
        /// Cargar los controles
        /// </summary>
        private void Carga()
        {

            //Cargamos los muros
            cbMuro.DataSource = _Muros;

            //Agregamos las columnas de los dgvs
            AgregarColumnasLineaCeramica();
            // Columns are rebuilt on each call. cbMuro is bound just before, so
            // AgregarColumnasLineaCeramica finds a valid SelectedIndex when it indexes _Muros.
            AgregarColumnasTotalesCeramica();

            //Cargamos los combos de datos generales
            dgvTotales.DataSource = _Muros.ListaCeramicaPorRefNombre;
            // The totals grid shows all wall tiles grouped by reference, using the same column set
            // as the floor grid.
            dgvTotales.ReadOnly = true;

            AgregarColumnasTotalesCeramicaSuelo();
            dgvSuelo.DataSource = _Suelo.ListaCeramicaPorRefNombre;
            dgvSuelo.ReadOnly = true;

            // The floor surface is shown with the default double formatting, without rounding.
            tbSuperficieSuelo.Text = _Suelo.Superficie.ToString();

            // Runs after the grids are bound, since its fallback reads the first tile of the wall
            // and floor lists.
            CargaValoresJunta();

            // Observations typed earlier and saved to the scene on closing are restored here.
            tbObservaciones.Text = PluginUtils.GetCustomInfoEscenaString(Constantes.FRM_OBSERVACIONES);

            //Seleccionamos el muro correspondiente
            var idMuro = IdMuroSeleccionado;
            // A result of 0 means the scene selection is not a single known wall. Otherwise the
            // combo moves to that wall, which raises SelectedIndexChanged and reloads its grid and
            // measures.
            if(idMuro > 0)
            {
                cbMuro.SelectedIndex = _Muros.IndexOf(_Muros.Where(x => x.Id == idMuro).First());
            }
        }

        private void CargaSeccionPrecios()
        {
            // Prices are computed on walls and floor together; ListaCeramicaPrecio then splits
            // them into wall and floor amounts.
            List<Ceramica> ceramicas = _Muros.ListaCeramicaPorRefNombre.ToList();
            ceramicas.AddRange(_Suelo.ListaCeramicaPorRefNombre.ToList());

            var tipoDescuento = CurrentScene.SceneGetCustomInfo(Constantes.FRM_TIPO_DESCUENTO);
            var valorDescuento = PluginUtils.GetCustomInfoEscenaDouble(Constantes.FRM_VALOR_DESCUENTO);

            // A stored discount type is looked up among the combo items. With nothing stored, the
            // first item, "%", is selected.
            if(!String.IsNullOrEmpty(tipoDescuento))
            {
                cbTipoDescuento.SelectedItem = cbTipoDescuento.Items[cbTipoDescuento.Items.IndexOf(tipoDescuento)];
            }
            else
            {
                cbTipoDescuento.SelectedIndex = 0;
            }
            // The box is rewritten with the stored value each time, so a value that was never
            // saved to the scene is replaced.
            tbDescuento.Text = valorDescuento.ToString();

            // The type is read back from the combo, so the label, the switch and the calculation
            // all use the item actually selected.
            tipoDescuento = cbTipoDescuento.SelectedItem.ToString();

            switch(tipoDescuento)
            {
                case Constantes.TIPO_DESCUENTO_PORCENTAJE:
                    lPorcentajeEurosDescuento.Text = "%";
                    break;

                case Constantes.TIPO_DESCUENTO_EUROS:
                    lPorcentajeEurosDescuento.Text = "€";
                    break;

                default:
                    break;
            }

            // A new price list is built on each call and replaces _Precios, which the budget and
            // order windows receive.
            _Precios = new ListaCeramicaPrecio(ceramicas, CurrentScene);

            double precioParedes = _Precios.PrecioParedes;
            double precioParedesConIVA = _Precios.PrecioParedesConIVA;
            double precioSuelo = _Precios.PrecioSuelo;
            double precioSueloConIVA = _Precios.PrecioSueloConIVA;

            tbParedesPrecio.Text = precioParedes.ToString();
            tbSueloPrecio.Text = precioSuelo.ToString();
            // Example: a scene VAT of 21 gives the label "IVA 21% ->".
            lIvaParedes.Text = "IVA " + _Precios.IVAEscena.ToString() + "% ->";
            lIvaSuelo.Text = "IVA " + _Precios.IVAEscena.ToString() + "% ->";

            tbParedesPrecioIVA.Text = precioParedesConIVA.ToString();
            tbSueloPrecioIVA.Text = precioSueloConIVA.ToString();

            // The total without discount adds the two VAT-inclusive amounts before any discount is
            // applied below.
            var precioSinDescuento = precioParedesConIVA + precioSueloConIVA;
            var precioConDescuento = 0.0;

            // Euros: the amount is subtracted once from the whole. Example: walls 100 and floor 50
            // with a discount of 20 give 130. Percent: each part is reduced first. Walls 100 and
            // floor 50 at 10 give 90 and 45, for a total of 135, while the total without discount
            // shows 150.
            if(tipoDescuento == Constantes.TIPO_DESCUENTO_EUROS)
            {
                precioConDescuento = - valorDescuento;
            }
            else if(tipoDescuento == Constantes.TIPO_DESCUENTO_PORCENTAJE)
            {
                precioParedesConIVA = precioParedesConIVA * (100 - valorDescuento) / 100;
                precioSueloConIVA = precioSueloConIVA * (100 - valorDescuento) / 100;
            }
            // For a percentage discount precioConDescuento is still 0 here, so the total is just
            // the two reduced parts.
            precioConDescuento = precioParedesConIVA + precioSueloConIVA + precioConDescuento;

            tbTotalSinDescuento.Text = precioSinDescuento.ToString();

            // The per-part discounted boxes show the reduced amounts only for a percentage
            // discount. With euros the parts keep their VAT amounts and only the total changes.
            tbParedesPrecioDescuento.Text = precioParedesConIVA.ToString();
            tbSueloPrecioDescuento.Text = precioSueloConIVA.ToString();

            tbTotalDescuento.Text = precioConDescuento.ToString();

            // Kept for MostrarInformacionPrecios, which is opened from the title.
            _IvaDisenyo = _Precios.IVAEscena;
        }

        ///<summary>Carga el valor de las imágenes para los botones</summary>
        private void CargaImagenes()
        {
            // Only the arrow image is checked. first.png, imprimir.png and logoin.ico are loaded
            // on the assumption that they sit in the same folder, since Image.FromFile and the
            // Icon constructor throw on a missing file. If the arrow file is absent, no button
            // gets an image and the icon stays unchanged.
            if(File.Exists(Configuracion.PathImagenesResources + @"flecherougeEXEC.png"))
            {
                // Each button loads its own Image instance from the file.
                bAplicarAleatorioCeramica.Image = Image.FromFile(Configuracion.PathImagenesResources + @"flecherougeEXEC.png");
                bModificarJuntasParedes.Image = Image.FromFile(Configuracion.PathImagenesResources + @"flecherougeEXEC.png");
                bCambiarAcabadoJuntaCerPared.Image = Image.FromFile(Configuracion.PathImagenesResources + @"flecherougeEXEC.png");

                bAplicarAleatorioCeramicaSuelo.Image = Image.FromFile(Configuracion.PathImagenesResources + @"flecherougeEXEC.png");
                bModificarJuntasSuelo.Image = Image.FromFile(Configuracion.PathImagenesResources + @"flecherougeEXEC.png");
                bCambiarAcabadoJuntaCerSuelo.Image = Image.FromFile(Configuracion.PathImagenesResources + @"flecherougeEXEC.png");

                bAyuda.Image = Image.FromFile(Configuracion.PathImagenesResources + @"first.png");

                bImprimirPedido.BackgroundImage = Image.FromFile(Configuracion.PathImagenesResources + @"imprimir.png");
                bImprimirPresupuesto.BackgroundImage = Image.FromFile(Configuracion.PathImagenesResources + @"imprimir.png");

                //Icono de la ventana
                this.Icon = new Icon(Configuracion.PathImagenesResources + @"logoin.ico");
            }
        }

        /// <summary>
        /// Each joint box is filled only while it still reads 0. The scene value saved at closing
        /// is tried first, then the tiles. Example: a wall box holding "0" and no stored value
        /// takes the joint of the first tile of the last wall that has tiles.
        /// </summary>
        private void CargaValoresJunta()
        {
            // Las juntas que GuardaVariablesFormulario dejó en la escena al cerrar
            if(JuntaPared == 0)
                JuntaPared = PluginUtils.GetCustomInfoEscenaInt(Constantes.JUNTA_PARED);
            if(JuntaSuelo == 0)
                JuntaSuelo = PluginUtils.GetCustomInfoEscenaInt(Constantes.JUNTA_SUELO);
            if(JuntaPared == 0)
            {
                // The loop keeps overwriting this variable, so the wall finally used is the last
                // one in list order that has tiles.
                Muro ultimoMuroConCeramica = null;
                if(_Muros != null)
                    foreach(Muro m in _Muros)
                    {
                        if(m.ListaCeramica.Count > 0)
                            ultimoMuroConCeramica = m;
                    }
                if(ultimoMuroConCeramica != null)
                {
                    JuntaPared = ultimoMuroConCeramica.ListaCeramica[0].ValorJunta;
                }
            }
            // The floor fallback uses the first floor tile's joint.
            if(JuntaSuelo == 0 && _Suelo != null && _Suelo.ListaCeramica.Count > 0)
            {
                JuntaSuelo = _Suelo.ListaCeramica[0].ValorJunta;
            }
        }

        ///<summary>Guarda las variables del formulario que están en la escena</summary>
        private void GuardaVariablesFormulario()
        {
            // The values are stored as text and read back by CargaValoresJunta and Carga.
            CurrentScene.SceneSetCustomInfo(JuntaPared.ToString(), Constantes.JUNTA_PARED);
            CurrentScene.SceneSetCustomInfo(JuntaSuelo.ToString(), Constantes.JUNTA_SUELO);
            CurrentScene.SceneSetCustomInfo(tbObservaciones.Text, Constantes.FRM_OBSERVACIONES);
        }

        /// <summary>
        /// Generar cerámica aleatoria.
        /// </summary>
        private void GenerarAleatorioCeramicaParedes()
        {
            try
            {
                // A new generator is created on each click, with the scene context and the call
                // parameter block given to the form.
                var generadorAleatorio = new GeneradorAleatorio(_Appli, _CallParamsBlock);
                generadorAleatorio.GenerarAleatorioCeramica();

                //Actualizamos la visualización
                PluginUtils.RefrescarVista();

                if(_Plugin != null)
                {
                    _Plugin.PreCarga(_Muros, _Suelo);
                }

                MessageBox.Show("Generación aleatoria de acabados de cerámica finalizado correctamente",
                                "Proceso finalizado.",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch(Exception ex)
            {
                MessageBox.Show(String.Format("Se produjo un error al generar el aleatorio de cerámica: {0}{1}.",
                                              Environment.NewLine, ex.Message),
                                "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Generar cerámica aleatoria de suelo.
        /// </summary>
        private void GenerarAleatorioCeramicaSuelo()
        {
            try
            {
                // Same flow as the wall generator, calling the floor method.
                var generadorAleatorio = new GeneradorAleatorio(_Appli, _CallParamsBlock);
                generadorAleatorio.GenerarAleatorioCeramicaSuelo();

                //Actualizamos la visualización
                PluginUtils.RefrescarVista();

                if(_Plugin != null)
                {
                    _Plugin.PreCarga(_Muros, _Suelo);
                }
                MessageBox.Show("Generación aleatoria de acabados de cerámica finalizado correctamente",
                                "Proceso finalizado.",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch(Exception ex)
            {
                MessageBox.Show(String.Format("Se produjo un error al generar el aleatorio de cerámica: {0}{1}.",
                                              Environment.NewLine, ex.Message),
                                "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        ///<summary>Realiza las juntas</summary>
        private void ModificarJuntasParedes()
        {
            //Modifica el valor de las junta en las medidas DM (-1) de la escena.
            var junta = JuntaPared;
            // The scene selection is read once here and reused for the dialog check and for the
            // restricted list below.
            var ceramicasSeleccionada = ListaCeramicaParedesFiltradaPorId;
            DialogResult dialogResult = DialogResult.OK;
            frmConfirmaciones frmConfirmaciones = null;
            bool noMostrar;
            // A missing or unreadable stored flag leaves noMostrar false, and a missing option
            // leaves opcSeleccionada at 0.
            bool.TryParse(CurrentScene.SceneGetCustomInfo(Constantes.FRM_CONFIRMACIONES_NOMOSTRAR), out noMostrar);
            var opcSeleccionada = 0;
            int.TryParse(CurrentScene.SceneGetCustomInfo(Constantes.FRM_CONFIRMACIONES_OPCION_SELECCIONADA), out opcSeleccionada);
            // The confirmation dialog appears only when wall tiles are selected and it has not
            // been suppressed. Otherwise dialogResult stays OK and the stored option decides the
            // scope.
            if(ceramicasSeleccionada.Count > 0 && !noMostrar)
            {
                frmConfirmaciones = new frmConfirmaciones(CurrentScene);
                dialogResult = frmConfirmaciones.ShowDialog();
            }

            // Any other dialog result skips the edit. The refresh and PreCarga after this block
            // still run.
            if(dialogResult == DialogResult.OK || dialogResult == DialogResult.Yes)
            {
                try
                {
                    // The joint is parsed again from the box. A non-integer shows a message, and
                    // no undo state is added and no tile is changed.
                    if(int.TryParse(tbValorJuntaPared.Text, out junta))
                    {
                        // The undo state is added before the first tile changes, so the whole edit
                        // can be undone as one step.
                        CurrentScene.EditAddUndoState(CameraMode.PERSPECTIVE);

                        var resultado = true;
                        var errorInd = 0;
                        var ceramicas = _Muros.ListaCeramicaTotal.ToList();
                        // Uses the dialog's option when it was shown, otherwise the option stored
                        // in the scene. The list is narrowed only for SELECCIONADOS with a
                        // non-empty selection; in every other case all wall tiles get the joint.
                        if((frmConfirmaciones != null ? frmConfirmaciones.OpcionSeleccionada : opcSeleccionada) == frmConfirmaciones.SELECCIONADOS)
                        {
                            if(ceramicasSeleccionada.Count > 0)
                            {
                                ceramicas = ceramicasSeleccionada;
                            }
                        }
                        foreach(var c in ceramicas)
                        {
                            if(!c.IgnorarCeramica)
                            {
                                // The loop stops at the first tile that returns false. Tiles
                                // handled before it keep the new joint.
                                resultado = c.CambiarJunta(junta);
                                if(!resultado)
                                    break;
                            }
                            // errorInd counts every tile passed, ignored ones too, so on a failure
                            // it points at the failing tile.
                            errorInd++;
                            if(!resultado)
                                break;
                        }

                        // The box is rewritten with the parsed number, so text such as " 3"
                        // becomes "3".
                        JuntaPared = junta;

                        // resultado starts as true, so an empty list or one with only ignored tiles
                        // reports success, as on the floor.
                        if(resultado)
                        {
                            MessageBox.Show("Juntas de la escena modificadas correctamente.",
                                "Proceso finalizado.",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(String.Format("Se produjo un error al calcular una de las junta: {0}{1}.",
                                                          Environment.NewLine, ceramicas[errorInd].Muro+": "+ceramicas[errorInd].Referencia),
                                            "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Introduce un valor numérico válido para la junta.",
                                            "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch(Exception ex)
                {
                    MessageBox.Show(String.Format("Se produjo un error al calcular las juntas: {0}{1}.",
                                                  Environment.NewLine, ex.Message),
                                    "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Disposed here because it was shown with ShowDialog. The view refresh and PreCarga
            // run on every path, including a cancelled dialog.
            if(frmConfirmaciones != null)
                frmConfirmaciones.Dispose();
            //Actualizamos la visualización
            PluginUtils.RefrescarVista();
            if(_Plugin != null)
            {
                _Plugin.PreCarga(_Muros, _Suelo);
            }
        }

        private void ModificarJuntasSuelo()
        {
            //Modifica el valor de las juntas en las medidas DM (-1) de la escena.
            var junta = JuntaSuelo;
            frmConfirmaciones frmConfirmaciones = null;
            // Floor version of the same flow: read the selection, check the stored flags,
            // optionally confirm, then change joints.
            var ceramicasSeleccionada = ListaCeramicaSueloFiltradaPorId;
            DialogResult dialogResult = DialogResult.OK;
            bool noMostrar;
            bool.TryParse(CurrentScene.SceneGetCustomInfo(Constantes.FRM_CONFIRMACIONES_NOMOSTRAR), out noMostrar);
            var opcSeleccionada = 0;
            int.TryParse(CurrentScene.SceneGetCustomInfo(Constantes.FRM_CONFIRMACIONES_OPCION_SELECCIONADA), out opcSeleccionada);
            if(ceramicasSeleccionada.Count > 0 && !noMostrar)
            {
                frmConfirmaciones = new frmConfirmaciones(CurrentScene);
                dialogResult = frmConfirmaciones.ShowDialog();
            }
            // A joint that is not a number is refused, as on the walls, before anything changes.
            if((dialogResult == DialogResult.OK || dialogResult == DialogResult.Yes) && !int.TryParse(tbValorJuntaSuelo.Text, out junta))
            {
                MessageBox.Show("Introduce un valor numérico válido para la junta.",
                                    "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if(dialogResult == DialogResult.OK || dialogResult == DialogResult.Yes)
            {
                // Here the undo state is added before the try, so it is recorded even if a tile
                // throws.
                CurrentScene.EditAddUndoState(CameraMode.PERSPECTIVE);

                try
                {
                    var i = 0;
                    bool resultado = true;
                    // A copy of the floor list, so narrowing to the selection never touches
                    // _Suelo.
                    var ceramicas = _Suelo.ListaCeramica.ToList();
                    if((frmConfirmaciones != null ? frmConfirmaciones.OpcionSeleccionada : opcSeleccionada) == frmConfirmaciones.SELECCIONADOS)
                    {
                        if(ceramicasSeleccionada.Count > 0)
                        {
                            ceramicas = ceramicasSeleccionada;
                        }
                    }
                    foreach(Ceramica c in ceramicas)
                    {
                        if(!c.IgnorarCeramica)
                        {
                            resultado = c.CambiarJunta(junta);
                            if(!resultado)
                                break;
                        }
                        // i is increased only after a tile is handled, and the break comes before
                        // it, so on failure i indexes the failing tile.
                        i++;
                    }
                    // resultado starts as true, so an empty list, or one with only ignored tiles,
                    // reports success.
                    if(resultado)
                    {
                        MessageBox.Show("Juntas de la escena modificadas correctamente.",
                                        "Proceso finalizado.",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(String.Format("Se produjo un error al calcular una de las junta: {0}{1}.",
                                                      Environment.NewLine, ceramicas[i].Referencia),
                                        "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch(Exception ex)
                {
                    MessageBox.Show(String.Format("Se produjo un error al calcular las juntas: {0}{1}.",
                                                  Environment.NewLine, ex.Message),
                                    "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            if(frmConfirmaciones != null)
                frmConfirmaciones.Dispose();
            //Actualizamos la visualización
            PluginUtils.RefrescarVista();
            if(_Plugin != null)
            {
                _Plugin.PreCarga(_Muros, _Suelo);
            }
        }

        /// <summary>
        /// Cambiar el acabado de las juntas paredes
        /// </summary>
        /// <param name="colorJunta"></param>
        /// <param name="tipoSeleccion"></param>
        private bool ModificarColorJuntasPared(Color colorJunta, string tipoSeleccion)
        {
            // The undo state is added first, so one undo reverts all colour changes made below.
            CurrentScene.EditAddUndoState(CameraMode.PERSPECTIVE);

            // Starts as true so that ignored tiles are skipped without ending the loop.
            var realizarAccion = true;

            var ceramicas = _Muros.ListaCeramicaTotal.ToList();
            List<Ceramica> ceramicasSeleccionadas = null;
            switch(tipoSeleccion)
            {
                // Tiles of the wall chosen in the combo, whatever is selected in the scene.
                case "Muro seleccionado":
                    ceramicasSeleccionadas = _Muros[cbMuro.SelectedIndex].ListaCeramica.ToList();
                    break;

                // "Ninguno" and "Selección" both take the scene selection. If nothing is selected,
                // the list is empty, the loop does nothing, and the result is true.
                case "Ninguno":
                case "Selección":
                    ceramicasSeleccionadas = ListaCeramicaParedesFiltradaPorId;
                    break;

                case "Identicos":
                    ceramicasSeleccionadas = new List<Ceramica>();
                    foreach(var c in ceramicas)
                    {
                        // Only tiles whose material info equals the fixed string "24" are
                        // taken.
                        if(CurrentScene.ObjectGetInfo(c.Id, SceneEnum.ObjectInfo.MATERIAL) == "24")  //Accedemos a los elementos con el mismo material.
                            ceramicasSeleccionadas.Add(c);
                    }
                    break;

                // Here ceramicas is a copy made by ToList, so this list belongs to this method.
                case "Todos":
                    ceramicasSeleccionadas = ceramicas;
                    break;
            }
            // Ignored tiles are skipped, and the first tile that fails stops the loop. Tiles
            // handled before it keep the new colour.
            foreach(var c in ceramicasSeleccionadas)
            {
                if(!c.IgnorarCeramica)
                {
                    realizarAccion = c.CambiarColorJunta(colorJunta);
                    if(!realizarAccion)
                        break;
                }
                if(!realizarAccion)
                    break;
            }
            // Only the list built in the "Identicos" case is cleared, since it was created here;
            // the other cases can point at lists held by the wall or floor objects.
            if(tipoSeleccion == "Identicos")
            {
                ceramicasSeleccionadas.Clear();
            }

            //Actualizamos la visualización
            if(realizarAccion)
            {
                // The refresh runs only on success. After a failure the undo state stays, but the
                // view is not refreshed.
                PluginUtils.RefrescarVista();
                if(_Plugin != null)
                {
                    _Plugin.PreCarga(_Muros, _Suelo);
                }
            }

            // The button handler calls this without reading the result.
            return realizarAccion;
        }

        private bool ModificarColorJuntasSuelo(Color colorJunta, string tipoSeleccion)
        {
            CurrentScene.EditAddUndoState(CameraMode.PERSPECTIVE);

            bool realizarAccion = true;

            // The floor list is used directly, with no copy. The floor has no "Muro seleccionado"
            // case.
            var ceramicas = _Suelo.ListaCeramica;
            List<Ceramica> ceramicasSeleccionadas = null;
            switch(tipoSeleccion)
            {
                case "Ninguno":
                case "Selección":
                    ceramicasSeleccionadas = ListaCeramicaSueloFiltradaPorId;
                    break;

                case "Identicos":
                    ceramicasSeleccionadas = new List<Ceramica>();
                    foreach(var c in ceramicas)
                    {
                        if(CurrentScene.ObjectGetInfo(c.Id, SceneEnum.ObjectInfo.MATERIAL) == "24")  //Accedemos a los elementos con el mismo material.
                            ceramicasSeleccionadas.Add(c);
                    }
                    break;

                case "Todos":
                    // This is _Suelo.ListaCeramica itself. Clearing it would empty the floor,
                    // which is why the Clear below is limited to "Identicos".
                    ceramicasSeleccionadas = _Suelo.ListaCeramica;
                    break;
            }
            foreach(var c in ceramicasSeleccionadas)
            {
                if(!c.IgnorarCeramica)
                {
                    realizarAccion = c.CambiarColorJunta(colorJunta);
                    if(!realizarAccion)
                        break;
                }
                if(!realizarAccion)
                    break;
            }
            if(tipoSeleccion == "Identicos")
            {
                ceramicasSeleccionadas.Clear();
            }

            //Actualizamos la visualización
            if(realizarAccion)
            {
                PluginUtils.RefrescarVista();
                if(_Plugin != null)
                {
                    _Plugin.PreCarga(_Muros, _Suelo);
                }
            }

            return realizarAccion;
        }

        /// <summary>
        /// Agrega las columnas a la grilla de cerámica del portafolio.
        /// </summary>
        private void AgregarColumnasLineaCeramica()
        {
            // The grid is unbound before its columns are cleared and is bound again at the end
            // with the new columns.
            dgvMuros.DataSource = null;
            dgvMuros.Columns.Clear();
            dgvMuros.AutoGenerateColumns = false; //Para que no se creen las columnas automáticamente.

            dgvMuros.AddColumn("Referencia", "Referencia", 125, null, true);
            dgvMuros.AddColumn("Descripcion", "Descripcion", 100, DataGridViewAutoSizeColumnMode.Fill, true);
            dgvMuros.AddColumn("PosZ", "Altura", 75);
            dgvMuros.AddColumn("Piezas", "Piezas", 60);
            dgvMuros.AddColumn("McuadsGroup", "M. cuad.", 100);

            // Index 3 is "Piezas" (the order is Referencia, Descripcion, PosZ, Piezas,
            // McuadsGroup), so the wall grid hides the piece count and shows the height.
            // dgvDataGridView_MouseClick reads cell 0 as the reference and cell 2 as the height,
            // so this column order must stay.
            dgvMuros.Columns[3].Visible = false;

            // Indexes _Muros with cbMuro.SelectedIndex, which Carga sets by binding the combo
            // before calling this method.
            if(_Muros.Count > 0)
            {
                dgvMuros.DataSource = _Muros[cbMuro.SelectedIndex].ListaCeramicaPorRefAltura;
            }
            dgvMuros.ReadOnly = true;
        }

        /// <summary>
        /// Agregar columnas de cerámica a dgv total y a dgv suelo
        /// </summary>
        private void AgregarColumnasTotalesCeramica()
        {
            // Uses the helper shared with the floor grid, so the totals and floor grids always
            // have the same columns.
            AgregarColumnasTotalesDgv(dgvTotales);
        }
        
        /// <summary>
        /// Agregar columnas de cerámica a dgv total y a dgv suelo
        /// </summary>
        private void AgregarColumnasTotalesCeramicaSuelo()
        {
            AgregarColumnasTotalesDgv(dgvSuelo);
        }

        /// <summary>
        /// Used for both the totals grid and the floor grid. It unbinds the grid and rebuilds its
        /// columns but does not bind data; Carga binds right after.
        /// </summary>
        private void AgregarColumnasTotalesDgv(DataGridView dgv)
        {
            dgv.DataSource = null;
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false; //Para que no se creen las columnas automáticamente.

            dgv.AddColumn("Referencia", "Referencia", 125, null, true);
            dgv.AddColumn("Descripcion", "Descripcion", 100, DataGridViewAutoSizeColumnMode.Fill, true);
            dgv.AddColumn("PosZ", "Altura", 75,visible: false);
            dgv.AddColumn("Piezas", "Piezas", 60);
            dgv.AddColumn("McuadsGroup", "M. cuad.", 100);
            // Example: an IncrementoPorcentaje of 10 gives the header "Inc.10%".
            dgv.AddColumn("McuadsGroup10Porc", string.Format("Inc.{0}%", Configuracion.IncrementoPorcentaje), 100);

            // Index 3 is "Piezas", so these grids hide both height and pieces. PosZ stays at index
            // 2, where the click handler reads it.
            dgv.Columns[3].Visible = false;
        }

        /// <summary>
        /// Recargar datagridview y textboxes de la pestaña de cerámica
        /// </summary>
        private void RecargarCeramicaPared()
        {
            // Example: a wall whose Indice is 4 shows ImageSel4.jpg from the assistant textures
            // folder.
            pbImagenMuro.ImageLocation = string.Format(Configuracion.PathTexturasAsistente + "ImageSel{0}.jpg", _Muros[cbMuro.SelectedIndex].Indice);

            tbMCuads.Text = _Muros[cbMuro.SelectedIndex].McuadsEnMetros.ToString();
            tbMCuadsReales.Text = _Muros[cbMuro.SelectedIndex].McuadsACubrir.ToString();
            // Height and width are scaled by the wall's CoefMedida. For example, DimZ 2500 with a
            // coefficient of 0.001 shows 2.5.
            tbAlto.Text = (_Muros[cbMuro.SelectedIndex].DimZ * _Muros[cbMuro.SelectedIndex].CoefMedida).ToString();
            tbAncho.Text = (_Muros[cbMuro.SelectedIndex].DimX * _Muros[cbMuro.SelectedIndex].CoefMedida).ToString();
            tbPosX.Text = _Muros[cbMuro.SelectedIndex].PosX.ToString();
            tbPosY.Text = _Muros[cbMuro.SelectedIndex].PosY.ToString();
            tbPosX0.Text = _Muros[cbMuro.SelectedIndex].PosX0.ToString();
            tbPosY0.Text = _Muros[cbMuro.SelectedIndex].PosY0.ToString();
            tbAnguloOY.Text = _Muros[cbMuro.SelectedIndex].OXY.ToString();

            // textBox1 is the wall's "Superficie" box and shows the total of the rows in the wall
            // grid.
            textBox1.Text = _Muros[cbMuro.SelectedIndex].TotalListaCeramicaPorRefAltura.ToString();
        }

        ///<summary>Genera el xml con nuestro formato META</summary>
        private void GeneraXml(bool completo = false, string nombreArchivo = "", bool showDescription = true)
        {
            // Entries are appended one after another; each CeramicaPrecio produces its own XML
            // fragment.
            String strCeramica = "";

            foreach(Ceramica c in _Muros.ListaCeramicaTotal)
            {
                // TipoCeramica 0 is labelled as wall tile, and any other value as floor tile. With
                // showDescription false, the tile name is written in place of its description.
                var cMeta = new CeramicaPrecio
                {
                    Referencia = c.Referencia,
                    Descripcion = showDescription ? c.Descripcion : c.Nombre,
                    TipoCeramica = c.TipoCeramica,
                    TipoCeramicaStr = c.TipoCeramica == 0 ? "CERAMICA DE PARED" : "CERAMICA DE SUELO"
                };
                strCeramica = strCeramica + cMeta.ToXml();
                // Without completo, the loop stops after the first tile, so the default call
                // writes a file with a single entry.
                if(!completo)
                    break;
            }

            var xdoc = new XmlDocument();
            // The fragments are wrapped in a single root element. With no wall tiles, the root is
            // empty.
            xdoc.LoadXml("<Ceramicas>" + Environment.NewLine + strCeramica + Environment.NewLine + "</Ceramicas>");

            if(String.IsNullOrEmpty(nombreArchivo))
            {
                // No name given means ceramica.xml in the plugin folder.
                nombreArchivo = Configuracion.PathPlugin + "ceramica.xml";
            }
            // Any earlier file at the same path is removed before saving.
            if(File.Exists(nombreArchivo))
                File.Delete(nombreArchivo);
            xdoc.Save(nombreArchivo);
        }

        ///<summary>Realiza la selección automática del último azulejo de cerámica para poner en la escena nuevamente el gizmo</summary>
        private void SeleccionAutomaticaCeramicaPared()
        {
            // Runs only when no wall tile is selected. It then selects the last tile of the wall
            // chosen in the combo.
            if(ListaCeramicaParedesFiltradaPorId.Count == 0)
            {
                CurrentScene.SelectionGetList();

                var idUltimaCeramicaSeleccion = _Muros[cbMuro.SelectedIndex].ListaCeramica.Last().Id;

                CurrentScene.SelectionSetList(idUltimaCeramicaSeleccion.ToString());

                CurrentScene.SelectionGetList();
            }
        }

        ///<summary>Realiza la selección automática del último azulejo de cerámica para poner en la escena nuevamente el gizmo</summary>
        private void SeleccionAutomaticaCeramicaSuelo()
        {
            // Floor version: the last floor tile is selected when no floor tile is selected in the
            // scene.
            CurrentScene.SelectionGetList();

            if(ListaCeramicaSueloFiltradaPorId.Count == 0)
            {
                var idUltimaCeramicaSeleccion = _Suelo.ListaCeramica.Last().Id;

                CurrentScene.SelectionSetList(idUltimaCeramicaSeleccion.ToString());

                CurrentScene.SelectionGetList();
            }
        }

        ///<summary>Configura los logotipos del presupuesto y del pedido</summary>
        ///<param name="presupuestoPedido">0=Pedido; 1=Presupuesto</param>>
        private void ConfigurarLogotipos(int presupuestoPedido)
        {
            var preguntaOtroLogo = string.Empty;
            var rutaFicheroDefecto = string.Empty;
            var rutaFicheroGuardarConfig = string.Empty;

            // The dialog gets a filter listing every image encoder available, plus a catch-all
            // entry.
            OpenFileDialog outFile = new OpenFileDialog();

            outFile.Filter = GetImageFilter();
            outFile.Title = "Configurar archivo de imagen";

            // 0 is the order logo and 1 the budget logo. Any other value leaves the default name,
            // the paths and the question empty.
            switch(presupuestoPedido)
            {
                case 0:
                    outFile.FileName = "ImagenLogoPedido";
                    rutaFicheroDefecto = Configuracion.ImagenLogoPedido;
                    preguntaOtroLogo = "¿Deseas guardar este logotiopo también para el presupuesto?";
                    break;
                case 1:
                    outFile.FileName = "ImagenLogoPresupuesto";
                    rutaFicheroDefecto = Configuracion.ImagenLogoPresupuesto;
                    preguntaOtroLogo = "¿Deseas guardar este logotiopo también para el pedido?";
                    break;
            }
            if(outFile.ShowDialog() == DialogResult.OK)
            {
                switch(presupuestoPedido)
                {
                    case 0:
                        // Only the file name, without its folder, is stored in Configuracion.
                        Configuracion.ImagenLogoPedido = Path.GetFileName(outFile.FileName);
                        rutaFicheroGuardarConfig = Configuracion.ImagenLogoPedidoSaveConfig;
                        break;
                    case 1:
                        Configuracion.ImagenLogoPresupuesto = Path.GetFileName(outFile.FileName);
                        rutaFicheroGuardarConfig = Configuracion.ImagenLogoPresupuestoSaveConfig;
                        break;
                }

                // Both flags are computed after the new name has been stored, so in practice they
                // test whether the other document still lacks a logo.
                var sinLogoPresupuesto = string.IsNullOrEmpty(Configuracion.ImagenLogoPresupuesto);
                var sinLogoPedido = string.IsNullOrEmpty(Configuracion.ImagenLogoPedido);

                // The old default file and the old saved copy are removed first, because File.Copy
                // without overwrite fails when the destination exists. The chosen image is then
                // copied to the save path.
                if(File.Exists(rutaFicheroDefecto))
                    File.Delete(rutaFicheroDefecto);
                if(File.Exists(rutaFicheroGuardarConfig))
                    File.Delete(rutaFicheroGuardarConfig);
                File.Copy(outFile.FileName, rutaFicheroGuardarConfig);

                // The question appears only while one of the two documents has no logo. Yes sets
                // the other document's logo name to the same file name; no file is copied for it
                // here. No and Cancel leave it unchanged.
                if((sinLogoPresupuesto || sinLogoPedido) && MessageBox.Show(preguntaOtroLogo, "¡Atención!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if(presupuestoPedido == 1)
                    {
                        Configuracion.ImagenLogoPedido = Path.GetFileName(outFile.FileName);
                    }
                    else if(presupuestoPedido == 0)
                    {
                        Configuracion.ImagenLogoPresupuesto = Path.GetFileName(outFile.FileName);
                    }
                }
            }
        }

        ///<summary>Crear el filtro de cada extensión de imagen soportada por el .Net Framework</summary>
        private string GetImageFilter()
        {
            StringBuilder allExtensions = new StringBuilder();
            // The separator starts empty, so the combined pattern list has no leading ";".
            string separador = "";

            ImageCodecInfo[] listaCodecs = ImageCodecInfo.GetImageEncoders();
            Dictionary<string, string> filters = new Dictionary<string, string>();

            foreach(ImageCodecInfo ici in listaCodecs)
            {
                allExtensions.Append(separador);
                allExtensions.Append(ici.FilenameExtension);
                separador = ";";
                // Each encoder adds one entry, labelled "Archivos {description}: ({extensions})",
                // that filters by its own extensions.
                filters.Add(string.Format("Archivos {0}: ({1})", ici.FormatDescription, ici.FilenameExtension), ici.FilenameExtension);
            }
            StringBuilder sFilter = new StringBuilder();
            if(allExtensions.Length > 0)
            {
                // The combined "all images" entry comes first, so the dialog opens with it
                // selected.
                sFilter.AppendFormat("{0}|{1}", "Todas las imágenes", allExtensions.ToString());
            }
            // The catch-all entry is added last, so it closes the filter list.
            filters.Add("Todos los archivos", "*.*");
            foreach(KeyValuePair<string, string> kvp in filters)
            {
                // Each pair is written as "|label|patterns", the dialog's filter syntax, after the
                // combined entry.
                sFilter.AppendFormat("|{0}|{1}", kvp.Key, kvp.Value);
            }

            return sFilter.ToString();
        }

        /// <summary>
        /// Evento click del mouse dentro del datagridview
        /// </summary>
        ///  <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDataGridView_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridView dgvDataGridView = ((DataGridView)sender);
            // Only the right button opens a menu; other clicks do nothing here.
            if(e.Button == MouseButtons.Right)
            {
                //Accedemos al ContextMenuStrip que hemos añadido al DataGridView
                ContextMenuStrip menu = new ContextMenuStrip();
                menu.Items.Add("Ignorar cerámica");
                //Obtenemos el row del cursor
                int rowIndex = dgvDataGridView.HitTest(e.X, e.Y).RowIndex;
                //Mostramos el menú sólo si hemos hecho un click en una fila válida
                if(rowIndex >= 0)
                {
                    ContextMenu context = new ContextMenu();
                    MenuItem menuItem = context.MenuItems.Add("Ignorar cerámica");
                    MenuItem menuItemRef = menuItem.MenuItems.Add("Por referencia");
                    MenuItem menuItemFinish = menuItem.MenuItems.Add("Por acabado");

                    DataGridViewRow dgvr = dgvDataGridView.Rows[rowIndex];
                    // Cell 0 holds the reference and cell 2 the height (PosZ), following the
                    // column order set in the AgregarColumnas methods.
                    _SelectedRef = dgvr.Cells[0].Value.ToString();
                    int posZ;
                    int.TryParse(dgvr.Cells[2].Value.ToString(), out posZ);
                    Ceramica ceramicaSeleccionada = null;
                    // The finish is taken from the wall chosen in the combo, matching reference
                    // and height. If several tiles match, the last one wins.
                    foreach(Ceramica c in _Muros[cbMuro.SelectedIndex].ListaCeramica)
                    {
                        if(c.CatalogoReferencia == _SelectedRef && c.PosZ0 == posZ)
                        {
                            ceramicaSeleccionada = c;
                        }
                    }
                    if(ceramicaSeleccionada != null)
                    {
                        _SelectedFinish = ceramicaSeleccionada.FinishCode;
                    }
                    menu.ItemClicked -= new ToolStripItemClickedEventHandler(ignorarReferenciaToolStripMenuItem_Click);
                    menu.ItemClicked += new ToolStripItemClickedEventHandler(ignorarReferenciaToolStripMenuItem_Click);
                    menuItemFinish.Click -= new EventHandler(ignorarCeramicaPorReferenciaToolStripMenuItem_Click);
                    menuItemFinish.Click += new EventHandler(ignorarCeramicaPorReferenciaToolStripMenuItem_Click);
                    menuItemRef.Click -= new EventHandler(ignorarCeramicaPorReferenciaToolStripMenuItem_Click);
                    menuItemRef.Click += new EventHandler(ignorarCeramicaPorReferenciaToolStripMenuItem_Click);
                    // The menu opens at the click point in the grid's coordinates.
                    context.Show(dgvDataGridView, new Point(e.X, e.Y));
                }
                else
                {
                    ContextMenu context = new ContextMenu();
                    // A click outside any row opens the un-ignore menu. "Todas" clears both lists,
                    // and each listed value removes itself.
                    MenuItem menuItem = context.MenuItems.Add("Dejar de ignorar cerámica");
                    MenuItem menuItemAll = menuItem.MenuItems.Add("Todas");
                    MenuItem menuItemRef = menuItem.MenuItems.Add("Por referencia");
                    MenuItem menuItemFinish = menuItem.MenuItems.Add("Por acabado");
                    menu.Items.Clear();
                    menuItemAll.Click -= new EventHandler(ignorarCeramicaPorReferenciaToolStripMenuItem_Click);
                    menuItemAll.Click += new EventHandler(ignorarCeramicaPorReferenciaToolStripMenuItem_Click);
                    // One item per ignored reference or finish, with the stored value as its text,
                    // which the handler uses to find it.
                    foreach(var r in Configuracion.ReferenciasIgnoradas)
                    {
                        menuItemRef.MenuItems.Add(r).Click += new EventHandler(ignorarCeramicaPorReferenciaToolStripMenuItem_Click);
                    }
                    foreach(var r in Configuracion.AcabadosIgnorados)
                    {
                        menuItemFinish.MenuItems.Add(r).Click += new EventHandler(ignorarCeramicaPorReferenciaToolStripMenuItem_Click);
                    }
                    // Clearing both fields sends the handlers to their removal branches.
                    _SelectedRef = String.Empty;
                    _SelectedFinish = String.Empty;
                    menu.ItemClicked -= new ToolStripItemClickedEventHandler(ignorarReferenciaToolStripMenuItem_Click);
                    menu.ItemClicked += new ToolStripItemClickedEventHandler(ignorarReferenciaToolStripMenuItem_Click);
                    context.Show(dgvDataGridView, new Point(e.X, e.Y));
                }
            }
        }

        ///<summary>Evento click del ToolStripMenu de la fila seleccionada</summary>
        private void ignorarReferenciaToolStripMenuItem_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            // A reference takes precedence over a finish. With neither set, the click counts as a
            // removal.
            if(!string.IsNullOrEmpty(_SelectedRef))
            {
                Configuracion.ReferenciasIgnoradas.Add(_SelectedRef);
                Carga();
            }
            else if(!String.IsNullOrEmpty(_SelectedFinish))
            {
                Configuracion.AcabadosIgnorados.Add(_SelectedFinish);
                Carga();
            }
            else
            {
                var textoItem = e.ClickedItem.Text;
                Configuracion.ReferenciasIgnoradas.RemoveAt(Configuracion.ReferenciasIgnoradas.IndexOf(textoItem));
                Configuracion.ReferenciasIgnoradas.RemoveAt(Configuracion.AcabadosIgnorados.IndexOf(textoItem));
                Carga();
            }

            // The configuration is saved on every path.
            Configuracion.GuardarConfig();
        }

        ///<summary>Evento click del ToolStripMenu de la fila seleccionada</summary>
        private void ignorarCeramicaPorReferenciaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The handler dispatches on the text of the clicked item, so the menu texts built in
            // dgvDataGridView_MouseClick must match these strings.
            MenuItem menuItem = (MenuItem)sender;
            // After a row click both fields can be set, and the item clicked decides which list
            // receives a value. "Por acabado" with no finish found falls through to the removal
            // branch, where its text matches no entry.
            if(!String.IsNullOrEmpty(_SelectedRef) && menuItem.Text == "Por referencia")
            {
                Configuracion.ReferenciasIgnoradas.Add(_SelectedRef);
            }
            else if(!string.IsNullOrEmpty(_SelectedFinish) && menuItem.Text == "Por acabado")
            {
                Configuracion.AcabadosIgnorados.Add(_SelectedFinish);
            }
            else if(menuItem.Text == "Todas")
            {
                // "Todas" empties both lists.
                Configuracion.ReferenciasIgnoradas.Clear();
                Configuracion.AcabadosIgnorados.Clear();
            }
            else
            {
                // The item text is removed from whichever list contains it. Text found in neither
                // list leaves both unchanged.
                var textoItem = menuItem.Text;
                if(Configuracion.ReferenciasIgnoradas.Count > 0)
                {
                    int index = Configuracion.ReferenciasIgnoradas.IndexOf(textoItem);
                    if(index >= 0)
                    {
                        Configuracion.ReferenciasIgnoradas.RemoveAt(index);
                    }
                }
                if(Configuracion.AcabadosIgnorados.Count > 0)
                {
                    int index = Configuracion.AcabadosIgnorados.IndexOf(textoItem);
                    if(index >= 0)
                    {
                        Configuracion.AcabadosIgnorados.RemoveAt(index);
                    }
                }
            }

            // Muros y suelo se vuelven a leer para que las cerámicas ignoradas dejen de contar
            _Muros = new ListaMuros(CurrentAppli);
            _Suelo = new Suelo(CurrentAppli);
            Carga();
            CargaSeccionPrecios();

            // The configuration is saved after walls, floor, grids and prices have been reloaded.
            Configuracion.GuardarConfig();
        }
        #endregion MÉTODOS
    }
}
