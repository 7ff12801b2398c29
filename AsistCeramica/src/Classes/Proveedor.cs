/*
 * Resolves a supplier in the host application from a catalogue name, loads its contact data and
 * catalogue coefficients, and converts catalogue prices with those coefficients. The constructor
 * creates one catalogue and scans every supplier's catalogues for a name match. On a hit it
 * records the supplier's rank and name and the catalogue's rank and VAT mode, and loads the
 * catalogue's coefficient lines before reading the address fields. The application handle is
 * static, so every instance shares whichever one was passed last. Price lookups later find the
 * catalogue by substring and its coefficients by family code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using KD.SDK;
using AppliEnum = KD.SDK.AppliEnum;
using AsistCeramica.Utils;

namespace AsistCeramica.Classes
{
    public class Proveedor
    {

        #region _Constantes_
        /// <summary>
        /// Values of the catalogue VAT flag read from the host; PrecioSegunCatalogo removes VAT
        /// only in the included case.
        /// </summary>
        public const int PRECIOS_IVA_EXCLUIDO = 0;
        public const int PRECIOS_IVA_INCLUIDO = 1;
        #endregion

        #region _Privados_
        /// <summary>
        /// Static: each constructor call with an Appli replaces it for all suppliers and their
        /// catalogues.
        /// </summary>
        private static Appli _Appli;
        private List<ProveedorCatalogo> _Catalogos;
        /// <summary>
        /// -1 until DetectarProveedor finds a match; coefficient and address queries use it as the
        /// supplier rank.
        /// </summary>
        private int _Rank;
        private string _Nombre;
        private string _Codigo;
        private string _Direccion;
        private string _Provincia;
        private string _CodigoPostal;
        private string _Ciudad;
        private string _Telefono;
        #endregion

        #region _Propiedades_
        public Appli CurrentAppli
        {
            get
            {
                return _Appli;
            }
        }

        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }

        /// <summary>
        /// Set only by DetectarProveedor; empty for a supplier that wasn't detected.
        /// </summary>
        public string Nombre
        {
            get { return _Nombre; }
        }

        public List<ProveedorCatalogo> Catalogos
        {
            get { return _Catalogos; }
            set { _Catalogos = value; }
        }

        public string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        public string Direccion
        {
            get { return _Direccion; }
            set { _Direccion = value; }
        }

        public string Provincia
        {
            get { return _Provincia; }
            set { _Provincia = value; }
        }

        public string CodigoPostal
        {
            get { return _CodigoPostal; }
            set { _CodigoPostal = value; }
        }

        public string Ciudad
        {
            get { return _Ciudad; }
            set { _Ciudad = value; }
        }

        public string Telefono
        {
            get { return _Telefono; }
            set { _Telefono = value; }
        }
        #endregion

        #region _Constructor_
        /// <summary>
        /// Leaves every field at its Inicializa default and doesn't touch the application handle.
        /// </summary>
        public Proveedor()
        {
            Inicializa();
        }

        public Proveedor(Appli appli, string catalogo)
        {
            Inicializa();
            _Appli = appli;
            _Catalogos = new List<ProveedorCatalogo>();
            _Catalogos.Add(new ProveedorCatalogo(this) { Nombre = catalogo });
            // Address data is read only when detection succeeded, because it needs a valid Rank.
            if (DetectarProveedorEnListado())
            {
                RecuperarInfoProveedor();
            }
        }
        #endregion

        #region _Funciones_
        private void Inicializa()
        {
            _Rank = -1;
            _Ciudad = string.Empty;
            _Codigo = string.Empty;
            _CodigoPostal = string.Empty;
            _Direccion = string.Empty;
            _Nombre = string.Empty;
            _Telefono = string.Empty;
        }

        /// <summary>
        /// Tries the catalogues in list order, stops at the first match, and returns true with that
        /// supplier's rank kept.
        /// </summary>
        private bool DetectarProveedorEnListado()
        {
            bool resultado = false;
            int resultadoProveedor = -1;
            foreach (var catalogo in _Catalogos)
            {
                resultadoProveedor = DetectarProveedor(catalogo);
                resultado = resultadoProveedor >= 0;
                if (resultado)
                {
                    Rank = resultadoProveedor;
                    break;
                }
            }

            return resultado;
        }
        /// <summary>
        /// A match means the stored catalogue name contains the host's catalogue file name. The
        /// first match ends both loops, so later suppliers with the same file name are never
        /// checked. The VAT flag is kept only when the host value parses as an integer; otherwise
        /// the catalogue keeps -1. Returns the supplier rank, or -1 when nothing matches.
        /// </summary>
        private int DetectarProveedor(ProveedorCatalogo catalogo)
        {
            bool encontrado = false;
            int nroProveedores = _Appli.GetSuppliersNb();
            int retValue = -1;
            for (int rankProveedor = 0; rankProveedor < nroProveedores; rankProveedor++)
            {
                string nombreProveedor = _Appli.SupplierGetInfo(rankProveedor,AppliEnum.SupplierInfo.SI_SupplierName);
                int nroCatalogos = _Appli.GetSupplierCatalogsNb(rankProveedor);
                for (int rankCatalogo = 0; rankCatalogo < nroCatalogos; rankCatalogo++)
                {
                    string nombreCatalogo = _Appli.GetSupplierCatalogFileNameFromRank(rankProveedor, rankCatalogo);
                    if (catalogo.Nombre.Contains(nombreCatalogo))
                    {
                        _Nombre = nombreProveedor;
                        _Rank = rankProveedor;
                        catalogo.Rank = rankCatalogo;
                        int ivaIncluidoExcluido = -1;
                        if (int.TryParse(_Appli.SupplierCatalogGetInfo(rankProveedor,rankCatalogo,AppliEnum.SupplierCatalogInfo.SCI_IsPriceWithTVA),out ivaIncluidoExcluido))
                        {
                            catalogo.IvaIncluidoExcluido = ivaIncluidoExcluido;
                        }
                        encontrado = true;
                        retValue = rankProveedor;
                        // Needs _Rank and catalogo.Rank set above, because it reads coefficient
                        // lines by both ranks.
                        catalogo.RecuperaInfoCatalogo();
                    }
                    if (encontrado)
                    {
                        break;
                    }
                }
                if (encontrado)
                {
                    break;
                }
            }
            return retValue;
        }

        /// <summary>
        /// The fields are filled only while Codigo is empty, which holds right after construction.
        /// The province falls back to the country when the host returns no state.
        /// </summary>
        private void RecuperarInfoProveedor()
        {
            string codigo = _Appli.SupplierGetInfo(this.Rank, AppliEnum.SupplierInfo.SI_Code);
            if (string.IsNullOrEmpty(this.Codigo))
            {
                this._Codigo = codigo;
                this._Ciudad = _Appli.SupplierGetInfo(this.Rank, AppliEnum.SupplierInfo.SI_City);
                this._CodigoPostal = _Appli.SupplierGetInfo(this.Rank, AppliEnum.SupplierInfo.SI_ZipCode);
                this._Telefono = _Appli.SupplierGetInfo(this.Rank, AppliEnum.SupplierInfo.SI_Phone);
                this._Direccion = _Appli.SupplierGetInfo(this.Rank, AppliEnum.SupplierInfo.SI_StreetName);
                this._Provincia = _Appli.SupplierGetInfo(this.Rank, AppliEnum.SupplierInfo.SI_State);
                if (string.IsNullOrEmpty(this._Provincia))
                {
                    this._Provincia = _Appli.SupplierGetInfo(this.Rank, AppliEnum.SupplierInfo.SI_Country);
                }
            }
        }

        /// <summary>
        /// Looks up the family's coefficient line of type 1 in the first catalogue whose name
        /// contains catalogo. Example: 10.0 with ValorPunto 2 gives 20.0; with VAT included and iva
        /// 21 it becomes 2000 / 121 ≈ 16.53; for PVP with CoefVenta 1.5 it ends ≈ 24.79. Cost
        /// prices skip the CoefVenta step. With no catalogue, no line, or a result of exactly 0,
        /// the original price comes back unchanged.
        /// </summary>
        public double PrecioSegunCatalogo(double precioOrig, double iva, string catalogo, string familia, int tipoDePrecio = Constantes.TIPO_PRECIO_PVP)
        {
            double precio = 0.0d;
            double ivaNumerico = 100 + iva;
            ProveedorCatalogoCoefInfo coefInfo = null;
            ProveedorCatalogo catalogoActual = Catalogos.Where(x => x.Nombre.Contains(catalogo)).FirstOrDefault();
            if (catalogoActual != null)
            {
                coefInfo = catalogoActual.InfoCoefCatalogo.RecuperaCoefPorCodigoTipo(familia, 1);
                if (coefInfo != null)
                {
                    precio = precioOrig * coefInfo.ValorPunto;
                    if (catalogoActual.IvaIncluidoExcluido == PRECIOS_IVA_INCLUIDO)
                    {
                        precio = (100 * precio) / ivaNumerico;
                    }
                    if(tipoDePrecio == Constantes.TIPO_PRECIO_PVP)
                    {
                        precio = precio * coefInfo.CoefVenta; 
                    }
                }
            }

            if (precio != 0.0)
            {
                return precio;
            }
            else
            {
                return precioOrig;
            }
        }

        /// <summary>
        /// Shortcut for lookups of type 1, the same type PrecioSegunCatalogo uses.
        /// </summary>
        public ProveedorCatalogoCoefInfo InfoPrecioFamilia(string catalogo, string codigo)
        {
            return InfoPrecio(catalogo, codigo, 1);
        }

        /// <summary>
        /// Catalogos must be set, and the parameterless constructor leaves it null. Returns null
        /// when no catalogue name contains catalogo or that catalogue has no line with the given
        /// code and type.
        /// </summary>
        public ProveedorCatalogoCoefInfo InfoPrecio(string catalogo, string codigo, int tipo)
        {
            ProveedorCatalogoCoefInfo catalogoCoef = null;
            ProveedorCatalogo catalogoActual = Catalogos.Where(x => x.Nombre.Contains(catalogo)).FirstOrDefault();
            if (catalogoActual != null)
            {
                catalogoCoef = catalogoActual.InfoCoefCatalogo.RecuperaCoefPorCodigoTipo(codigo, tipo);
            }
            return catalogoCoef;
        }
        #endregion

        /// <summary>
        /// Suppliers are equal by Nombre alone, so two undetected suppliers, both with an empty
        /// name, compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            Proveedor p = (Proveedor)obj;
            return this.Nombre == p.Nombre;
        }

        public override int GetHashCode()
        {
            // The hash follows Equals: suppliers with the same Nombre share it.
            return Nombre != null ? Nombre.GetHashCode() : 0;
        }

    }
}
