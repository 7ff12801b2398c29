using AsistCeramica.Classes;
using AsistCeramica.Utils;
using KD.SDK;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace AsistCeramica.Forms
{
    /// <summary>
    /// clase que muestra la información usada para el cálculo de precios: proveedor, cuota de IVA y márgenes
    /// </summary>
    public partial class frmInformacionPrecios : Form
    {
        public const int SIN_SELECCION = -1;
        public const int SELECCIONADOS = 1;
        public const int TODOS = 2;

        KD.SDK.Appli _Appli;
        int _OpcionSeleccionada;
        List<Proveedor> _ProveedoresEnEscena;

        #region Constructores
        /// <summary>
        /// Lists each distinct supplier in the scene and fills the margins table with one call to
        /// RowPrecio per ceramic item.
        /// </summary>
        public frmInformacionPrecios(KD.SDK.Appli appli, List<Ceramica> lista, double cuotaIva)
        {
            InitializeComponent();

            this._ProveedoresEnEscena = new List<Proveedor>();

            // Shown with the current culture's formatting and read-only, so it is never parsed
            // back.
            this.tbCuotaDeIva.Text = cuotaIva.ToString();

            _Appli = appli;

            // Starts as Cancel so that closing without the accept button reports Cancel.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            _OpcionSeleccionada = SIN_SELECCION; //Nada seleccionado
            
            foreach (Ceramica cer in lista)
            {
                // List.Contains uses Proveedor's Equals, which compares by Nombre, so a supplier
                // held as separate instances is added once.
                if (!_ProveedoresEnEscena.Contains(cer.Prov))
                {
                    _ProveedoresEnEscena.Add(cer.Prov);
                }
            }
            
            // The table has to exist before the loop, since each item appends its own rows to it.
            DataTable margenes = AgregarColumnasMargenes();
            foreach (Ceramica cer in lista)
            {
                // Overwritten on every pass, so with several suppliers the box shows the supplier
                // of the last item; with an empty list it stays blank.
                this.tbProveedor.Text = cer.Prov.Nombre;
                cer.RowPrecio(margenes);
                
            }
            // Bound after all rows are added, so the grid fills once.
            dgvMargenes.DataSource = margenes;
        }

        #endregion Constructores


        #region Eventos
        /// <summary>
        /// evento del formulario al cerrarse.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmInformacionPrecios_FormClosing(object sender, FormClosingEventArgs e)
        {
            // La imagen del botón se libera con la ventana; Load la vuelve a cargar.
            if (bGuardarCambios.Image != null)
                bGuardarCambios.Image.Dispose();
        }

        /// <summary>
        /// evento del botón de aceptar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bGuardarCambios_Click(object sender, EventArgs e)
        {
            // The form is not closed here, so the OK result only takes effect if the button is set
            // as the form's AcceptButton or the form is closed afterwards.
            DialogResult = DialogResult.OK;
        }

        private void rbOptionSelectedItems_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbAllItems_CheckedChanged(object sender, EventArgs e)
        {
            
        }
        #endregion Eventos

        #region Propiedades
        public int OpcionSeleccionada
        {
            get { return _OpcionSeleccionada; }
            set { _OpcionSeleccionada = value; }
        }
        #endregion Propiedades

        #region Metodos
        /// <summary>
        /// agrega las columnas de información al datagridview de los margenes por compañía
        /// </summary>
        /// <returns></returns>
        private DataTable AgregarColumnasMargenes()
        {
            DataTable dtMargenes = new DataTable();
            // The first column is unnamed and has no grid column bound to it, so it is never
            // displayed.
            dtMargenes.Columns.Add();
            dtMargenes.Columns.Add("Catalogo", Type.GetType("System.String"));
            dtMargenes.Columns.Add("FamilyName", Type.GetType("System.String"));
            dtMargenes.Columns.Add("CoefVenta", Type.GetType("System.String"));
            dtMargenes.Columns.Add("ValorPunto", Type.GetType("System.String"));

            dgvMargenes.DataSource = null;
            dgvMargenes.Columns.Clear();
            // With auto-generation off, only the four columns added below are shown, bound by
            // DataPropertyName to the table's column names.
            dgvMargenes.AutoGenerateColumns = false;

            dgvMargenes.AddColumn("Catalogo", "Catálogo", 125);
            dgvMargenes.AddColumn("FamilyName", "Familia", 100, DataGridViewAutoSizeColumnMode.Fill);
            dgvMargenes.AddColumn("CoefVenta", "Coef. Venta", 75);
            dgvMargenes.AddColumn("ValorPunto", "Valor Punto", 100);

            dgvMargenes.ReadOnly = true;

            return dtMargenes;
        }

        /// <summary>
        /// carga las imágenes de los botones
        /// </summary>
        private void CargaImagenes()
        {
            if (System.IO.File.Exists(Utils.Configuracion.PathImagenesResources + "OK.png"))
            {
                bGuardarCambios.Image = Image.FromFile(Utils.Configuracion.PathImagenesResources + "OK.png");
            }
        }
        #endregion Metodos

        private void frmInformacionPrecios_Load(object sender, EventArgs e)
        {
            CargaImagenes();
        }
    }
}
