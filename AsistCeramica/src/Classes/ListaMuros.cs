/*
 * Builds a list of walls from one pass over every object in the design scene, and gives each wall
 * the door, window, niche and ceramic objects that the scene places on it. It then derives flat
 * and grouped tile lists from those walls. The constructor takes the scene from the application
 * and loads it at once. Walls are created through Add(int), and every other object goes to a wall
 * already loaded, matched by the wall id the scene reports. The tile lists are cached on first
 * read and never rebuilt, so they show the walls as they were at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AsistCeramica.Forms;
using System.Windows;

namespace AsistCeramica.Classes
{
    public class ListaMuros : List<Muro>
    {
        KD.SDK.Appli _Appli = null;
        KD.SDK.Scene _Scene = null;
        /// <summary>
        /// Caches filled on first read of their properties; null means not built yet.
        /// </summary>
        List<Ceramica> _ListaCeramicaTotal = null;
        List<Ceramica> _ListaCeramicaPorRefNombre = null;
        /// <summary>
        /// Id filter used by ListaCeramicaFiltradaIds; while it is null that property returns an
        /// empty list, not every tile.
        /// </summary>
        List<int> _FiltroIds = null;

        internal KD.SDK.Appli CurrentAppli
        {
            get
            {
                return this._Appli;
            }
        }
        internal KD.SDK.Scene CurrentScene
        {
            get
            {
                return this._Scene;
            }
        }

        /// <summary>
        /// The scene is stored before Carga runs because Carga, and each Muro it creates, reads the
        /// scene through CurrentScene; a null scene leaves the list empty.
        /// </summary>
        public ListaMuros( KD.SDK.Appli appli )
        {
            this._Appli = appli;
            this._Scene = appli.Scene;
            Carga();
        }


        /// <summary>
        /// The Muro is constructed before it is appended, so its Indice (Count + 1) is its 1-based
        /// position in this list.
        /// </summary>
        public void Add( int id )
        {
            this.Add( new Muro( this, id ) );
        }

        public int NMurosEscena
        {
            get
            {
                return this.Count;
            }
        }

        /// <summary>
        /// Objects are visited in scene index order, and a non-wall object is matched only against
        /// walls already added. An object listed before its wall, or whose wall id matches no wall,
        /// is dropped. A type string that fails to parse becomes 0 and matches no case.
        /// </summary>
        void Carga()
        {
            if ( this._Scene != null )
            {
                int nObjetos = _Scene.SceneGetObjectsNb();
                for ( int i = 0; i < nObjetos; i++ )
                {
                    int objId = _Scene.SceneGetObjectId( i );
                    int tipo = -1;
                    int idMuro = -1;
                    int.TryParse( _Scene.ObjectGetInfo( objId, KD.SDK.SceneEnum.ObjectInfo.OI_OBJECT_TYPE ), out tipo );
                    idMuro = _Scene.ObjectGetWallId( objId, 10 );
                    switch ( tipo )
                    {
                        case Objeto.TIPO_OBJETO_MURO:
                            Add( objId );
                            break;
                        case Objeto.TIPO_OBJETO_PUERTA:
                        case Objeto.TIPO_OBJETO_VENTANA:
                        case Objeto.TIPO_OBJETO_NICHO:
                        case Objeto.TIPO_OBJETO_CERAMICA:
                            Muro muro = this.Where( x => x.Id == idMuro ).FirstOrDefault();
                            if ( muro != null )
                            {
                                muro.AddObjeto( tipo, objId );
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Concatenates every wall's tiles in wall order on first read; tiles added to a wall later
        /// do not appear, because the list is kept.
        /// </summary>
        public List<Ceramica> ListaCeramicaTotal
        {
            get
            {
                if ( _ListaCeramicaTotal == null )
                {
                    _ListaCeramicaTotal = new List<Ceramica>();
                    foreach ( Muro muro in this )
                    {
                        _ListaCeramicaTotal.AddRange( muro.ListaCeramica.ToList() );
                    }
                }
                return this._ListaCeramicaTotal;
            }
        }
        /// <summary>
        /// Filtered again on every read and not cached; each tile is checked with a linear Contains
        /// over the id list.
        /// </summary>
        public List<Ceramica> ListaCeramicaFiltradaIds
        {
            get
            {
                if ( this._FiltroIds != null )
                {
                    List<int> listaFiltro = _FiltroIds;
                    return ListaCeramicaTotal.Where( x => listaFiltro.Contains( x.Id ) ).ToList();
                }
                return new List<Ceramica>();
            }
        }
        public List<int> FiltroIds
        {
            set
            {
                this._FiltroIds = value;
            }
        }

        /// <summary>
        /// One summary row per group of tiles from all walls that share catalog reference and
        /// Nombre, ordered by the group's lowest PosZ0, built once and kept.
        /// </summary>
        public List<Ceramica> ListaCeramicaPorRefNombre
        {
            get
            {
                if ( this._ListaCeramicaPorRefNombre == null )
                {
                    var list = new List<Ceramica>();
                    foreach ( Muro muro in this )
                    {
                        list.AddRange( muro.ListaCeramica.ToList() );
                    }
                    // McuadsGroup sums Mcuads × CoefDimension over the members with positive area.
                    // Piezas divides that sum by the first member's DimX0 × DimY0, each scaled by
                    // CoefMedida, and Convert.ToInt32 rounds it, with ties going to even. Example
                    // in a millimetre scene: 3.0 over a 300 × 600 tile is 3.0 / (0.3 × 0.6) =
                    // 16.67, which gives 17. The row's Nombre comes from the first member's
                    // FamilyName, not from the group key, and Cantidad counts every member,
                    // including those with zero area.
                    var query = from x in list
                                group x by new { x.CatalogoReferencia, x.Nombre }
                                    into y
                                    orderby y.ToList().Min( x => x.PosZ0 )
                                    select new Ceramica
                                    {
                                        Referencia = y.Key.CatalogoReferencia,
                                        PosZ = y.ToList().Min( x => x.PosZ0 ),
                                        Nombre = y.ToList().First().FamilyName,
                                        Descripcion = y.ToList().First().Descripcion,
                                        McuadsGroup = y.ToList().Where( z => z.Mcuads > 0 ).Sum( x => x.Mcuads * x.CoefDimension ),
                                        Piezas = Convert.ToInt32( y.ToList().Where( z => z.Mcuads > 0 ).Sum( x => x.Mcuads * x.CoefDimension ) / ( y.ToList().First().DimX0 * y.ToList().First().CoefMedida * ( y.ToList().First().DimY0 * y.ToList().First().CoefMedida ) ) ),
                                        IdPared = y.ToList().First().IdPared,
                                        CatalogoDimX = y.ToList().First().CatalogoDimX,
                                        CatalogoDimY = y.ToList().First().CatalogoDimY,
                                        Price = y.ToList().First().Price,
                                        Cantidad = y.ToList().Count(),
                                        Facturacion = y.ToList().First().Facturacion,
                                        FamilyCode = y.ToList().First().FamilyCode,
                                        Catalogo = y.ToList().First().Catalogo,
                                        Prov = y.ToList().First().Prov
                                    };
                    // Groups whose positive-area total is 0 are dropped, which removes groups made
                    // only of zero-area tiles.
                    query = query.Where( x => x.McuadsGroup > 0 );
                    _ListaCeramicaPorRefNombre = query.ToList();
                }
                return this._ListaCeramicaPorRefNombre;

            }
        }
    }
}
