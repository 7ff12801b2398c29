/*
 * Describes an object placed on a wall, adding to Objeto a wall id, a cut state and an object
 * type. When built with a parent ListaObjetoPared, it reaches its wall through that list's Pared
 * and uses the wall's Vx0, Vy0 and OXY to turn its position into PosX0 and PosY0.
 * ElementoInteriorAObjeto then compares a Ceramica against that position and this object's sizes.
 */
using KD.SDK;


namespace AsistCeramica.Classes
{
    public class ObjetoPared : Objeto
    {
        /// <summary>
        /// Values for TipoRecorte; -1 is the default that every constructor with arguments sets.
        /// </summary>
        public const int TIPO_RECORTE_NO = -1;
        public const int TIPO_RECORTE_COMPLETO_HORIZ = 0;
        public const int TIPO_RECORTE_COMPLETO_VERTI = 1;
        public const int TIPO_RECORTE_PARCIAL = 2;
        private ListaObjetoPared _ListaObjetoPared = null;
        private int _IdPared = -1;
        private bool _Recortado = false;
        private int _TipoRecorte = TIPO_RECORTE_NO;
        private int _TipoObjeto;
        private int _PosX0;
        private int _PosY0;
        private int _PosZ0;

        public ObjetoPared()
            : base()
        {
            _IdPared = -1;
        }

        public ObjetoPared(ListaObjetoPared padre)
            : base()
        {
            _IdPared = -1;
            _ListaObjetoPared = padre;
        }

        /// <summary>
        /// Sets no parent list, so Muro returns null and reading PosX0 or PosY0 then throws
        /// NullReferenceException.
        /// </summary>
        public ObjetoPared(int idPared, int id, int dimX, int dimY, int dimZ, string referencia, string nombre, double cantidad, int posX, int posY, int posZ, double mcuads, double oxy, int facturacion, int tipoObjeto, Scene scene)
            : base(id, dimX, dimY, dimZ, referencia, nombre, cantidad, posX, posY, posZ, mcuads, oxy, scene)
        {
                Facturacion = facturacion;
                _IdPared = idPared;
                _Recortado = false;
                _TipoRecorte = TIPO_RECORTE_NO;
                _TipoObjeto = tipoObjeto;
        }

        public ObjetoPared(ListaObjetoPared padre, int id, int idPared, int dimX, int dimY, int dimZ, string referencia, string nombre, double cantidad, int posX, int posY, int posZ, double mcuads, double oxy, int tipoObjeto, Scene scene)
            : base(id, dimX, dimY, dimZ, referencia, nombre, cantidad, posX, posY, posZ, mcuads, oxy, scene)
        {
            _ListaObjetoPared = padre;
            _IdPared = idPared;
            _Recortado = false;
            _TipoRecorte = TIPO_RECORTE_NO;
            _TipoObjeto = tipoObjeto;
        }

        public int IdPared
        {
            get { return _IdPared; }
            set { _IdPared = value; }
        }

        public bool Recortado
        {
            get { return _Recortado; }
            set { _Recortado = value; }
        }

        public int TipoRecorte
        {
            get { return _TipoRecorte; }
            set { _TipoRecorte = value; }
        }

        public int TipoObjeto
        {
            get { return _TipoObjeto; }
            set { _TipoObjeto = value; }
        }

        public int PosX0
        {
            get
            {
                // Offsets the local position by the wall's Vx0 and Vy0 and passes it, with the
                // wall's OXY negated, to Muro.GiroCoordX; the field only keeps the last value
                // read.
                _PosX0 = Muro.GiroCoordX(this.PosX + this.Muro.Vx0, this.PosY + this.Muro.Vy0, -this.Muro.OXY);
                return _PosX0;
            }
        }

        public int PosY0
        {
            get
            {
                _PosY0 = Muro.GiroCoordY(this.PosX + this.Muro.Vx0, this.PosY + this.Muro.Vy0, -this.Muro.OXY);
                return _PosY0;
            }
        }

        public int PosZ0
        {
            get 
            {
                _PosZ0 = this.PosZ;
                return _PosZ0;
            }
        }

        public Muro Muro
        {
            get
            {
                if (_ListaObjetoPared == null)
                    return null;

                return _ListaObjetoPared.Pared; 
            }
        }

        /// <summary>
        /// True when the tile starts at or after this object and ends strictly before its end, on X
        /// and on height. Example: object at PosX0 100, DimX 600, PosZ 0, DimZ 2000; a tile at
        /// PosX0 200, DimX0 300 passes on X (500 &lt; 700), but at PosZ0 1800, DimY0 300 fails
        /// (2100 is not below 2000). A tile ending exactly on the edge counts as outside.
        /// </summary>
        public bool ElementoInteriorAObjeto(Ceramica ceramica)
        {
            bool resultado = ceramica.PosX0 >= this.PosX0;
            if (resultado)
                resultado = ceramica.PosX0 + ceramica.DimX0 < this.PosX0 + this.DimX;
            if (resultado)
                resultado = ceramica.PosZ0 >= this.PosZ;
            if (resultado)
                resultado = ceramica.PosZ0 + ceramica.DimY0 < this.PosZ + this.DimZ;

            return resultado;
        }

        /// <summary>
        /// Falls back to Nombre when Descripcion is null or empty.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(Descripcion))
                return Descripcion;

            return Nombre;
        }
    }
}
