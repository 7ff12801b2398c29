/*
 * Holds a catalogue's coefficient lines and finds one by code and table type.
 */
using System.Collections.Generic;
using System.Linq;

namespace AsistCeramica.Classes
{
    public class ListaProvCatalogoCoefInfo  : List<ProveedorCatalogoCoefInfo>
    {
        private ProveedorCatalogo _ProveedorCatalogo;

        public ListaProvCatalogoCoefInfo(ProveedorCatalogo padre)
        {
            _ProveedorCatalogo = padre;
        }

        /// <summary>
        /// Every line is created with this list's owning catalogue as its parent.
        /// </summary>
        public void Add(int tipo, string codigo, string grupo, double valorPunto, double coefCompra, double coefVenta, double coefVentaAcons)
        {
            this.Add(new ProveedorCatalogoCoefInfo(_ProveedorCatalogo, tipo, codigo, grupo, valorPunto, coefCompra, coefVenta, coefVentaAcons));
        }

        /// <summary>
        /// Returns the first match in insertion order, or null when nothing matches; the code
        /// comparison is exact and case-sensitive.
        /// </summary>
        public ProveedorCatalogoCoefInfo RecuperaCoefPorCodigoTipo(string codigo, int tipo)
        {
            return this.Where(x => x.Codigo == codigo && x.Tipo == tipo).FirstOrDefault();
        }
    }
}
