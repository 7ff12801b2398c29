/*
 * Models one wall of the scene: its own size and area, the openings on it and the tiles laid on
 * it, with grouped tile summaries and helpers that rotate points in the plane. ListaMuros builds
 * each wall and must be assigned first, because scene and application access goes through it.
 * Nuevo reads the wall's own data, and AddObjeto reads each attached object and routes it by type
 * code to the opening list or the tile list. The area left to cover and the tile groups are
 * derived from those two lists and scaled by the grid-unit factors inherited from Objeto.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using AsistCeramica.Forms;

namespace AsistCeramica.Classes
{
    public class Muro : Objeto
    {
        /// <summary>
        /// Parent list; it supplies the scene, the application and the count used for _Indice.
        /// </summary>
        ListaMuros _ListaMuros = null;
        ListaCeramica _ListaCeramica = null;
        ListaObjetoPared _ListaObjetoPared = null;
        /// <summary>
        /// Cache for ListaCeramicaPorRefAltura; built on first read and never cleared.
        /// </summary>
        List<Ceramica> _ListaCeramicaPorRefAltura = null;

        /// <summary>
        /// 1-based position among the parent's walls, fixed at construction.
        /// </summary>
        int _Indice = 0;

        /// <summary>
        /// Negated position captured by AsignaVector00, so PosX0 and PosY0 measure movement from
        /// where the wall stood at that point.
        /// </summary>
        int _Vx0 = 0;
        int _Vy0 = 0;

        double _McuadsACubrir = 0;
        /// <summary>
        /// The wall's Mcuads minus its openings' total, converted by CoefDimension; the field is
        /// overwritten on every read and holds no state of its own. Example in a millimetre scene:
        /// a 3000 × 2500 wall (7,500,000) with openings totalling 1,600,000 gives 5,900,000 ×
        /// 0.000001 = 5.9.
        /// </summary>
        public double McuadsACubrir
        {
            get
            {
                _McuadsACubrir = base.Mcuads;
                if ( _ListaObjetoPared != null )
                {
                    _McuadsACubrir -= _ListaObjetoPared.McuadsTotal;
                }
                return _McuadsACubrir * CoefDimension;
            }
        }

        /// <summary>
        /// Valid only once _ListaMuros is set; each constructor assigns it before anything reads
        /// the scene.
        /// </summary>
        internal KD.SDK.Scene CurrentScene
        {
            get
            {
                return this._ListaMuros.CurrentScene;
            }
        }
        internal KD.SDK.Appli CurrentAppli
        {
            get
            {
                return this._ListaMuros.CurrentAppli;
            }
        }

        /// <summary>
        /// Uses the empty base constructor, so the position is still 0 when the offsets are taken,
        /// and no scene is set on the base.
        /// </summary>
        public Muro( ListaMuros padre )
        {
            AsignaVector00();
            this._ListaMuros = padre;
            this._ListaCeramica = new ListaCeramica( this );
            this._ListaObjetoPared = new ListaObjetoPared( this );
            this._Indice = this._ListaMuros.Count + 1;
        }
        /// <summary>
        /// Passes dimX × dimZ as the area and 1 as the quantity; the base constructor has already
        /// stored posX and posY by the time AsignaVector00 runs.
        /// </summary>
        public Muro( ListaMuros padre,
                            int id,
                            int dimX,
                            int dimY,
                            int dimZ,
                            string referencia,
                            string nombre,
                            int posX,
                            int posY,
                            int posZ,
                            double oxy,
                            KD.SDK.Scene scene )
            : base( id, dimX, dimY, dimZ, referencia, nombre, 1, posX, posY, posZ, dimX * dimZ, oxy, scene )
        {
            AsignaVector00();
            this._ListaMuros = padre;
            this._ListaCeramica = new ListaCeramica( this );
            this._ListaObjetoPared = new ListaObjetoPared( this );
            this._Indice = this._ListaMuros.Count + 1;
        }


        /// <summary>
        /// Order matters here: the parent first, then Scene taken from it, then both lists, then
        /// Nuevo to read the wall's data. AsignaVector00 runs last because it needs the PosX and
        /// PosY that Nuevo sets.
        /// </summary>
        public Muro( ListaMuros padre, int id  )
        {
            this._ListaMuros = padre;
            this.Scene = CurrentScene;
            this._ListaCeramica = new ListaCeramica( this );
            this._ListaObjetoPared = new ListaObjetoPared( this );
            Nuevo( id );
            AsignaVector00();
            this._Indice = this._ListaMuros.Count + 1;
        }

        /// <summary>
        /// For the wall itself PosX0 and PosY0 are therefore 0 until PosX or PosY is changed.
        /// </summary>
        void AsignaVector00()
        {
            this._Vx0 = -PosX;
            this._Vy0 = -PosY;
        }

        public ListaCeramica ListaCeramica
        {
            get
            {
                return this._ListaCeramica;
            }
        }
        public ListaObjetoPared ListaObjetoPared
        {
            get
            {
                return _ListaObjetoPared;
            }
        }

        public int Vx0
        {
            get
            {
                return this._Vx0;
            }
        }
        public int Vy0
        {
            get
            {
                return this._Vy0;
            }
        }

        public int PosX0
        {
            get
            {
                return PosX + this._Vx0;
            }
        }
        public int PosY0
        {
            get
            {
                return PosY + this._Vy0;
            }
        }

        /// <summary>
        /// Tiles with positive area, grouped by FamilyName and PosZ0 and ordered by height, so each
        /// family gets one row per height. Example: one family at PosZ0 0 and 1200 gives two rows,
        /// the 0 row first. Area and pieces use the same formula as
        /// ListaMuros.ListaCeramicaPorRefNombre. Built once on first read.
        /// </summary>
        public List<Ceramica> ListaCeramicaPorRefAltura
        {
            get
            {
                if ( this._ListaCeramicaPorRefAltura == null )
                {
                    var query = from x in this._ListaCeramica.Where( x => x.Mcuads > 0 )
                                group x by new { x.FamilyName, x.PosZ0 }
                                    into y
                                    orderby y.Key.PosZ0
                                    select new Ceramica
                                    {
                                        // The reference is not part of the key; it is taken from
                                        // the first member of each group.
                                        Referencia = y.ToList().First().CatalogoReferencia,
                                        PosZ = y.Key.PosZ0,
                                        Nombre = y.Key.FamilyName,
                                        Descripcion = y.ToList().First().Descripcion,
                                        McuadsGroup = y.ToList().Sum( x => x.Mcuads * x.CoefDimension ),
                                        Piezas = Convert.ToInt32( y.ToList().Sum( x => x.Mcuads * x.CoefDimension ) / ( y.ToList().First().DimX0 * y.ToList().First().CoefMedida * ( y.ToList().First().DimY0 * y.ToList().First().CoefMedida ) ) ),
                                    };
                    this._ListaCeramicaPorRefAltura = query.ToList();
                }

                return _ListaCeramicaPorRefAltura;
            }
        }

        /// <summary>
        /// Because the grouped rows keep only tiles with positive area, this equals the converted
        /// area of every such tile on this wall.
        /// </summary>
        public double TotalListaCeramicaPorRefAltura
        {
            get
            {
                double total = 0;
                foreach ( Ceramica ceramica in ListaCeramicaPorRefAltura )
                {
                    total += ceramica.McuadsGroup;
                }
                return total;
            }
        }

        /// <summary>
        /// Rebuilt on every read, including zero-area tiles, and ordered by PosX0. Each row copies
        /// the tile's PosX0, PosY0 and PosZ0 into PosX, PosY and PosZ, and its Mcuads ×
        /// CoefDimension into McuadsGroup.
        /// </summary>
        public List<Ceramica> ListaCeramicaOrderByX0
        {
            get
            {
                var query = from x in _ListaCeramica
                            orderby x.PosX0 ascending
                            select new Ceramica
                                       {
                                           Muro = x.Muro,
                                           Referencia = x.Referencia,
                                           PosZ = x.PosZ0,
                                           Nombre = x.Nombre,
                                           Descripcion = x.Descripcion,
                                           McuadsGroup = x.Mcuads * x.CoefDimension,
                                           PosX = x.PosX0,
                                           PosY = x.PosY0
                                       };
                return query.ToList();
            }
        }

        public int Indice
        {
            get
            {
                return this._Indice;
            }
        }

        /// <summary>
        /// Reads the wall's own data from the scene as strings; any integer that fails to parse
        /// becomes 0. Area is set to DimX × DimZ, the same product that Objeto.Mcuads falls back
        /// to.
        /// </summary>
        void Nuevo( int idObjeto )
        {
            string Referencia = CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_REFERENCE );
            string Descripcion = CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_DESCRIPTION );
            string Nombre = CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_NAME );
            int PosX;
            int.TryParse( CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_POSX ), out PosX );
            int PosY;
            int.TryParse( CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_POSY ), out PosY );
            int PosZ;
            int.TryParse( CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_POSZ ), out PosZ );
            int DimX;
            int.TryParse( CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_DIMX ), out DimX );
            int DimY;
            int.TryParse( CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_DIMY ), out DimY );
            int DimZ;
            int.TryParse( CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_DIMZ ), out DimZ );
            string oxy = CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_OXY );
            double coefOxy;
            // The angle is read with a dot as decimal separator in any culture, a comma being
            // changed to a dot; if both parses fail, the angle stays 0.
            if ( !double.TryParse( oxy, NumberStyles.Float, CultureInfo.InvariantCulture, out coefOxy ) )
            {
                oxy = oxy.Replace( ",", "." );
                double.TryParse( oxy, NumberStyles.Float, CultureInfo.InvariantCulture, out coefOxy );
            }

            this.Referencia = Referencia;
            this.Nombre = Nombre;
            this.Descripcion = Descripcion;
            this.PosX = PosX;
            this.PosY = PosY;
            this.PosZ = PosZ;
            this.DimX = DimX;
            this.DimY = DimY;
            this.DimZ = DimZ;
            this.Mcuads = DimX * DimZ;
            this.Id = idObjeto;
            this.OXY = coefOxy;
        }
        /// <summary>
        /// Reads the attached object's data the same way as Nuevo. It also reads the measure type,
        /// which only the ceramic branch passes on, as facturacion.
        /// </summary>
        public void AddObjeto( int tipo, int idObjeto )
        {
            #region datos
            string Referencia = CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_REFERENCE );
            string Nombre = CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_NAME );
            string Descripcion = CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_DESCRIPTION );
            int PosX;
            int.TryParse( CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_POSX ), out PosX );
            int PosY;
            int.TryParse( CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_POSY ), out PosY );
            int PosZ;
            int.TryParse( CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_POSZ ), out PosZ );
            int DimX;
            int.TryParse( CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_DIMX ), out DimX );
            int DimY;
            int.TryParse( CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_DIMY ), out DimY );
            int DimZ;
            int.TryParse( CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_DIMZ ), out DimZ );
            string oxy = CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_OXY );
            string oyz = CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_OYZ );
            string oxz = CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_OXZ );
            string oz = CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_OZ );
            int ox;
            int.TryParse( CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_OX ), out ox );
            int oy;
            int.TryParse( CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_OY ), out oy );

            int tipoFacturacion;
            int.TryParse( CurrentScene.ObjectGetInfo( idObjeto, KD.SDK.SceneEnum.ObjectInfo.OI_MEASURETYPE ), out tipoFacturacion );

            double coefOxy;
            if ( !double.TryParse( oxy, NumberStyles.Float, CultureInfo.InvariantCulture, out coefOxy ) )
            {
                oxy = oxy.Replace( ",", "." );
                double.TryParse( oxy, NumberStyles.Float, CultureInfo.InvariantCulture, out coefOxy );
            }
            #endregion;

            // Unknown types are ignored.
            switch ( tipo )
            {
                case TIPO_OBJETO_PUERTA:
                    AddPuerta( idObjeto, DimX, DimY, DimZ, Referencia, Nombre, PosX, PosY, PosZ, coefOxy );
                    break;
                case TIPO_OBJETO_VENTANA:
                    AddVentana( idObjeto, DimX, DimY, DimZ, Referencia, Nombre, PosX, PosY, PosZ, coefOxy );
                    break;
                case TIPO_OBJETO_NICHO:
                    AddNicho( idObjeto, DimX, DimY, DimZ, Referencia, Nombre, PosX, PosY, PosZ, coefOxy );
                    break;
                case TIPO_OBJETO_CERAMICA:
                    AddCeramica( idObjeto, DimX, DimY, DimZ, Referencia, Nombre, PosX, PosY, PosZ, coefOxy, tipoFacturacion, Descripcion );
                    break;
            }

        }

        /// <summary>
        /// Forwards to the opening list, with this wall's Id first and the type code last; the
        /// opening list's total is what McuadsACubrir subtracts. AddNicho and AddVentana differ
        /// only in that code.
        /// </summary>
        public void AddPuerta( int id, int dimX,
                              int dimY,
                              int dimZ,
                              string referencia,
                              string nombre,
                              int posX,
                              int posY,
                              int posZ,
                              double oxy )
        {
            this._ListaObjetoPared.Add( base.Id, id, dimX, dimY, dimZ, referencia, nombre, 0, posX, posY, posZ, 0, oxy, TIPO_OBJETO_PUERTA, this.CurrentScene );
        }
        public void AddNicho( int id, int dimX,
                              int dimY,
                              int dimZ,
                              string referencia,
                              string nombre,
                              int posX,
                              int posY,
                              int posZ,
                              double oxy )
        {
            this._ListaObjetoPared.Add( base.Id, id, dimX, dimY, dimZ, referencia, nombre, 0, posX, posY, posZ, 0, oxy, TIPO_OBJETO_NICHO, this.CurrentScene );
        }

        public void AddVentana( int id, int dimX,
                               int dimY,
                               int dimZ,
                               string referencia,
                               string nombre,
                               int posX,
                               int posY,
                               int posZ,
                               double oxy )
        {
            this._ListaObjetoPared.Add( base.Id, id, dimX, dimY, dimZ, referencia, nombre, 0, posX, posY, posZ, 0, oxy, TIPO_OBJETO_VENTANA, this.CurrentScene );
        }

        /// <summary>
        /// Unlike an opening, a tile is given dimX × dimY as its area and receives the application
        /// rather than the scene.
        /// </summary>
        public void AddCeramica( int id, int dimX,
                               int dimY,
                               int dimZ,
                               string referencia,
                               string nombre,
                               int posX,
                               int posY,
                               int posZ,
                               double oxy,
                               int facturacion,
                               string description)
        {
            this._ListaCeramica.Add( base.Id, id, dimX, dimY, dimZ, referencia, nombre, 0, posX, posY, posZ, dimX * dimY, oxy, facturacion, description, this.CurrentAppli );
        }

        /// <summary>
        /// A wall whose Nombre is "Muro" and whose Indice is 2 prints "Muro nº 2"; Nombre falls
        /// back to Descripcion when it is empty.
        /// </summary>
        public override string ToString()
        {
            return Nombre + " nº " + this._Indice;
        }

        /// <summary>
        /// Rotates a point about the origin by oxy degrees, counterclockwise for a positive angle
        /// with y pointing up, and rounds to the nearest integer. Example: (1000, 0) at 90° gives
        /// (0, 1000), because the tiny cosine residue rounds away.
        /// </summary>
        public static int GiroCoordX( int cX, int cY, double oxy )
        {
            return (int) Math.Round( cX * Math.Cos( oxy * Math.PI / 180 ) - ( cY * Math.Sin( oxy * Math.PI / 180 ) ) );
        }
        public static int GiroCoordY( int cX, int cY, double oxy )
        {
            return (int) Math.Round( cX * Math.Sin( oxy * Math.PI / 180 ) + ( cY * Math.Cos( oxy * Math.PI / 180 ) ) );
        }
        /// <summary>
        /// The same rotation about the centre (ax, by): the point is shifted to the centre,
        /// rotated, rounded and shifted back. Example: (2000, 1000) about (1000, 1000) at 90° gives
        /// (1000, 2000).
        /// </summary>
        public static int GiroCoordXConCentroAB( int cX, int cY, int ax, int by, double oxy )
        {
            return (int) ( Math.Round( ( cX - ax ) * Math.Cos( oxy * Math.PI / 180 ) - ( ( cY - by ) * Math.Sin( oxy * Math.PI / 180 ) ) ) ) + ax;
        }
        public static int GiroCoordYConCentroAB( int cX, int cY, int ax, int by, double oxy )
        {
            return (int) ( Math.Round( ( cX - ax ) * Math.Sin( oxy * Math.PI / 180 ) + ( ( cY - by ) * Math.Cos( oxy * Math.PI / 180 ) ) ) ) + by;
        }
    }
}
