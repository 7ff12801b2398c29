/*
 * Represents one supplier catalogue in the host application and loads its coefficient lines. Once
 * the owning supplier's detection has set both ranks, RecuperaInfoCatalogo reads the purchase,
 * finished-sale and raw-sale coefficient tables line by line. It appends each line to
 * InfoCoefCatalogo, tagged with its table type. The application handle comes from the owning
 * supplier, which holds it statically.
 */
using KD.SDK;
using AppliEnum = KD.SDK.AppliEnum;

namespace AsistCeramica.Classes
{
    public class ProveedorCatalogo
    {
        #region _Privados_
        /// <summary>
        /// Position of the catalogue within its supplier in the host; -1 until detection sets it.
        /// </summary>
        private int _Rank;
        /// <summary>
        /// Host VAT flag, compared with Proveedor.PRECIOS_IVA_INCLUIDO; -1 when unknown.
        /// </summary>
        private int _IvaIncluidoExcluido;
        /// <summary>
        /// Detection and price lookups both search this name by substring, so it can hold a longer
        /// label that contains the host file name.
        /// </summary>
        private string _Nombre;
        private Proveedor _Proveedor;
        private ListaProvCatalogoCoefInfo _InfoCoefCatalogo; 
        #endregion

        #region _Propiedades_
        /// <summary>
        /// Requires a non-null owning supplier.
        /// </summary>
        public Appli CurrentAppli
        {
            get
            {
                return _Proveedor.CurrentAppli;
            }
        }

        /// <summary>
        /// Created on first access, so reads never see null, even before any line is loaded.
        /// </summary>
        public ListaProvCatalogoCoefInfo InfoCoefCatalogo
        {
            get { 
                if (_InfoCoefCatalogo == null)
                {
                    _InfoCoefCatalogo = new ListaProvCatalogoCoefInfo(this);
                }
                return _InfoCoefCatalogo;
            }
        }

        public ProveedorCatalogo(Proveedor prov)
        {
            _Proveedor = prov;
            Inicializa();
        }

        public Proveedor Prov
        {
            get { return _Proveedor; }
        }

        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }

        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }

        public int IvaIncluidoExcluido
        {
            get { return _IvaIncluidoExcluido; }
            set { _IvaIncluidoExcluido = value; }
        }
        #endregion

        #region _Funciones_

        private void Inicializa()
        {
            _Rank = -1;
            _IvaIncluidoExcluido = -1;
            _Nombre = string.Empty;
        }

        /// <summary>
        /// Uses the stored Rank, which is -1 until the supplier's detection sets it, so this must
        /// run after detection.
        /// </summary>
        public void RecuperaInfoCatalogo()
        {
            RecuperaInfoCatalogo(this.Rank);
        }

        /// <summary>
        /// Loads nothing when no application handle is set. The three tables are read in a fixed
        /// order, so lines are stored purchase first, then finished sale, then raw sale. A lookup
        /// by code and type searches only the table it names. Each call appends, and lines from an
        /// earlier call stay in the list.
        /// </summary>
        public void RecuperaInfoCatalogo(int rankCatalogo)
        {
            Appli app = this.CurrentAppli;
            if (app != null)
            {
                int nroCoefCatalogo = app.GetSupplierCatalogCoeffLinesNb(_Proveedor.Rank, rankCatalogo, AppliEnum.SupplierCatalogCoeffTableTypes.SCCTT_Purchase);
                for (int coef = 0; coef < nroCoefCatalogo; coef++)
                {
                    // Each line is read from the same catalogue rank that was counted.
                    RecuperaInfoCatalogoCoefLinea(rankCatalogo, coef, AppliEnum.SupplierCatalogCoeffTableTypes.SCCTT_Purchase);
                }

                nroCoefCatalogo = app.GetSupplierCatalogCoeffLinesNb(_Proveedor.Rank, rankCatalogo, AppliEnum.SupplierCatalogCoeffTableTypes.SCCTT_SellFinished);
                for (int coef = 0; coef < nroCoefCatalogo; coef++)
                {
                    RecuperaInfoCatalogoCoefLinea(rankCatalogo, coef, AppliEnum.SupplierCatalogCoeffTableTypes.SCCTT_SellFinished);
                }

                nroCoefCatalogo = app.GetSupplierCatalogCoeffLinesNb(_Proveedor.Rank, rankCatalogo, AppliEnum.SupplierCatalogCoeffTableTypes.SCCTT_SellRaw);
                for (int coef = 0; coef < nroCoefCatalogo; coef++)
                {
                    RecuperaInfoCatalogoCoefLinea(rankCatalogo, coef, AppliEnum.SupplierCatalogCoeffTableTypes.SCCTT_SellRaw);
                }
            }
        }

        /// <summary>
        /// Reads six fields of one line, and any numeric text that fails to parse becomes 0. The
        /// table enum is stored as an int, and RecuperaCoefPorCodigoTipo later matches that value
        /// as the type.
        /// </summary>
        private void RecuperaInfoCatalogoCoefLinea(int rankCatalogo, int linea, AppliEnum.SupplierCatalogCoeffTableTypes tabla)
        {
            string referencia = this.CurrentAppli.SupplierCatalogCoeffLineGetInfo(_Proveedor.Rank, rankCatalogo, tabla, linea, AppliEnum.SupplierCatalogCoeffLineInfo.SCCL_ReferenceTT);
            string grupo = this.CurrentAppli.SupplierCatalogCoeffLineGetInfo(_Proveedor.Rank, rankCatalogo, tabla, linea, AppliEnum.SupplierCatalogCoeffLineInfo.SCCL_Group);
            string valorPunto = this.CurrentAppli.SupplierCatalogCoeffLineGetInfo(_Proveedor.Rank, rankCatalogo, tabla, linea, AppliEnum.SupplierCatalogCoeffLineInfo.SCCL_PointValue);
            string compra = this.CurrentAppli.SupplierCatalogCoeffLineGetInfo(_Proveedor.Rank, rankCatalogo, tabla, linea, AppliEnum.SupplierCatalogCoeffLineInfo.SCCL_PurchaseCoeff);
            string venta = this.CurrentAppli.SupplierCatalogCoeffLineGetInfo(_Proveedor.Rank, rankCatalogo, tabla, linea, AppliEnum.SupplierCatalogCoeffLineInfo.SCCL_SellCoeff);
            string ventaAcons = this.CurrentAppli.SupplierCatalogCoeffLineGetInfo(_Proveedor.Rank, rankCatalogo, tabla, linea, AppliEnum.SupplierCatalogCoeffLineInfo.SCCL_SellFinishedFurnitureCoeff);
            double dValPt, dCoefCompra, dCoefVenta, dCoefVentaAcons;
            double.TryParse(compra, out dCoefCompra);
            double.TryParse(valorPunto, out dValPt);
            double.TryParse(venta, out dCoefVenta);
            double.TryParse(ventaAcons, out dCoefVentaAcons);
            this.InfoCoefCatalogo.Add((int)tabla, referencia, grupo, dValPt, dCoefCompra, dCoefVenta, dCoefVentaAcons);

        }
        #endregion
    }
}
