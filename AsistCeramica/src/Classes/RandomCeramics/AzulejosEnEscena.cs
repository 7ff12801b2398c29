/*
 * A list of Azulejo with counts by type, the spread between those counts, distances between tiles,
 * the wall ids present and an axis choice for a wall.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AsistCeramica.Classes.RandomCeramics
{
    public class AzulejosEnEscena : List<Azulejo>
    {
        /// <summary>
        /// Whole tiles count 1 and half tiles 0.5, and the half total rounds to even at midpoints:
        /// 4 whole and 3 halves give 4 + 2 = 6, while 5 halves alone give 2.
        /// </summary>
        public int ContadorDeAzulejosPorTipo(int tipo)
        {
            double enteros = this.Where(x => x.Tipo == tipo && x.EsMediaCeramica == false).ToList().Count;
            double decimales = (this.Where(x => x.Tipo == tipo && x.EsMediaCeramica == true).ToList().Count)/2.0;

            return Convert.ToInt32(Math.Round(decimales, 0) + enteros);
        }

        /// <summary>
        /// Counts types 1 up to the highest Tipo, with a missing type counting 0; counts 5, 3, 4
        /// return 2. An empty list throws InvalidOperationException.
        /// </summary>
        public int DiferenciaMinMax()
        {
            int min = 0;
            List<int> lista = new List<int>();
            int max = this.Max(x => x.Tipo);

            for (int i = 0; i < max; i++)
            {
                lista.Add(ContadorDeAzulejosPorTipo(i + 1));
            }

            min = lista.Min();
            return lista.Max() - min;
        }

        public double DistanceBetweenTwoPoint(Azulejo azu1, Azulejo azu2)
        {
            float distX = Convert.ToSingle(azu1.PosX - azu2.PosX);
            float distY = Convert.ToSingle(azu1.PosY - azu2.PosY);
            float distZ = Convert.ToSingle(azu1.PosZ - azu2.PosZ);
            // Squares are summed in single precision and the result is rounded to whole units;
            // offsets 3, 4, 0 give 5.
            return Math.Round(Convert.ToSingle(Math.Sqrt((distX * distX) + (distY * distY) + (distZ * distZ))), 0);
        }

        public List<int> ObtenerWallsIds()
        {
            List<Azulejo> preElegidos = this.GroupBy(test => test.WallId)
               .Select(grp => grp.First())
               .ToList();
            List<int> listaIds = new List<int>();
            foreach (var item in preElegidos)
            {
                listaIds.Add(item.WallId);
            }
            return listaIds;
        }

        public string EjeATratar(int muroId)
        {
            string eje = "x";

            // Groups every tile by PosX, whatever its wall; the wall filter only narrows each
            // group, so "y" results only when the whole list shares one PosX.
            var cuantosvalores = this.GroupBy(test => test.PosX)
            .Select(grp => grp.Where(x => x.WallId.Equals(muroId))).ToList();
            if (cuantosvalores.Count == 1)
            {
                eje = "y";
            }

            return eje;
        }
    }
}
