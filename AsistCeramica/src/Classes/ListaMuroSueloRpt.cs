/*
 * Builds the entries for a report of walls and an optional floor. It adds one entry per wall in
 * list order, plus a floor entry when one is given, and each entry points at its selection image
 * file.
 */
using System.Collections.Generic;
using AsistCeramica.Utils;

namespace AsistCeramica.Classes
{
    public class ListaMuroSueloRpt : List<MuroSueloRpt>
    {
        private ListaMuros _ListaMuros;

        public ListaMuroSueloRpt(ListaMuros muros)
        {
            _ListaMuros = muros;
            Inicializa();    
        }

        public ListaMuroSueloRpt(ListaMuros muros, Suelo suelo)
        {
            _ListaMuros = muros;
            Inicializa(suelo);
        }

        /// <summary>
        /// Indice is set before ImagenPath in each initializer because the ImagenPath setter builds
        /// the image file name from Indice.
        /// </summary>
        private void Inicializa(Suelo suelo = null)
        {
            foreach (Muro muro in _ListaMuros)
            {
                this.Add(new MuroSueloRpt(this){ Indice = muro.Indice, 
                                                 Nombre = muro.ToString(),
                                                 ImagenPath = Configuracion.PathTexturasAsistente + "ImageSel" + muro.Indice + ".jpg"});
            }

            if (suelo != null)
            {
                // Count+1 at this point: three walls give the floor Indice 4 and the file
                // ImageSel4.jpg.
                int lastIndice = (Count + 1);
                this.Add(new MuroSueloRpt(this)
                {
                    Indice = lastIndice,
                    Nombre = "Suelo",
                    ImagenPath = Configuracion.PathTexturasAsistente + "ImageSel" + lastIndice + ".jpg"
                });
            }

        }

    }
}
