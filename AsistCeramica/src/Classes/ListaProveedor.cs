/*
 * A plain list of suppliers with no added behaviour.
 */
using System.Collections.Generic;

namespace AsistCeramica.Classes
{
    public class ListaProveedor : List<Proveedor>
    {
        public ListaProveedor()
        {
        }
    }
}
