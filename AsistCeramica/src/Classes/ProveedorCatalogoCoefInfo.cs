/*
 * Holds one coefficient line from a supplier catalogue: the table type it came from, the reference
 * code, a group, the point value, and the purchase, sale and finished-sale coefficients.
 * PrecioSegunCatalogo multiplies a catalogue price by ValorPunto and, for sale prices, also by
 * CoefVenta. The lookup list matches lines by Codigo and Tipo.
 */
using KD.SDK;

namespace AsistCeramica.Classes
{
    public class ProveedorCatalogoCoefInfo
    {

        #region _Privados_
        /// <summary>
        /// Owning catalogue, used only to reach the application handle.
        /// </summary>
        private ProveedorCatalogo _ProveedorCatalogo;
        private int _Tipo;
        private string _Codigo;
        private string _Grupo;
        private double _ValorPunto;
        private double _CoefCompra;
        private double _CoefVenta;
        private double _CoefVentaAcons; 
        #endregion

        /// <summary>
        /// Leaves the parent null, so CurrentAppli can't be read on such an instance.
        /// </summary>
        public ProveedorCatalogoCoefInfo()
        {
        }

        public ProveedorCatalogoCoefInfo(ProveedorCatalogo padre)
        {
            this._ProveedorCatalogo = padre;
        }

        /// <summary>
        /// Tipo holds the integer value of the host coefficient-table enum the line was read from.
        /// </summary>
        public ProveedorCatalogoCoefInfo(ProveedorCatalogo padre, int tipo, string codigo, string grupo, double valorPunto, double coefCompra, double coefVenta, double coefVentaAcons)
        {
            _Tipo = tipo;
            _Codigo = codigo;
            _Grupo = grupo;
            _ValorPunto = valorPunto;
            _CoefCompra = coefCompra;
            _CoefVenta = coefVenta;
            _CoefVentaAcons = coefVentaAcons;
            _ProveedorCatalogo = padre;
        }

        #region _Propiedades_
        public Appli CurrentAppli
        {
            get
            {
                return _ProveedorCatalogo.CurrentAppli;
            }
        }

        public int Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        public string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        public string Grupo
        {
            get { return _Grupo; }
            set { _Grupo = value; }
        }

        public double ValorPunto
        {
            get { return _ValorPunto; }
            set { _ValorPunto = value; }
        }

        public double CoefCompra
        {
            get { return _CoefCompra; }
            set { _CoefCompra = value; }
        }

        public double CoefVenta
        {
            get { return _CoefVenta; }
            set { _CoefVenta = value; }
        }

        public double CoefVentaAcons
        {
            get { return _CoefVentaAcons; }
            set { _CoefVentaAcons = value; }
        } 
        #endregion
    }
}
