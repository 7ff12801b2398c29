/*
 * Builds the scene's floor and the tiles laid on it. The constructor runs Inicializa, which finds
 * the floor object and copies its reference, position, sizes, angle and surface here, and then
 * Carga, which fills a new ListaCeramica with ceramic objects for which ObjectGetWallId is
 * negative. That order matters because Carga reads Scene and AddCeramicaSuelo reads Id. The list
 * properties then group the tiles by product, filter them by ids or take the first one in
 * ListaOrdenadaPunto.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using KD.SDK;
using KD.SDK.SceneEnum;

namespace AsistCeramica.Classes
{
    public class Suelo : Objeto
    {
        public const int TIPO_RECORTE_DERECHA = 0;
        public const int TIPO_RECORTE_SUPERIOR = 1;
        private double _Superficie;
        private ListaCeramica _ListaCeramica;
        /// <summary>
        /// Hold the floor's own scene position once Inicializa has run.
        /// </summary>
        private int _Vx0;
        private int _Vy0;
        private List<int> _FiltroIds;
        private Appli _Appli;

        /// <summary>
        /// Rounded to three decimals on read; the setter keeps full precision.
        /// </summary>
        public double Superficie
        {
            get
            {
                return Math.Round(_Superficie,3);
            }
            set
            {
                _Superficie = value;
            }
        }

        public ListaCeramica ListaCeramica
        {
            get { return _ListaCeramica; }
            set { _ListaCeramica = value; }
        }

        /// <summary>
        /// Negated floor origin: with the floor at PosX 1200, Vx0 is -1200, and the floor's own
        /// PosX0 is 0.
        /// </summary>
        public int Vx0
        {
            get { return (-1) * _Vx0; }
        }

        public int Vy0
        {
            get { return (-1) * _Vy0; }
        }

        public int PosX0
        {
            get { return PosX + Vx0; }
        }

        public int PosY0
        {
            get { return PosY + Vy0; }
        }

        public Suelo(Appli appli)
        {
            _Appli = appli;
            Inicializa(appli.Scene); 
            Carga();
        }

        public List<int> FiltroIds
        {
            set { _FiltroIds = value; }
        }

        /// <summary>
        /// Keeps tiles with positive Mcuads, groups them by Referencia, FamilyName and Nombre, and
        /// orders the groups by their lowest PosZ. Each group becomes one Ceramica that takes most
        /// fields from its first tile, with Nombre set to the family name, Cantidad to the tile
        /// count and McuadsGroup to the sum of Mcuads times CoefDimension. Piezas divides that sum
        /// by the first tile's scaled area, so 1.8 over 0.3 by 0.3 gives 20, rounded by
        /// Convert.ToInt32; a zero dimension makes the quotient infinite, and the conversion then
        /// throws OverflowException.
        /// </summary>
        public List<Ceramica> ListaCeramicaPorRefNombre
        {
            get
            {
                return _ListaCeramica
                                                            .Where(x => x.Mcuads > 0)
                                                            .GroupBy(x => new { x.Referencia, x.FamilyName, x.Nombre })
                                                            .OrderBy(x => x.ToList().Min(y => y.PosZ))
                                                            .Select(y => new Ceramica
                                                            {
                                                                Referencia = y.ToList().First().CatalogoReferencia,
                                                                PosZ = y.ToList().Min(h => h.PosZ),
                                                                Nombre = y.Key.FamilyName,
                                                                Descripcion = y.ToList().First().Descripcion,
                                                                McuadsGroup = y.ToList().Sum(x => x.Mcuads * x.CoefDimension),
                                                                Piezas = Convert.ToInt32(y.ToList().Sum(x => x.Mcuads * x.CoefDimension) / (y.First().DimX0 * y.First().CoefMedida * (y.First().DimY0 * y.First().CoefMedida))),
                                                                IdPared = y.ToList().First().IdPared,
                                                                CatalogoDimX = y.ToList().First().CatalogoDimX,
                                                                CatalogoDimY = y.ToList().First().CatalogoDimY,
                                                                Price = y.ToList().First().Price,
                                                                Cantidad = y.ToList().Count,
                                                                Facturacion = y.ToList().First().Facturacion,
                                                                FamilyCode = y.ToList().First().FamilyCode,
                                                                Catalogo = y.ToList().First().Catalogo,
                                                                Prov = y.ToList().First().Prov
                                                            }).ToList();
            }
        }

        /// <summary>
        /// Returns an empty list, not null, when no list or filter is set; a tile is kept once even
        /// if its Id appears twice in the filter.
        /// </summary>
        public List<Ceramica> ListaCeramicaFiltradaIds
        {
            get 
            {
                if (_ListaCeramica != null && _FiltroIds != null)
                    return _ListaCeramica.Where(x => _FiltroIds.Contains(x.Id)).ToList();
                else
                    return new List<Ceramica>();
            }
        }

        public Ceramica PrimerAzulejo
        {
            get
            {
                // Null when ListaOrdenadaPunto is empty.
                return this.ListaCeramica.ListaOrdenadaPunto.FirstOrDefault();
            }
        }

        private void Inicializa(Scene scene)
        {
            _Vx0 = -1;
            _Vy0 = -1;
            _Superficie = 0;
            this.Scene = scene;
            int numObjetos = this.Scene.SceneGetObjectsNb();
            int id = 0;
            int tipoObjeto = 0;

            //Encontrar dimensiones del suelo
            for (int i = 0; i < numObjetos; i++)
            {
                id = Scene.SceneGetObjectId(i);
                if (int.TryParse(Scene.ObjectGetInfo(id, ObjectInfo.SURFACE_COMPLEMENT), out tipoObjeto))
                {
                    if (tipoObjeto == TIPO_OBJETO_SUELO)
                    {
                        break; // No seguir, hemos encontrado el suelo
                    }
                }
            }
            // Sin suelo en la escena no se toman los datos del último objeto recorrido
            if (tipoObjeto != TIPO_OBJETO_SUELO)
                id = 0;

            string referencia = Scene.ObjectGetInfo(id, ObjectInfo.REFERENCE);
            string nombre = Scene.ObjectGetInfo(id, ObjectInfo.NAME);
            string descripcion = Scene.ObjectGetInfo(id, ObjectInfo.COMMENT);

            int posX; int.TryParse(Scene.ObjectGetInfo(id, ObjectInfo.POSITION_X), out posX);
            int posY; int.TryParse(Scene.ObjectGetInfo(id, ObjectInfo.POSITION_Y), out posY);
            int posZ; int.TryParse(Scene.ObjectGetInfo(id, ObjectInfo.POSITION_Z), out posZ);

            int dimX; int.TryParse(Scene.ObjectGetInfo(id, ObjectInfo.SIZE_X), out dimX);
            int dimY; int.TryParse(Scene.ObjectGetInfo(id, ObjectInfo.SIZE_Y), out dimY);
            int dimZ; int.TryParse(Scene.ObjectGetInfo(id, ObjectInfo.SIZE_Z), out dimZ);

            string oxystr = Scene.ObjectGetInfo(id, ObjectInfo.ANGLE_Z);
            string superficie = Scene.ObjectGetInfo(id,ObjectInfo.SURFACE);
            string catalogo = Scene.ObjectGetInfo(id, ObjectInfo.CATALOG);
            string nombreProv = Scene.ObjectGetInfo(id, ObjectInfo.MANUFACTURER);

            double oxy;
            // Tries the invariant format first; if that fails, a comma decimal such as "12,5"
            // becomes "12.5" and is parsed again. If both attempts fail, oxy is 0.
            if (!double.TryParse(oxystr, NumberStyles.Float, CultureInfo.InvariantCulture, out oxy))
            {
                oxystr = oxystr.Replace(",", ".");
                double.TryParse(oxystr, NumberStyles.Float, CultureInfo.InvariantCulture, out oxy);
            }

            this.Referencia = referencia;
            this.Nombre = nombre;
            this.Descripcion = descripcion;
            this.PosX = posX;
            this.PosY = posY;
            this.PosZ = posZ;
            this.DimX = dimX;
            this.DimY = dimY;
            this.DimZ = dimZ;
            // The floor's area is width by depth (X by Y), as for the floor pieces below.
            this.Mcuads =  dimX * dimY; 
            this.Id = id;
            this.OXY = oxy;
            // Parsed with the current culture, unlike oxy; a failed parse leaves _Superficie at 0.
            double.TryParse(superficie, out _Superficie);
            // Stored so that Vx0 and Vy0 return the negated floor position.
            _Vx0 = posX;
            _Vy0 = posY;
        }

        private void Carga()
        {
            // Created before the Scene check, so ListaCeramica is an empty list rather than null
            // when Scene is null.
            _ListaCeramica = new ListaCeramica(this);
            if (Scene != null)
            {
                int numObjetos = Scene.SceneGetObjectsNb();
                for (int i = 0; i < numObjetos; i++)
                {
                    int id = Scene.SceneGetObjectId(i);
                    int tipoObjeto = 0;
                    int.TryParse(Scene.ObjectGetInfo(id, ObjectInfo.SURFACE_COMPLEMENT), out tipoObjeto);
                    // Unparsable SURFACE_COMPLEMENT values count as 0, so such objects are not
                    // added.
                    if (Scene.ObjectGetWallId(id, 10) < 0 && tipoObjeto == TIPO_OBJETO_CERAMICA)
                    {
                        this.AddObjeto(TIPO_OBJETO_CERAMICA, id);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the object's data from the scene, with the same two-step angle parsing as
        /// Inicializa; a billing type that doesn't parse gives 0. Only the ceramic type is added,
        /// and any other tipo is read and then ignored.
        /// </summary>
        public void AddObjeto(int tipo, int idObjeto)
        {
            string referencia = Scene.ObjectGetInfo(idObjeto, ObjectInfo.REFERENCE);
            string nombre = Scene.ObjectGetInfo(idObjeto, ObjectInfo.NAME);
            string descripcion = Scene.ObjectGetInfo(idObjeto, ObjectInfo.COMMENT);

            int posX; int.TryParse(Scene.ObjectGetInfo(idObjeto, ObjectInfo.POSITION_X), out posX);
            int posY; int.TryParse(Scene.ObjectGetInfo(idObjeto, ObjectInfo.POSITION_Y), out posY);
            int posZ; int.TryParse(Scene.ObjectGetInfo(idObjeto, ObjectInfo.POSITION_Z), out posZ);

            int dimX; int.TryParse(Scene.ObjectGetInfo(idObjeto, ObjectInfo.SIZE_X), out dimX);
            int dimY; int.TryParse(Scene.ObjectGetInfo(idObjeto, ObjectInfo.SIZE_Y), out dimY);
            int dimZ; int.TryParse(Scene.ObjectGetInfo(idObjeto, ObjectInfo.SIZE_Z), out dimZ);

            string oxystr = Scene.ObjectGetInfo(idObjeto, ObjectInfo.ANGLE_Z);
            int facturacion = 0;
            int.TryParse(Scene.ObjectGetInfo(idObjeto, ObjectInfo.BILLING_TYPE), out facturacion);

            double oxy;
            if (!double.TryParse(oxystr, NumberStyles.Float, CultureInfo.InvariantCulture, out oxy))
            {
                oxystr = oxystr.Replace(",", ".");
                double.TryParse(oxystr, NumberStyles.Float, CultureInfo.InvariantCulture, out oxy);
            }
                
            if (tipo == TIPO_OBJETO_CERAMICA)
            {
                this.AddCeramicaSuelo(idObjeto, dimX, dimY, dimZ, referencia, nombre, posX, posY, posZ, oxy,facturacion,descripcion);
            }
        }

        public void AddCeramicaSuelo(int id, int dimX, int dimY, int dimZ, string referencia, string nombre, int posX, int posY, int posZ, double oxy, int facturacion, string description)
        {
            // Passes the floor's Id as the parent id, 0 as the quantity and dimX times dimY as the
            // area.
            this._ListaCeramica.Add(this.Id, id, dimX, dimY, dimZ, referencia, nombre, 0, posX, posY, posZ, dimX * dimY, oxy, facturacion, description, _Appli);

            // IdPared is then forced to -1 on the tile just added, whatever the Add set.
            if (this._ListaCeramica.Count > 0)
                this._ListaCeramica.Last().IdPared = -1;
        }
    }
}
