/*
 * Holds the scene data shared by walls and the objects placed on them: identity, size, position,
 * angle, names, area, price and catalog data, and factors that turn the scene's grid unit into
 * metres. The full constructor copies the caller's values and then queries the scene for catalog
 * reference, price, catalog sizes and catalog name, so it needs a live scene. The empty
 * constructor leaves everything for the caller to set. Area and both unit factors are worked out
 * on read, and the unit comes from a single scene query cached per object.
 */
using System;
using AsistCeramica.Forms;
using KD.SDK;
using SceneEnum = KD.SDK.SceneEnum;
namespace AsistCeramica.Classes
{
    public class Objeto
    {
        /// <summary>
        /// Needed by the full constructor and on the first read of CoefMedida or CoefDimension; the
        /// empty constructor leaves it null until Scene is set.
        /// </summary>
        KD.SDK.Scene _Scene = null;

        int _Id = 0;
        int _DimX = 0;
        int _DimY = 0;
        int _DimZ = 0;

        string _Referencia = null;
        string _CatalogoReferencia = null;
        int _CatalogoDimX = 0;
        int _CatalogoDimY = 0;
        int _CatalogoDimZ = 0;
        string _Nombre = null;
        string _Descripcion = null;
        string _Catalogo = null;

        double _Cantidad = 0;

        int _PosX = 0;
        int _PosY = 0;
        int _PosZ = 0;

        double _Mcuads = 0;
        double _OXY = 0;

        int _Facturacion = 0;
        double _Price = 0;


        /// <summary>
        /// Type codes compared with the scene's parsed object-type string when walls are loaded and
        /// objects are routed to them.
        /// </summary>
        public const int TIPO_OBJETO_MURO = 7;
        public const int TIPO_OBJETO_PUERTA = 1;
        public const int TIPO_OBJETO_VENTANA = 2;
        public const int TIPO_OBJETO_NICHO = 3;
        public const int TIPO_OBJETO_CERAMICA = 24;
        public const int TIPO_OBJETO_SUELO = 4;

        public const int TIPO_FACTURACION_PORUNIDAD = 0;
        public const int TIPO_FACTURACION_SUPERFICIE = 38;

        /// <summary>
        /// Length factors from millimetres and centimetres to metres; CoefDimension uses their
        /// squares.
        /// </summary>
        const double COEFICIENTE_MM = 0.001;
        const double COEFICIENTE_CM = 0.01;

        public Objeto()
        {
        }

        /// <summary>
        /// The scene must be non-null, because it is queried immediately. Price is parsed with the
        /// current culture, unlike the angle in Muro, and failed parses leave price and catalog
        /// sizes at 0.
        /// </summary>
        public Objeto( int id, int dimX, int dimY, int dimZ, string referencia, string nombre, double cantidad, int posX, int posY, int posZ, double mcuads, double oxy, KD.SDK.Scene scene )
        {
            this._Id = id;
            this._DimX = dimX;
            this._DimY = dimY;
            this._DimZ = dimZ;
            this._Referencia = referencia;
            this._Nombre = nombre;
            this._Cantidad = cantidad;
            this._PosX = posX;
            this._PosY = posY;
            this._PosZ = posZ;
            this._Mcuads = mcuads;
            this._Scene = scene;
            this._OXY = oxy;
            this._CatalogoReferencia = this._Scene.ObjectGetInfo( id, SceneEnum.ObjectInfo.OI_CATALOGREFERENCE );
            double.TryParse( this._Scene.ObjectGetInfo( id, SceneEnum.ObjectInfo.OI_CATALOGPRICE ), out this._Price );
            int.TryParse( this._Scene.ObjectGetInfo( id, SceneEnum.ObjectInfo.OI_CAT3DIMX ), out this._CatalogoDimX );
            int.TryParse( this._Scene.ObjectGetInfo( id, SceneEnum.ObjectInfo.OI_CAT3DIMY ), out this._CatalogoDimY );
            int.TryParse( this._Scene.ObjectGetInfo( id, SceneEnum.ObjectInfo.OI_CAT3DIMZ ), out this._CatalogoDimZ );
            this._Catalogo = this._Scene.ObjectGetInfo( id, SceneEnum.ObjectInfo.OI_CATALOGNAME );

            
        }

        #region Propiedades

        public int Id
        {
            get
            {
                return this._Id;
            }

            set
            {
                this._Id = value;
            }
        }
        public int DimX
        {
            get
            {
                return this._DimX;
            }

            set
            {
                this._DimX = value;
            }
        }
        public int DimY
        {
            get
            {
                return this._DimY;
            }

            set
            {
                this._DimY = value;
            }
        }
        public int DimZ
        {
            get
            {
                return this._DimZ;
            }

            set
            {
                this._DimZ = value;
            }
        }
        public string Referencia
        {
            get
            {
                return this._Referencia;
            }

            set
            {
                this._Referencia = value;
            }
        }

        public double Cantidad
        {
            get
            {
                return this._Cantidad;
            }
            set
            {
                this._Cantidad = value;
            }
        }
        public int PosX
        {
            get
            {
                return this._PosX;
            }

            set
            {
                this._PosX = value;
            }
        }
        public int PosY
        {
            get
            {
                return this._PosY;
            }

            set
            {
                this._PosY = value;
            }
        }
        public int PosZ
        {
            get
            {
                return this._PosZ;
            }

            set
            {
                this._PosZ = value;
            }
        }
        public double OXY
        {
            get
            {
                return this._OXY;
            }

            set
            {
                this._OXY = value;
            }
        }
        public KD.SDK.Scene Scene
        {
            get
            {
                return this._Scene;
            }

            set
            {
                this._Scene = value;
            }
        }
        /// <summary>
        /// Falls back to Descripcion when the stored name is null or empty, so callers may get the
        /// description, or null if both are unset.
        /// </summary>
        public string Nombre
        {
            get
            {
                if ( !String.IsNullOrEmpty( this._Nombre ) )
                {
                    return this._Nombre;
                }
                else
                {
                    return this._Descripcion;
                }
            }

            set
            {
                this._Nombre = value;
            }
        }
        public string Descripcion
        {
            get
            {
                return this._Descripcion;
            }

            set
            {
                this._Descripcion = value;
            }
        }
        /// <summary>
        /// Goes through the virtual ToString, so on a Muro it yields the wall's "name nº index"
        /// text.
        /// </summary>
        public string NombreMuro
        {
            get
            {
                return this.ToString();
            }
        }
        /// <summary>
        /// A zero area counts as unset: on read it is replaced by DimX × DimZ and stored. Setting 0
        /// therefore cannot keep the area at zero while DimX and DimZ are non-zero. Example: DimX
        /// 3000 and DimZ 2500 give 7,500,000.
        /// </summary>
        public double Mcuads
        {
            get
            {
                if ( this._Mcuads == 0 )
                {
                    this._Mcuads = this._DimX * this._DimZ;
                }
                return this._Mcuads;
            }

            set
            {
                this._Mcuads = value;
            }
        }

        /// <summary>
        /// Scales Mcuads, after its DimX × DimZ fallback, by CoefDimension; 7,500,000 in a
        /// millimetre scene becomes 7.5.
        /// </summary>
        public double McuadsEnMetros
        {
            get
            {
                return Mcuads * CoefDimension;
            }
        }
        public int Facturacion
        {
            get
            {
                return this._Facturacion;
            }

            set
            {
                this._Facturacion = value;
            }
        }

        /// <summary>
        /// Grid unit read once from the scene and shared by CoefMedida and CoefDimension; -1 means
        /// not read yet, and a later change of unit in the scene is not seen.
        /// </summary>
        int _SceneUnit = -1;
        /// <summary>
        /// Linear factor to metres: 0.001 for millimetres, 0.01 for centimetres, and 1 for any
        /// other unit, including a value that failed to parse.
        /// </summary>
        public double CoefMedida
        {
            get
            {
                double result = 1;
                if (this._SceneUnit == -1)
                {
                    int value;
                    int.TryParse( this._Scene.SceneGetInfo( SceneEnum.SceneInfo.SI_GRIDMEASURETYPE ), out value );
                    this._SceneUnit = value;
                }
                switch (this._SceneUnit)
                {
                    case (int)SceneEnum.GridMeasureType.GM_FULLMILLIMETERS:
                        result = COEFICIENTE_MM;
                    break;
                    case (int)SceneEnum.GridMeasureType.GM_CENTIMETERS:
                        result = COEFICIENTE_CM;
                    break;
                }
                return result;
            }
        }

        /// <summary>
        /// Area factor, the square of CoefMedida: 0.000001 for millimetres, 0.0001 for centimetres,
        /// otherwise 1.
        /// </summary>
        public double CoefDimension
        {
            get
            {
                double result = 1;
                if ( this._SceneUnit == -1 )
                {
                    int value;
                    int.TryParse( this._Scene.SceneGetInfo( SceneEnum.SceneInfo.SI_GRIDMEASURETYPE ), out value );
                    this._SceneUnit = value;
                }
                switch ( this._SceneUnit )
                {
                    case ( int ) SceneEnum.GridMeasureType.GM_FULLMILLIMETERS:
                        result = 0.000001;
                        break;
                    case ( int ) SceneEnum.GridMeasureType.GM_CENTIMETERS:
                        result = 0.0001;
                        break;
                }
                return result;
            }
        }

        public string CatalogoReferencia
        {
            get
            {
                return this._CatalogoReferencia;
            }

            set
            {
                this._CatalogoReferencia = value;
            }
        }
        public int CatalogoDimX
        {
            get
            {
                return this._CatalogoDimX;
            }

            set
            {
                this._CatalogoDimX = value;
            }
        }

        public int CatalogoDimY
        {
            get
            {
                return this._CatalogoDimY;
            }

            set
            {
                this._CatalogoDimY = value;
            }
        }

        public int CatalogoDimZ
        {
            get
            {
                return this._CatalogoDimZ;
            }

            set
            {
                this._CatalogoDimZ = value;
            }
        }
        public double Price
        {
            get
            {
                return this._Price;
            }
            set
            {
                this._Price = value;
            }
        }
        public string Catalogo
        {
            get
            {
                return this._Catalogo;
            }
            set
            {
                this._Catalogo = value;
            }
        }
        #endregion;

        /// <summary>
        /// Prefers Descripcion; otherwise it returns Nombre, which gives the stored name, or the
        /// blank description when both are empty.
        /// </summary>
        public override string ToString()
        {
            if ( !String.IsNullOrEmpty( Descripcion ) )
            {
                return Descripcion;
            }
            return Nombre;
        }
    }
}
