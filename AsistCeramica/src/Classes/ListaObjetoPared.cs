/*
 * Holds the objects of one wall. Items built through the Add overload get this list as parent,
 * which is how each ObjetoPared reaches the Muro given to the constructor, and McuadsTotal sums
 * their areas.
 */
using System.Collections.Generic;
using System.Linq;
using KD.SDK;

namespace AsistCeramica.Classes
{
    public class ListaObjetoPared : List<ObjetoPared>
    {
        private Muro _Pared = null;
        private double _McuadsTotal = 0;
        public double McuadsTotal
        {
            get
            {
                // Recomputed on every read, so it follows items added or removed later; an empty
                // list gives 0.
                _McuadsTotal = this.ToList().Sum(x => x.Mcuads);
                return _McuadsTotal;
            }
        }

        public ListaObjetoPared(Muro muro)
        {
            _Pared = muro;
        }

        public Muro Pared
        {
            get { return _Pared; }
        }

        public void Add(int idPared, int id, int dimX, int dimY, int dimZ, string referencia, string nombre, double cantidad, int posX, int posY, int posZ, double mcuads, double oxy, int tipoObjeto, Scene scene)
        {
            // This constructor takes id before idPared.
            this.Add(new ObjetoPared(this, id, idPared, dimX, dimY, dimZ, referencia, nombre, cantidad, posX, posY, posZ, mcuads, oxy, tipoObjeto, scene));
        }
    }
}
