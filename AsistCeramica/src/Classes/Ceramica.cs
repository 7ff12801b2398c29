using System;
using System.Collections.Generic;
using System.Linq;
using AsistCeramica.Classes;
using AsistCeramica.Utils;
using KD.SDK;
using SceneEnum = KD.SDK.SceneEnum;
using System.Drawing;
using System.Data;

namespace AsistCeramica.Classes
{
    /// <summary>
    /// Lista de cerámica
    /// </summary>
    public class ListaCeramica : List<Ceramica>
    {
        public const int CERAMICA_PARED = 0;
        public const int CERAMICA_SUELO = 10;
        #region Variables privadas
        private int _CatUnit;
        private Muro _Muro;
        private Suelo _Suelo;
        #endregion

        #region Constructores
        /// <summary>
        /// Constructor por defecto de la lista de cerámica
        /// </summary>
        public ListaCeramica()
            : base()
        {

        }

        public ListaCeramica ( Suelo suelo )
        {
            _Suelo = suelo;
        }

        public ListaCeramica(Muro muro) 
        {
            _Muro = muro;
        }
        #endregion

        #region Propiedades públicas
        /// <summary>
        /// Valor de la categoría de unidad.
        /// </summary>
        int CatUnit
        {
            get { return _CatUnit; }
            set { _CatUnit = value; }
        }
        /// <summary>
        /// Muro al que pertenece la lista de cerámicas
        /// </summary>
        public Muro Muro
        {
            get { return _Muro; }
        }
        /// <summary>
        /// Devuelve si el objeto es a pared
        /// </summary>
        public bool APared
        {
            get
            {
                return _Muro != null;
            }
        }


        /// <summary>
        /// Devuelve el suelo
        /// </summary>
        public Suelo Suelo
        {
            get
            {
                return _Suelo;
            }
        }


        /// <summary>
        /// Devuelve la lista ordenada segun posicion x e y
        /// </summary>
        public List<Ceramica> ListaOrdenadaPunto
        {
            get
            {
                return this.OrderBy ( point => point.PosX0 ).ThenBy ( point => point.PosY0 ).ToList ();
            }
        }


        /// <summary>
        /// Devuelve si el objeto es a suelo
        /// </summary>
        public bool ASuelo
        {
            get
            {
                return _Suelo != null;
            }
        }
        #endregion

        #region Métodos de escritura
        /// <summary>
        /// Método para agregar una nueva cerámica a la lista.
        /// </summary>
        /// <param name="idPared">Id de la pared</param>
        /// <param name="id">Identificador de la cerámica o herramienta</param>
        /// <param name="dimX">Anchura</param>
        /// <param name="dimY">Altura</param>
        /// /// <param name="dimZ">Profundidad</param>
        /// <param name="referencia">Referencia de la cerámica</param>
        /// <param name="nombre">Nombre de la cerámica</param>
        /// <param name="cantidad">Cantidad de la cerámica</param>
        /// <param name="posX">Posición en X</param>
        /// <param name="posY">Posición en Y</param>
        /// <param name="posZ">Posición en Z</param>
        /// <param name="mcuads">Metros cuadrados de cerámica</param>
        /// <param name="oxy">OXY</param>
        /// <param name="facturacion">Tipo de facturación</param>
        public void Add ( int idPared, int id, int dimX, int dimY, int dimZ, string referencia, string nombre,
            double cantidad, int posX, int posY, int posZ, double mcuads, double oxy, int facturacion, string description, Appli appli )
        {
            // Only objects without children are added as pieces, so composite objects are skipped.
            if ( appli.Scene.ObjectGetChildrenNb ( id, true ) == 0 )
                base.Add ( new Ceramica ( this, idPared, id, dimX, dimY, dimZ, referencia, nombre,
                    cantidad, posX, posY, posZ, mcuads, oxy, facturacion, appli ) );
        }
        #endregion
    }


    /// <summary>
    /// Pieza cerámica
    /// </summary>
    public class Ceramica : ObjetoPared
    {
        #region Constantes
        //identificador
        public const int PV_RECORTE_ALTO = 0;
        public const int PV_RECORTE_MEDIO_IZQDO = 1;
        public const int PV_RECORTE_MEDIO_DCHO = 2;
        public const int PV_RECORTE_BAJO = 3;

        public const int M_RECORTE_DERECHO = 100;
        public const int M_RECORTE_IZQUIERDO = 101;
        public const int M_RECORTE_ATECHO = 102;
        #endregion
        #region Variables privadas
        private ListaCeramica _ListaCeramica;
        private double _Mcuads = -1;
        private double _McuadsGroup;
        private int _PosX0;
        private int _PosY0;
        private int _PosZ0;
        private Muro _Muro;
        private int _DimX0;
        private int _DimY0;
        private int _DimXCatalog;
        private int _DimYCatalog;
        private string _FamilyCode;
        private string _FinishCode;
        private string _FamilyName;

        private bool _IgnorarCeramica;
        private string _Script;
        private Point _Posicion;
        private Appli _Appli;
        private Proveedor _Prov;
        #endregion
        #region Constructores
        public Ceramica()
        {
            _Posicion = new Point ();
        }

        public Ceramica(ListaCeramica padre, int idPared, int id, int dimX, int dimY, int dimZ, string referencia, string nombre,
            double cantidad, int posX, int posY, int posZ, double mcuads, double oxy, int facturacion, Appli appli)
            : base(idPared, id, dimX, dimY, dimZ, referencia, nombre, cantidad, posX, posY, posZ, mcuads, oxy, facturacion,
            TIPO_OBJETO_CERAMICA, appli.Scene)
        {
			_Appli = appli;
			string finish = "";
			string famcode = "";
			string descrip = "";
			_Posicion = new Point ();

			_ListaCeramica = padre;

			// A piece is ignored if its reference or its finish code is in the configured ignore
			// lists; ignored pieces count 0 m2.
			_IgnorarCeramica = Configuracion.ReferenciasIgnoradas.Contains ( CatalogoReferencia );

			// Se obtiene una sola vez en el constructor,
			// no tiene sentido hacerlo cada vez que se calcula el mcuad
			finish = Scene.ObjectGetInfo(id, SceneEnum.ObjectInfo.INFO_FINISH_CODE);
			famcode = Scene.ObjectGetInfo(id, SceneEnum.ObjectInfo.INFO_FAMILY_CODE);
			descrip = Scene.ObjectGetInfo(id, SceneEnum.ObjectInfo.INFO_COMMENT);
			string famname = Scene.ObjectGetInfo ( id, SceneEnum.ObjectInfo.INFO_FAMILY_NAME );
			_IgnorarCeramica = _IgnorarCeramica || Configuracion.AcabadosIgnorados.Contains ( finish );
			_Script = Scene.ObjectGetScript ( id );
			_FinishCode = finish;
			_FamilyCode = famcode;
			_FamilyName = famname;
			Descripcion = descrip;

			string dimXCat = Scene.ObjectGetInfo ( id, SceneEnum.ObjectInfo.INFO_SPCA_U_LENGTH_M );
			string dimYCat = Scene.ObjectGetInfo ( id, SceneEnum.ObjectInfo.INFO_SPCA_U_HEIGHT_M );

			// A catalogue value that does not parse leaves the field at 0.
			int.TryParse ( dimXCat, out _DimXCatalog );
			int.TryParse ( dimYCat, out _DimYCatalog );
        }

        private string Script
        {
            get
            {
                // The script is read from the scene only while it is cached as null or empty.
                _Script = string.IsNullOrEmpty ( _Script ) ? Scene.ObjectGetScript ( Id ) : _Script;
                return _Script;
            }
        }
        #endregion

        public Point Posicion {
            get { return _Posicion; }
            set { _Posicion = value; }
        }

        public double McuadsGroup {
            get { return Math.Round ( _McuadsGroup, 2 ); }
            set { _McuadsGroup = value; }
        }

        public double McuadsGroup10Porc
        {
            // Rounds to two decimals after applying the configured increment multiplier; the
            // setter writes the same field as McuadsGroup.
            get { return Math.Round ( _McuadsGroup * Configuracion.IncrementoPorcentajeMultiplicador, 2 ); }
            set { _McuadsGroup = value; }
        }

        public bool SuperiorDerecho
        {
            get { return PosX >= 0 && PosY >= 0; }
        }

        public bool SuperiorIzquierdo
        {
            get { return PosX <= 0 && PosY >= 0; }
        }

        public bool InferiorDerecho
        {
            get { return PosX >= 0 && PosY <= 0; }
        }

        public bool InferiorIzquierdo
        {
            get { return PosX <= 0 && PosY <= 0; }
        }


        public bool AMuro
        {
            get { return Muro != null; }
        }

        public bool ASuelo
        {
            get { return Suelo != null; }
        }


        public int TipoCeramica
        {
            get
            {
                // Any IdPared greater than 0 is a wall piece; 0 or below is treated as floor.
                return IdPared > 0 ? ListaCeramica.CERAMICA_PARED : ListaCeramica.CERAMICA_SUELO;
            }
        }


        /// <summary>
        /// Obtiene los metros cuadrados de la cerámica
        /// </summary>
        public double Mcuads
        {
            get
            {
                // Computed once and cached in _Mcuads (initially -1); later changes in position or
                // the lists do not recompute it.
                if ( _Mcuads < 0 )
                {
                    double mcuads = !_IgnorarCeramica ? DimX * DimY : 0;
                    // Only wall pieces with billing type 38 go through the door, window, wall-edge
                    // and ceiling cuts, starting from the corrected dimensions.
                    if ( !_ListaCeramica.ASuelo && mcuads > 0 && Facturacion == TIPO_FACTURACION_SUPERFICIE )
                    {
                        mcuads = DimX0 * DimY0;
                        foreach ( ObjetoPared obj in _ListaCeramica.Muro.ListaObjetoPared )
                        {
                            // For each door or window (types 1 and 2), only the first matching cut
                            // side is subtracted.
                            if ( obj.TipoObjeto == TIPO_OBJETO_VENTANA || obj.TipoObjeto == TIPO_OBJETO_PUERTA )
                            {
                                if ( CeramicaRecortadaPorEncima ( obj ) )
                                    mcuads -= CalculaRecorteVentanasPuertas ( obj, PV_RECORTE_ALTO );
                                else if ( CeramicaRecortadaPorDerecha ( obj ) )
                                    mcuads -= CalculaRecorteVentanasPuertas ( obj, PV_RECORTE_MEDIO_DCHO );
                                else if ( CeramicaRecortadaPorIzquierda ( obj ) )
                                    mcuads -= CalculaRecorteVentanasPuertas ( obj, PV_RECORTE_MEDIO_IZQDO );
                                else if ( CeramicaRecortadaPorDebajo ( obj ) )
                                    mcuads -= CalculaRecorteVentanasPuertas ( obj, PV_RECORTE_BAJO );
                                //-caso especial desplazamiento parcial VENTANA/PUERTA-----------------------------------
                                else if ( CalculosCeramicaEspecial.CeramicaInteriorVentanaPuerta ( Referencia, this, obj ) )
                                    mcuads = 0;
                            }
                        }

                        /**********************************************************************
                         * Calculos metros cuadrados ceramicas tipo especial : 
                         * 
                         * para la resolución del tema de las ceramicas especiales se ha decidido
                         * no realizar la corrección de fallos intentando arreglar los mismos
                         * si no mediante area personalizable para corregir el resultado en el
                         * caso que estuvieran mal calculados los metros cuadrados.
                         * 
                         * ***********************************************************************/

                        /**********************************************************************
                         * no nos interesa el calculo de metros cuadrados si la ceramica esta
                         * fuera de la habitación.
                         * 
                         * **********************************************************************/ 
                        int recorteLateral = 0;
                        int recorteSuperior = 0;
                        // Pieces outside the wall span count nothing; otherwise at most one side
                        // cut is taken, right before left.
                        if ( CeramicaFueraHabitacion () )
                            mcuads = 0;
                        /**********************************************************************
                         * calculamos el recorte de la ceramica en el caso que este recortada
                         * por la derecha o por la izquierda.
                         * 
                         * NOTA: supongo que ningún azulejo sera mayor de la altura del muro
                         * pues no se permite que supere el techo.
                         **********************************************************************/
                        else if ( CeramicaRecortadaMuroPorDerecha () )
                            mcuads -= CalculaRecorteMuros ( M_RECORTE_DERECHO, ref recorteLateral, ref recorteSuperior );
                        else if ( CeramicaRecortadaMuroPorIzquierda () )
                            mcuads -= CalculaRecorteMuros ( M_RECORTE_IZQUIERDO, ref recorteLateral, ref recorteSuperior );
                            
                        /**********************************************************************/
                        if ( mcuads > 0 )
                        {
                            if ( CeramicaRecortadaTecho () )
                                mcuads -= CalculaRecorteMuros ( M_RECORTE_ATECHO, ref recorteLateral, ref recorteSuperior );
                        }
                        /**********************************************************************/
                    }
                        
					// aplicando cálculo de mcuad para las cerámicas especiales (refer + "_SD")
					// las cuales no cobran por mcuad.
					else if (Facturacion == TIPO_FACTURACION_PORUNIDAD && CalculosCeramicaEspecial.RealizarCorrecciones )
					{
						if ( CalculosCeramicaEspecial.EsCeramicaACorregirRecortes ( Referencia ) )
						{
							// A special piece under billing type 0 counts a quarter of its area,
							// and piece "4" counts 0.
							mcuads *= CalculosCeramicaEspecial.FACTOR_CORRECCION_1_4;
							if ( CalculosCeramicaEspecial.PiezaIgnorarM2 ( Referencia ) )
								mcuads = 0;
						}
					}
					else if (_ListaCeramica.ASuelo ) {
						// On a floor, positions are measured from the first tile; pieces outside
						// the room, ignored pieces, or special pieces other than "4" count 0.
						mcuads = DimX * DimY;
						// si la cerámica está fuera de la habitación el mcuad será 0
						// o bien si la cerámica a calcular es siempre SD
						if ( CeramicaSueloFueraHabitacion ( Suelo ) || _IgnorarCeramica
							|| (CalculosCeramicaEspecial.EsCeramicaACorregirRecortes(Referencia)
							&& !CalculosCeramicaEspecial.PiezaIgnorarM2(Referencia)) )
						{
							mcuads = 0;
						}
						else if ( CeramicaSueloRecortadaSuperior ( Suelo ) )
						{
							// At most one floor edge cut is subtracted, the far Y edge before the
							// far X edge.
							mcuads -= CalculaRecorteSuelo ( Suelo, Suelo.TIPO_RECORTE_SUPERIOR );
						}
						else if ( CeramicaSueloRecortadaDerecha ( Suelo ) )
						{
							mcuads -= CalculaRecorteSuelo ( Suelo, Suelo.TIPO_RECORTE_DERECHA );
						}
					}
                    
                    _Mcuads = mcuads;
                }
                return _Mcuads;
            }
        }


        // -------------------------------------------------
        // PROPIEDADES QUE RETORNARAN EL PUNTO DE LAS
        // COORDENADAS X (PosX0) E Y (PosZ0) CORRECTO
        // -------------------------------------------------
        public new int PosX0
        {
            get
            {
                int pX0 = 0;
                if ( AMuro )
                    pX0 = Muro.GiroCoordX ( PosX + Muro.Vx0, PosY + Muro.Vy0, -Muro.OXY );
                // On a floor, X is the stored position minus the width plus the floor's Vx0
                // offset.
                int correccion = ASuelo ? PosX - DimX + Suelo.Vx0: 0;
                // On a wall, the point is rotated into wall coordinates using -OXY and then
                // shifted by the special-piece correction.
                _PosX0 = AMuro ? pX0 + CalculosCeramicaEspecial.CorregirX ( Referencia, DimX ) : correccion;
                /***********************************************************************
                 * CASO ESPECIAL !!! , (algunas por defecto vienen al revés)
                 * 
                 * CUALIDADES :
                 * - OXY = 90º
                 * - Ceramica de referencia de operario.
                 * - Las coordenadas del eje Y son igual a las del eje Z del objeto Ceramica.
                 * 
                 * **********************************************************************/
                if ( this.OXY == 90 && AMuro )
                {
                    // At OXY 90 the point is rotated again about the uncorrected origin, and the
                    // width is then subtracted.
                    _PosX0 = Muro.GiroCoordXConCentroAB ( _PosX0, PosZ + CalculosCeramicaEspecial.CorregirZ ( Referencia, DimY ),
                        pX0, PosZ, 90 );
                    _PosX0 -= DimX0;
                }
                _Posicion.X = _PosX0;
                if ( ASuelo )
                    _Posicion.X = _PosX0;
                return _PosX0;
            }
        }


        public new int PosY0
        {
            get
            {
                int correccion = ASuelo ? this.PosY - DimY + Suelo.Vy0: 0;
                _PosY0 = AMuro ? Muro.GiroCoordY ( PosX + Muro.Vx0, PosY + Muro.Vy0, -Muro.OXY ) : correccion;
                if ( ASuelo )
                    _Posicion.Y = _PosY0;
                return _PosY0;
            }
        }


        public new int PosZ0
        {
            get
            {
                // Reads Muro without a null check, so this throws for floor pieces.
                int pX0 = Muro.GiroCoordX ( PosX + Muro.Vx0, PosY + Muro.Vy0, Muro.OXY );
                _PosZ0 = PosZ + CalculosCeramicaEspecial.CorregirZ ( Referencia, DimY );
                /**********************************************************************
                 * CASO ESPECIAL !!! , (algunas por defecto vienen al revés)
                 * 
                 * CUALIDADES :
                 * - OXY = 90º
                 * - Ceramica de referencia de operario.
                 * - Las coordenadas del eje Y son igual a las del eje Z del objeto Ceramica.
                 * 
                 *************************************************************************/
                if ( this.OXY == 90 && AMuro )
                    _PosZ0 = Muro.GiroCoordYConCentroAB ( pX0 + CalculosCeramicaEspecial.CorregirX ( Referencia, DimX ),
                        _PosZ0, pX0, PosZ, 90 );

                if ( AMuro )
                    _Posicion.Y = _PosZ0;
                return _PosZ0;
            }
        }


        public new int DimX0
        {
            get
            {
                _DimX0 = CalculosCeramicaEspecial.CorregirDimX ( Referencia, DimX );
                _DimY0 = CalculosCeramicaEspecial.CorregirDimY ( Referencia, DimY );

                // At OXY 90 width and height are swapped; both getters compute both values for
                // this reason.
                if ( OXY == 90 )
                    _DimX0 = _DimY0;
                return _DimX0;
            }
        }


        public new int DimY0
        {
            get
            {
                _DimX0 = CalculosCeramicaEspecial.CorregirDimX ( Referencia, DimX );
                _DimY0 = CalculosCeramicaEspecial.CorregirDimY ( Referencia, DimY );

                if ( OXY == 90 )
                    _DimY0 = _DimX0;
                return _DimY0;
            }
        }


        /// <summary>
        /// Obtiene el objeto Muro
        /// </summary>
        public Muro Muro
        {
            get
            {
                return _ListaCeramica != null ? _ListaCeramica.Muro : _Muro;
            }
            set { _Muro = value; }
        }

        /// <summary>
        /// Obtiene el objeto Suelo
        /// </summary>
        public Suelo Suelo
        {
            get
            {
                return _ListaCeramica != null ? _ListaCeramica.Suelo : null;
            }
        }


        /// <summary>
        /// Devuelve si la ceramica esta en la lista de ignorar ceramica.
        /// </summary>
        public bool IgnorarCeramica
        {
            get { return _IgnorarCeramica; }
        }


        /// <summary>
        /// Indica si el objeto posee un valor junta
        /// </summary>
        public bool TieneValorJunta
        {
            // The comparison ignores case; the script must contain "junta"= for ValorJunta to read
            // anything.
            get { return Script.ToLower ().Contains ( "\"junta\"=" ); }
        }


        /// <summary>
        /// Mira en el script de la ceramica si esta tiene algun valor definido
        /// de junta.
        /// </summary>
        public int ValorJunta
        {
            get
            {
                int valorJ = 0;
                if ( TieneValorJunta )
                {
                    string script = Script;
                    int index = script.ToLower ().IndexOf ( "junta\"=" );
                    // Skips the seven characters of junta"= and parses up to the next ")"; a
                    // non-numeric value gives 0.
                    index += 7;
                    int end = script.IndexOf ( ")", index );
                    int.TryParse ( script.Substring ( index, end - index ), out valorJ );
                }
                return valorJ;
            }
        }
        
        public string FamilyCode
        {
            get
            {
                return _FamilyCode;
            }
            set
            {
                _FamilyCode = value;
            }
        }

        public string FinishCode
        {
            get { return _FinishCode; }
            set { _FinishCode = value; }
        }

        public string FamilyName
        {
            get { return _FamilyName; }
            set { _FamilyName = value; }
        }

        public new int CatalogoDimX
        {
            get
            {
                // Special pieces report half the catalogue size.
                return CalculosCeramicaEspecial.EsCeramicaACorregirRecortes ( Referencia ) ?
                    ( int ) ( base.CatalogoDimX * 0.5 ) : base.CatalogoDimX;
            }
            set { base.CatalogoDimX = value; }
        }

        public new int CatalogoDimY
        {
            get
            {
                return CalculosCeramicaEspecial.EsCeramicaACorregirRecortes ( Referencia ) ?
                    ( int ) ( base.CatalogoDimY * 0.5 ) : base.CatalogoDimY;
            }
            set { base.CatalogoDimY = value; }
        }

        public Proveedor Prov
        {
            get
            {
                if ( _Prov == null && _Appli != null )
                    _Prov = new Proveedor ( _Appli, Catalogo );
                return _Prov;
            }
            set { _Prov = value; }
        }

        public int Piezas { get; set; }
        


        public double CalcularPrecioCosto ( double iva )
        {
            // Price type 0 is cost and 1 is sale price; both go through the supplier's catalogue
            // coefficients.
            return CalcularPrecio ( iva, Constantes.TIPO_PRECIO_COSTO );
        }

        public double CalcularPrecioPVP ( double iva )
        {
            return CalcularPrecio ( iva, Constantes.TIPO_PRECIO_PVP );
        }

        private double CalcularPrecio ( double iva, int tipoPrecio )
        {
            double precioBase = Price;
            return Prov.PrecioSegunCatalogo ( precioBase, iva, Catalogo, FamilyCode, tipoPrecio );
        }

        public void RowPrecio ( DataTable dt )
        {
            ProveedorCatalogoCoefInfo info = Prov.InfoPrecioFamilia ( Catalogo, FamilyCode );
            
            DataRow row = dt.NewRow ();
            row["Catalogo"] = Catalogo;
            row["FamilyName"] = String.IsNullOrEmpty ( Descripcion ) ? Nombre : Descripcion;
            row["CoefVenta"] = info != null ? info.CoefVenta.ToString () : string.Empty;
            row["ValorPunto"] = info != null ? info.ValorPunto.ToString () : string.Empty;
            dt.Rows.Add ( row );
        }

        /// <summary>
        /// retorna true si la ceramica esta fuera de la habitacion
        /// </summary>
        private bool CeramicaFueraHabitacion ()
        {
            // A piece is outside the room when it starts past the wall's end, or when it starts
            // left of 0 and does not reach past it.
            return PosX0 > Muro.DimX || ( PosX0 < 0 && !( DimX0 + PosX0 > 0 ) );
        }

        /// <summary>
        /// Retorna true si la ceramica esta recortada por encima otro objeto.
        /// </summary>
        /// <param name="obj">Objeto a analizar la colision.</param>
        private bool CeramicaRecortadaPorEncima ( ObjetoPared obj )
        {
            return ( PosZ0 < obj.PosZ && obj.PosZ < PosZ0 + DimY0 && PosX0 + DimX0 <= obj.PosX0 + obj.DimX && PosX0 >= obj.PosX0 );
        }

        /// <summary>
        /// Retorna true si la ceramica esta recortada por derecha otro objeto.
        /// </summary>
        /// <param name="obj">Objeto a analizar la colision.</param>
        private bool CeramicaRecortadaPorDerecha ( ObjetoPared obj )
        {
            return ( PosZ0 >= obj.PosZ && PosZ0 + DimY0 <= obj.PosZ + obj.DimZ && ( PosX0 + DimX0 > obj.PosX0 && PosX0 < obj.PosX0 ) );
        }

        /// <summary>
        /// Retorna true si la ceramica esta recortada por izquierda otro objeto.
        /// </summary>
        /// <param name="obj">Objeto a analizar la colision.</param>
        private bool CeramicaRecortadaPorIzquierda ( ObjetoPared obj )
        {
            return ( PosZ0 >= obj.PosZ && PosZ0 + DimY0 <= obj.PosZ + obj.DimZ && ( PosX0 <= obj.PosX0 + obj.DimX && PosX0 + DimX0 >= obj.PosX0 + obj.DimX ) );
        }

        /// <summary>
        /// Retorna true si la ceramica esta recortada por debajo otro objeto.
        /// </summary>
        /// <param name="obj">Objeto a analizar la colision.</param>
        private bool CeramicaRecortadaPorDebajo ( ObjetoPared obj )
        {
            return ( PosZ0 <= obj.PosZ + obj.DimZ && PosZ0 + DimY0 >= obj.PosZ + obj.DimZ && ( PosX0 >= obj.PosX0 && PosX0 + DimX0 <= obj.PosX0 + obj.DimX ));
        }

        /// <summary>
        /// Retorna true si la ceramica esta recortada por derecha del muro
        /// </summary>
        private bool CeramicaRecortadaMuroPorDerecha ()
        {
            return PosX0 + DimX0 > Muro.DimX;
        }

        /// <summary>
        /// Retorna true si la ceramica esta recortada por izuqierda del muro
        /// </summary>
        private bool CeramicaRecortadaMuroPorIzquierda ()
        {
            return PosX0 < 0;
        }

        /// <summary>
        /// Retorna true si la ceramica esta recortada por el techo
        /// </summary>
        private bool CeramicaRecortadaTecho ()
        {
            return PosZ0 + DimY0 > Muro.DimZ;
        }

        /// <summary>
        /// Calcula el recorte de la ceramica respecto a la puerta o ventana y la devuelve.
        /// </summary>
        /// <param name="obj">Objeto a analizar la colision.</param>
        /// <param name="tipoRecorte">Tipo de recorte que puede calcualr 
        /// PV_RECORTE_ALTO; ...MEDIO_IZQDO; ...MEDIO_DCHO; PV_RECORTE_BAJO</param>
        /// <returns></returns>
        private double CalculaRecorteVentanasPuertas ( ObjetoPared obj, int tipoRecorte )
        {
            double recorte = 0;
            switch ( tipoRecorte )
            {
                case PV_RECORTE_ALTO: recorte = ( PosZ0 + DimY0 - obj.PosZ ) * DimX0;
                    break;
                case PV_RECORTE_MEDIO_IZQDO: recorte = ( ( obj.PosX0 + obj.DimX ) - PosX0 ) * DimY0;
                    break;
                case PV_RECORTE_MEDIO_DCHO: recorte = ( PosX0 + DimX0 - obj.PosX0 ) * DimY0;
                    break;
                // Bottom cut is the part of the piece below the top of the object. Example: piece
                // Z 1000, height 300, object top 1200 gives (300 - 100) * width = 200 * width.
                case PV_RECORTE_BAJO: recorte = ( DimY0 - ( ( PosZ0 + DimY0 ) - ( obj.PosZ + obj.DimZ ) ) ) * DimX0;
                    break;
            }
            // For a special piece lying inside the object, DimX0 is taken off the cut.
            return recorte - CalculosCeramicaEspecial.CorregirRecorte ( Referencia, this, obj, DimX0 );
        }

        /// <summary>
        /// Calcula el ocultamiento de la ceramica fuera del muro.
        /// </summary>
        /// <param name="tipoRecorte">M_RECORTE_DERECHO, M_RECORTE_IZQUIERDO, ...</param>
        /// <returns></returns>
        private double CalculaRecorteMuros( int tipoRecorte, ref int recorteLateral, ref int recorteSuperior )
        {
            double recorte = 0;
            switch ( tipoRecorte )
            {
                case M_RECORTE_DERECHO: recorteLateral = PosX0 + DimX0 - Muro.DimX;
                    recorte = recorteLateral * DimY0;
                    break;
                // The left cut is capped at the full width.
                case M_RECORTE_IZQUIERDO: recorteLateral = -PosX0 > DimX0 ? DimX0 : -PosX0;
                    recorte = recorteLateral * DimY0;
                    break;
                case M_RECORTE_ATECHO: int dimXRestante = DimX0;
					if ( recorteLateral > 0 ) dimXRestante -= recorteLateral;
                    // The width used is what remains after any side cut. Example: width 300, side
                    // cut 100, 50 above the ceiling gives 200 * 50.
                    recorteSuperior = PosZ0 + DimY0 - Muro.DimZ;
                    recorte = recorteSuperior * dimXRestante;
                    break;
            }
            return recorte;
        }


        private bool CeramicaSueloFueraHabitacion ( Suelo suelo )
        {
            // Floor X is compared with the floor's DimY and Y with its DimX; the axes are swapped
            // here and in the cut tests below.
            return PosX0 + -suelo.PrimerAzulejo.PosX0 >= suelo.DimY || !( PosY0 + -suelo.PrimerAzulejo.PosY0 < suelo.DimX );
        }


        private bool CeramicaSueloRecortadaSuperior ( Suelo suelo )
        {
            return PosY0 + -suelo.PrimerAzulejo.PosY0 < suelo.DimX
                && PosY0 + -suelo.PrimerAzulejo.PosY0 + DimY > suelo.DimX;
        }


        private bool CeramicaSueloRecortadaDerecha ( Suelo suelo )
        {
            return PosX0 + -suelo.PrimerAzulejo.PosX0 < suelo.DimY
                && PosX0 + -suelo.PrimerAzulejo.PosX0 + DimX > suelo.DimY;
        }


        private double CalculaRecorteSuelo ( Suelo suelo, int tipoRecorte )
        {
            double recorte = 0;
            switch ( tipoRecorte )
            {
                case Suelo.TIPO_RECORTE_DERECHA: recorte = ( PosX0 + -suelo.PrimerAzulejo.PosX0 + DimX - suelo.DimY ) * DimY;
                    break;
                case Suelo.TIPO_RECORTE_SUPERIOR: recorte = ( PosY0 + -suelo.PrimerAzulejo.PosY0 + DimY - suelo.DimX ) * DimX;
                    break;
            }
            return recorte;
        }


        /// <summary>
        /// Metodo para cambiar la junta de la ceramica.
        /// </summary>
        /// <param name="valorJunta"></param>
        /// <returns></returns>
        public bool CambiarJunta ( int valorJunta )
        {
            bool juntaCambiada = false;
            string valorJuntaTexto = valorJunta.ToString ();
            if ( CalculosCeramicaEspecial.EsCeramicaEspecial ( Referencia ) )
            {
                string script = Script;
                // Replaces the text between the first "= and the next ")" with the new value, so
                // the joint must be the first quoted assignment in the script.
                int pI = script.IndexOf ( "\"=" );
                int end = script.IndexOf ( ")", pI );
                script = script.Remove ( pI + 2, end - ( pI + 2 ) ).Insert ( pI + 2, valorJuntaTexto );
                juntaCambiada = Scene.ObjectSetScript ( Id, script );
                // ValorJunta reads the cached script, so it takes the new one.
                if ( juntaCambiada )
                    _Script = script;
                //guardamos la info para que se realize el cambio, sino se cambia.
                Scene.ObjectSetInfo ( Id, Referencia, SceneEnum.ObjectInfo.INFO_SPCA_REF_DB_2D );
            }
            return juntaCambiada;
        }

        /// <summary>
        /// Cambia el color de la junta mediante las piezas de los azulejos.
        /// </summary>
        /// <param name="colorJunta"></param>
        /// <returns></returns>
        public bool CambiarColorJunta ( Color colorJunta )
        {
            byte R = colorJunta.R;
            byte G = colorJunta.G;
            byte B = colorJunta.B;
            // Each channel is padded to three digits and the group is written twice. Example:
            // colour 5,10,200 gives "005010200,@1;005010200,@1".
            string color = string.Concat ( R.ToString ().PadLeft ( 3, '0' ),
                G.ToString ().PadLeft ( 3, '0' ), B.ToString ().PadLeft ( 3, '0' ), ",@1;", R.ToString ().PadLeft ( 3, '0' ),
                G.ToString ().PadLeft ( 3, '0' ), B.ToString ().PadLeft ( 3, '0' ), ",@1" );
            Scene.ObjectGetInfo ( Id, SceneEnum.ObjectInfo.INFO_SPCA_JOINT_COL );
            return Scene.ObjectSetInfo ( Id, color, SceneEnum.ObjectInfo.INFO_SPCA_JOINT_COL );
        }
        
        public void RefrescarVista ()
        {
            Scene.ViewRefresh ();
        }
    }
}
