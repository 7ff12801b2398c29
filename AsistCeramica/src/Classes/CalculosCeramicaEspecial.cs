using System;
using System.Linq;
using AsistCeramica.Classes;

namespace AsistCeramica.Classes
{
    public static class CalculosCeramicaEspecial
    {

        public const int DESPLAZAMIENTO_1_2_H = 1;
        public const int DESPLAZAMIENTO_1_3_H = 2;
        public const int DESPLAZAMIENTO_1_2_V = 3;
        public const int DESPLAZAMIENTO_1_3_V = 4;

        public const string DESPLAZAMIENTO_STR_1_2_H = "MH";
        public const string DESPLAZAMIENTO_STR_1_3_H = "TH";
        public const string DESPLAZAMIENTO_STR_1_2_V = "MV";
        public const string DESPLAZAMIENTO_STR_1_3_V = "TV";

        public const double FACTOR_CORRECCION_1_4 = 0.25;

        static double _FactorCorreccionX;
        static double _FactorCorreccionZ;

        public static bool RealizarCorrecciones;

        static int _TipoDesplazamiento;
        public static int TipoDesplazamiento
        {
            get { return CalculosCeramicaEspecial._TipoDesplazamiento; }
            set { CalculosCeramicaEspecial._TipoDesplazamiento = value; }
        }
        
        public static double FactorCorreccionX
        {
            get { return CalculosCeramicaEspecial._FactorCorreccionX; }
            set { CalculosCeramicaEspecial._FactorCorreccionX = value; }
        }
        
        public static double FactorCorreccionZ
        {
            get { return CalculosCeramicaEspecial._FactorCorreccionZ; }
            set { CalculosCeramicaEspecial._FactorCorreccionZ = value; }
        }


        /// <summary>
        /// Este metodo nos devuelve una correccion en X para la ceramica pasada por parametro
        /// no se corrige en el caso que no sea un desplazamiento.parcial o si la ceramica
        /// es de operario o excepcion ... (true = RealizarCorrecciones)
        /// esto quiere decir que el metodo nos ayudara a conocer el verdadero punto de inicio
        /// </summary>
        /// <param name="refer"></param>
        /// <param name="dimension"></param>
        /// <returns></returns>
        /// 
        public static int CorregirX ( string refer, int dimension )
        {
            // Offset added to the catalogue start point in X. Example for a half horizontal shift
            // with dimension 600 and piece "2": 600 * (1/4) * 2 = 300.
            int correccion = 0;
            int tipoDesp = GetTipoDesplazamiento( refer );
            if ( ProcesarCeramica( refer ) )
            {
                switch ( tipoDesp )
                {
                    case DESPLAZAMIENTO_1_2_H:
                        {
                            // The factor is written to the shared static property; every case sets
                            // the factor it reads before using it.
                            FactorCorreccionX = 4;
                            if ( Es2( refer ) )
                                correccion = ( int ) ( dimension * ( ( 1 / FactorCorreccionX ) * 2) );
                            else if ( Es3 ( refer ) )
                                correccion = ( int ) ( dimension * ( ( 1 / FactorCorreccionX ) * 1 ) );
                            else if ( Es5 ( refer ) )
                                correccion = ( int ) ( dimension * ( ( 1 / FactorCorreccionX ) * 3 ) );
                            break;
                        } 
                    // Third horizontal shift uses sixths, except piece "2", which uses quarters.
                    // Example with dimension 600: piece "3" gives 600 / 6 * 2 = 200, piece "5"
                    // gives 500.
                    case DESPLAZAMIENTO_1_3_H:
                        {
                            FactorCorreccionX = 6;
                            if ( Es2( refer ) )
                            {
                                FactorCorreccionX = 4;
                                correccion = ( int ) ( dimension * ( ( 1 / FactorCorreccionX ) * 2 ) );
                            }
                            else if ( Es3 ( refer ) )
                                correccion = ( int ) ( dimension * ( 1 / FactorCorreccionX ) * 2 );
                            else if ( Es5 ( refer ) )
                                correccion = ( int ) ( dimension * ( 1 / FactorCorreccionX ) * 5 );
                            break;
                        }
                    // Both vertical shifts move pieces "3", "4" and "5" by half the dimension in
                    // X.
                    case DESPLAZAMIENTO_1_2_V:
                    case DESPLAZAMIENTO_1_3_V:
                        {
                            FactorCorreccionX = 4;
                            if ( Es3( refer ) || Es4 ( refer ) || Es5 ( refer ) )
                                correccion = ( int ) ( dimension * ( ( 1 / FactorCorreccionX ) * 2 ) );
                            break;
                        }
                }
            }
			return correccion;
        }


        /// <summary>
        /// Este metodo nos devuelve una correccion en Z para la ceramica pasada por parametro
        /// no se corrige en el caso que no sea un desplazamiento.parcial o si la ceramica
        /// es de operario o excepcion ... (true = RealizarCorrecciones)
        /// esto quiere decir que el metodo nos ayudara a conocer el verdadero punto de inicio
        /// </summary>
        /// <param name="refer"></param>
        /// <param name="dimension"></param>
        /// <returns></returns>
        /// 
        public static int CorregirZ ( string refer, int dimension )
        {
            // Offset added to the start point in Z, computed the same way as in CorregirX but
            // along the other axis.
            int correccion = 0;
            int tipoDesp = GetTipoDesplazamiento( refer );
            if ( ProcesarCeramica( refer ) )
            {
                switch ( tipoDesp )
                {
                    case DESPLAZAMIENTO_1_2_H:
                    case DESPLAZAMIENTO_1_3_H:
                        {
                            // Horizontal shifts take half the dimension, whatever a vertical shift
                            // left in FactorCorreccionZ; the result is truncated to int.
                            FactorCorreccionZ = 0.5;
                            if ( Es1( refer ) || Es2( refer ) )
                                correccion = ( int ) ( dimension * FactorCorreccionZ );
                            break;
                        }

                    case DESPLAZAMIENTO_1_2_V:
                    case DESPLAZAMIENTO_1_3_V:
                        {
                            bool es2 = Es2( refer );
                            bool es3 = Es3( refer );
                            bool es5 = Es5( refer );

                            FactorCorreccionZ = 4;
                            if ( es2 )
                                correccion = ( int ) ( dimension * ( ( 1 / FactorCorreccionZ ) * 2 ) );
                            // Piece "2" keeps its half offset, since only "3" and "5" are
                            // overwritten here. For a third vertical shift with dimension 600,
                            // piece "5" gives 600 / 6 * 5 = 500.
                            if ( tipoDesp == DESPLAZAMIENTO_1_2_V )
                            {
                                if ( es3 )
                                    correccion = ( int ) ( dimension * ( ( 1 / FactorCorreccionZ ) * 1 ) );
                                else if ( es5 )
                                    correccion = ( int ) ( dimension * ( ( 1 / FactorCorreccionZ ) * 3 ) );
                            }
                            else
                            {
                                FactorCorreccionZ = 6;
                                if ( es3 )
                                    correccion = ( int ) ( dimension * ( 1 / FactorCorreccionZ ) * 2 );
                                else if ( es5 )
                                    correccion = ( int ) ( dimension * ( 1 / FactorCorreccionZ ) * 5 );
                            }
                            break;
                        }
                }
            }
			return correccion;
        }


        /// <summary>
        /// Este metodo nos devuelvela la correccion de la dimension X que viene pasada
        /// por parametro.
        /// Si la referencia no es de desplazamiento parcial o operario o excepcion 
        /// retornara la dimension pasada por parametro.(true = RealizarCorrecciones)
        /// </summary>
        /// <param name="refer"></param>
        /// <param name="dimension"></param>
        /// <returns></returns>
        /// 
        public static int CorregirDimX ( string refer, int dimension )
        {
            // An unknown shift type, or a reference that is not processed, returns the dimension
            // unchanged.
            int dimensionCorregida = dimension;
            int tipoDesp = GetTipoDesplazamiento( refer );
            if ( ProcesarCeramica( refer ) )
            {
                switch ( tipoDesp )
                {
                    case DESPLAZAMIENTO_1_2_H:
                        {
                            FactorCorreccionX = 4;
                            // Half horizontal shift: pieces "4" and "5" become one quarter wide
                            // and the rest half wide. Example with 600: 150 or 300.
                            if ( Es4( refer ) || Es5( refer ) )
                                dimensionCorregida = ( int ) ( dimension * ( 1 / FactorCorreccionX ) );
                            else 
                                dimensionCorregida = ( int ) ( dimension * ( 1 / FactorCorreccionX ) * 2 );
                            break;
                        }
                    case DESPLAZAMIENTO_1_3_H:
                        {
                            bool es4 = Es4( refer );
                            bool es5 = Es5( refer );
                            if ( es4 || es5 )
                            {
                                // Third horizontal shift: piece "4" is two sixths wide and piece
                                // "5" one sixth. Example with 600: 200 or 100.
                                FactorCorreccionX = 6;
                                if ( es4 )
                                    dimensionCorregida = ( int ) ( dimension * ( 1 / FactorCorreccionX * 2 ) );
                                else 
                                    dimensionCorregida = ( int ) ( dimension * ( 1 / FactorCorreccionX ) );
                            }
                            else
                            {
                                FactorCorreccionX = 4;
                                dimensionCorregida = ( int ) ( dimension * ( 1 / FactorCorreccionX ) * 2 );
                            }
                            break;
                        }
                    case DESPLAZAMIENTO_1_2_V:
                    case DESPLAZAMIENTO_1_3_V:
                        {
                            if ( ProcesarCeramica( refer ) )
                            {
                                FactorCorreccionX = 4;
                                dimensionCorregida = ( int ) ( dimension * ( 1 / FactorCorreccionX ) * 2 );
                            }
                            break;
                        }
                }
            }
			return dimensionCorregida;
        }


        /// <summary>
        /// De la misma forma que el metodo <see cref="CorregirDimX"/>
        /// este metodo nos devuelve la dimension Y corregida.
        /// </summary>
        /// <param name="refer"></param>
        /// <param name="dimension"></param>
        /// <returns></returns>
        /// 
        public static int CorregirDimY ( string refer, int dimension )
        {
            int dimensionCorregida = dimension;
            int tipoDesp = GetTipoDesplazamiento( refer );
            if ( ProcesarCeramica( refer ) )
            {
                switch ( tipoDesp )
                {
                    case DESPLAZAMIENTO_1_2_H:
                    case DESPLAZAMIENTO_1_3_H:
                        {
                            // Horizontal shifts halve the height, as in CorregirZ.
                            FactorCorreccionZ = 0.5;
                            dimensionCorregida = ( int ) ( dimension * FactorCorreccionZ );
                            break;
                        }
                    case DESPLAZAMIENTO_1_2_V:
                    case DESPLAZAMIENTO_1_3_V:
                        {
                            bool es4 = Es4( refer );
                            bool es5 = Es5( refer );
                            // Vertical shifts: pieces "4" and "5" take a quarter under half shift,
                            // or sixths under third shift (two for "4", one for "5"); all other
                            // pieces take half.
                            if ( es4 || es5 )
                            {
                                FactorCorreccionZ = 4;
                                if ( tipoDesp == DESPLAZAMIENTO_1_2_V )
                                    dimensionCorregida = ( int ) ( dimension * ( 1 / FactorCorreccionZ ) );
                                else
                                {
                                    FactorCorreccionZ = 6;
                                    if ( es4 )
                                        dimensionCorregida = ( int ) ( dimension * ( 1 / FactorCorreccionZ * 2 ) );
                                    else
                                        dimensionCorregida = ( int ) ( dimension * ( 1 / FactorCorreccionZ ) );
                                }
                            }
                            else
                            {
                                FactorCorreccionZ = 4;
                                dimensionCorregida = ( int ) ( dimension * ( 1 / FactorCorreccionZ ) * 2 );   
                            }
                            break;
                        }
                }
            }
			return dimensionCorregida;
        }


        /// <summary>
        /// Corrige el error del recorte de las piezas especiales respecto a las
        /// ventanas y puertas. Siempre y cuando la pieza sea tipo especial y realizarCorrecciones sea true
        /// </summary>
        /// <param name="refer">Referencia de la pieza.</param>
        /// <param name="ceramicaProcesar">Ceramica a procesar.</param>
        /// <param name="ventanaPuerta">Objeto a analizar la colision.</param>
        /// <param name="dimension">Dimension a reajustar.</param>
        /// <returns>Devuelve la correccion de la dimension.</returns>
        /// 
        public static int CorregirRecorte ( string refer, Ceramica ceramicaProcesar, ObjetoPared ventanaPuerta, int dimension )
        {
            int dimensionCorregida = 0;
            // Returns the full dimension only when the piece lies inside the door or window, so
            // that the caller subtracts it from the cut area; otherwise it returns 0.
            if ( ProcesarCeramica( refer ) && ventanaPuerta.ElementoInteriorAObjeto( ceramicaProcesar ) )
                dimensionCorregida = dimension;
            return dimensionCorregida;
        }


        /// <summary>
        /// Si la ceramica esta dentro del la ventana o puerta segun su referencia
        /// </summary>
        /// <param name="refer"></param>
        /// <param name="ceramicaProcesar"></param>
        /// <param name="ventanaPuerta"></param>
        /// <returns></returns>
        /// 
        public static bool CeramicaInteriorVentanaPuerta ( string refer, Ceramica ceramicaProcesar, ObjetoPared ventanaPuerta )
        {
            bool interior = false;
            if ( ProcesarCeramica( refer ) )
                interior = ventanaPuerta.ElementoInteriorAObjeto( ceramicaProcesar );
            return interior;
        }


        /// <summary>
        /// retorna si es necesario corregir la ceramica pasada por parametro
        /// </summary>
        /// <param name="refer">Referencia de la pieza.</param>
        /// <returns></returns>
        /// 
        public static bool ProcesarCeramica ( string refer )
        {
            // Both the global switch and the reference shape must hold; turning
            // RealizarCorrecciones off disables every correction in this class.
            return RealizarCorrecciones && EsCeramicaACorregirRecortes( refer );
        }


        private static bool Es1 ( string refer )
        {
            return EsX( refer, "1" );
        }

        private static bool Es2 ( string refer )
        {
            return EsX( refer, "2" );
        }

        private static bool Es3 ( string refer )
        {
            return EsX( refer, "3" );
        }

        private static bool Es4 ( string refer )
        {
            return EsX( refer, "4" );
        }

        private static bool Es5 ( string refer )
        {
            return EsX( refer, "5" );
        }

        private static bool EsSD ( string refer )
        {
            return EsX( refer, "SD" );
        }


        /// <summary>
        /// Devuelve si la ceramica es de las que necesitan correccion .
        /// Ceramicas de operario o excepcion
        /// </summary>
        /// <param name="refer"></param>
        /// <returns></returns>
        /// 
        public static bool EsCeramicaACorregirRecortes ( string refer )
        {
            // A reference counts only if splitting on "_" gives at least two parts and the second
            // part is one of "1" to "5"; a reference with no "_" returns false here before EsX is
            // reached.
            return refer.Split ( new string[] { "_" }, StringSplitOptions.RemoveEmptyEntries ).Count () > 1 &&
                ( Es1( refer ) || Es2( refer ) || Es3( refer ) || Es4( refer ) || Es5( refer ) );
        }


        /// <summary>
        /// Si la ceramica no cobra m2
        /// </summary>
        /// <param name="refer"></param>
        /// <returns></returns>
        /// 
        public static bool PiezaIgnorarM2 ( string refer )
        {
            return Es4( refer );
        }
        

        /// <summary>
        /// Devuelve si la ceramica es una ceramica especial
        /// </summary>
        /// <param name="refer"></param>
        /// <returns></returns>
        /// 
        public static bool EsCeramicaEspecial ( string refer )
        {
            // Same as EsCeramicaACorregirRecortes but also accepts "SD" as the second part; used
            // to decide whether the joint may be changed.
            return refer.Split ( new string [] { "_" }, StringSplitOptions.RemoveEmptyEntries ).Count () > 1 &&
                ( Es1( refer ) || Es2( refer ) || Es3( refer ) || Es4( refer ) || Es5( refer ) || EsSD( refer ) );
        }


        private static bool EsX ( string refer, string valX )
        {
            // Reads the second "_"-separated part; a reference with fewer than two parts is not
            // of any kind.
            string [] str = refer.Split ( new string [] { "_" }, StringSplitOptions.RemoveEmptyEntries );
            return str.Length > 1 && str[1] == valX;
        }


        private static int GetTipoDesplazamiento ( string refer )
        {
            int tipoDesp = -1;
            string [] str = refer.Split ( new string [] { "_" }, StringSplitOptions.RemoveEmptyEntries );
            // Only a reference with exactly five parts carries a shift code, in the fifth part;
            // any other count, or an unknown code, gives -1 and every switch on it falls through
            // with no correction.
            if ( str.Count () == 5 )
            {
                if ( str[4].Equals ( DESPLAZAMIENTO_STR_1_2_H ) )
                    tipoDesp = DESPLAZAMIENTO_1_2_H;
                else if ( str[4].Equals ( DESPLAZAMIENTO_STR_1_3_H ) )
                    tipoDesp = DESPLAZAMIENTO_1_3_H;
                else if ( str[4].Equals ( DESPLAZAMIENTO_STR_1_2_V ) )
                    tipoDesp = DESPLAZAMIENTO_1_2_V;
                else if ( str[4].Equals ( DESPLAZAMIENTO_STR_1_3_V ) )
                    return DESPLAZAMIENTO_1_3_V;
            }
            return tipoDesp;
        }
    }
}
