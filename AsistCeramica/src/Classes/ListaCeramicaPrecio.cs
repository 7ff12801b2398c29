/*
 * Builds the priced line list for a scene's ceramics, choosing sale or cost prices by document
 * type, and sums wall and floor totals with or without VAT. Setting TipoDocumento clears and
 * rebuilds every line from the source ceramics. The total properties set it themselves, so reading
 * a PVP total after a cost total rebuilds the list in sale prices. The VAT percentage is read from
 * the scene once and cached. The constructor adds no lines; they appear when TipoDocumento is set
 * or RecalcularPrecios is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using KD.SDK;
using AsistCeramica.Utils;

namespace AsistCeramica.Classes
{
    public class ListaCeramicaPrecio : List<CeramicaPrecio>
    {
        private Scene _Scene;
        /// <summary>
        /// Source ceramics; the lines are rebuilt from these on each recalculation.
        /// </summary>
        private List<Ceramica> _ListaCeramica;
        /// <summary>
        /// Raw VAT text, cached from the scene after the first non-empty read.
        /// </summary>
        private string _IVAEscena;
        private Proveedor _Prov;
        private int _TipoDocumento = -1;

        public ListaCeramicaPrecio(List<Ceramica> listaCeramica, Scene scene)
        {
            _TipoDocumento = -1;
            _ListaCeramica = listaCeramica;
            _Scene = scene;
            // The supplier is taken from the first ceramic only; an empty list leaves it null.
            var ceramica = listaCeramica.FirstOrDefault();
            if (ceramica != null)
            {
                _Prov = ceramica.Prov;
            }
        }

        /// <summary>
        /// Returns a new list holding the current lines, so a later rebuild, which clears this
        /// list, doesn't empty it.
        /// </summary>
        public List<CeramicaPrecio> GetCeramica()
        {
            return this.ToList();
        }

        public int TipoDocumento
        {
            get
            {
                return _TipoDocumento;
            }
            // Every assignment rebuilds the lines, even when the value is unchanged.
            set
            {
                _TipoDocumento = value;
                RecalcularPrecios();
            }
        }

        /// <summary>
        /// Returns a fresh empty supplier each time one is missing, so callers never get null.
        /// </summary>
        public Proveedor Prov
        {
            get
            {
                if (_Prov == null)
                {
                    return new Proveedor();
                }
                return _Prov;
            }
        }

        /// <summary>
        /// Switches the list to sale prices, which rebuilds it, before summing the wall lines, then
        /// rounds to two decimals.
        /// </summary>
        public double PrecioParedes
        {
            get
            {
                TipoDocumento = Constantes.TIPO_PRECIO_PVP;
                double paredes;
                double.TryParse(this.Where(x=>x.TipoCeramica==ListaCeramica.CERAMICA_PARED).Sum(x=>x.Total).ToString(), out paredes);
                paredes = Math.Round(paredes, 2);
                return paredes;
            }
        }

        public double PrecioSuelo
        {
            get
            {
                TipoDocumento = Constantes.TIPO_PRECIO_PVP;
                double suelo;
                double.TryParse(this.Where(x => x.TipoCeramica == ListaCeramica.CERAMICA_SUELO).Sum(x => x.Total).ToString(), out suelo);
                suelo = Math.Round(suelo, 2);
                return suelo;
            }
        }

        /// <summary>
        /// Example: walls at 100.00 with 21% VAT give 100.00 × 1.21 = 121.00.
        /// </summary>
        public double PrecioParedesConIVA
        {
            get
            {
                return Math.Round((PrecioParedes * (1 + (IVAEscena / 100))), 2);
            }
        }

        public double PrecioSueloConIVA
        {
            get
            {
                return Math.Round((PrecioSuelo * (1 + (IVAEscena / 100))), 2);
            }
        }

        /// <summary>
        /// Switches the list to cost prices and rebuilds it; unlike the PVP totals, this sum isn't
        /// rounded.
        /// </summary>
        public double PrecioCostoParedes
        {
            get
            {
                TipoDocumento = Constantes.TIPO_PRECIO_COSTO;
                double paredes;
                double.TryParse(this.Where(x => x.TipoCeramica == ListaCeramica.CERAMICA_PARED).Sum(x => x.Total).ToString(), out paredes);
                return paredes;
            }
        }

        public double PrecioCostoSuelo
        {
            get
            {
                TipoDocumento = Constantes.TIPO_PRECIO_COSTO;
                double suelo;
                double.TryParse(this.Where(x => x.TipoCeramica == ListaCeramica.CERAMICA_SUELO).Sum(x => x.Total).ToString(), out suelo);
                return suelo;
            }
        }

        /// <summary>
        /// Returns a percentage, not a factor. The scene keyword is queried only while the cached
        /// text is null or empty. Text that doesn't parse, or a value at or below zero, yields 1.0,
        /// so walls at 100.00 then total 101.00 with VAT.
        /// </summary>
        public double IVAEscena
        {
            get
            {
                if (string.IsNullOrEmpty(_IVAEscena))
                {
                    _IVAEscena = _Scene.SceneGetKeywordInfo("@Scène.TVAPourcentage()");
                }
                double iva;
                double.TryParse(_IVAEscena, out iva);
                if (iva <= 0.0d)
                {
                    iva = 1.00d;
                }
                return iva;
            }
        }

        /// <summary>
        /// Any value other than TIPO_PRECIO_PVP, including the initial -1, takes the cost branch.
        /// Surface-billed ceramics are priced per m2 with quantity McuadsGroup10Porc; the others
        /// are priced per piece with their plain Cantidad. Each line gets this list as its parent,
        /// so its TipoDocumento tracks the list.
        /// </summary>
        public void RecalcularPrecios()
        {
            this.Clear();
            foreach (Ceramica ceramica in _ListaCeramica)
            {
                double iva = IVAEscena;
                this.Add(new CeramicaPrecio(this)
                {
                    Referencia = ceramica.Referencia,
                    Descripcion = ceramica.ToString(),
                    Unidad = ceramica.Facturacion == Objeto.TIPO_FACTURACION_SUPERFICIE ? "m2" : "Pieza",
                    Formato = string.Format("{0} x {1}", ceramica.CatalogoDimX, ceramica.CatalogoDimY),
                    Cantidad = ceramica.Facturacion == Objeto.TIPO_FACTURACION_SUPERFICIE ? ceramica.McuadsGroup10Porc : ceramica.Cantidad,
                    TipoCeramica = ceramica.TipoCeramica,
                    TipoCeramicaStr = ceramica.TipoCeramica == ListaCeramica.CERAMICA_PARED ? "CERAMICA DE PARED" : "CERAMICA DE SUELO",
                    Precio = _TipoDocumento == Constantes.TIPO_PRECIO_PVP ? ceramica.CalcularPrecioPVP(iva) : ceramica.CalcularPrecioCosto(iva)
                });
            }
        }

    }
}
