using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using KD.SDK;
using AsistCeramica.Forms;
using KD.SDK.SceneEnum;
using System.Linq;
namespace AsistCeramica.Classes.RandomCeramics
{
    /// <summary>
    /// Clase encargada de la gestion de la logica de generacion de ceramica aleatoria
    /// </summary>
    public class GeneradorAleatorio
    {
        #region Const

        public const int ALEATORIO_PAREDES = 1;
        public const int ALEATORIO_SUELO = 2;
        public const int ALEATORIO_TODO = 3;

        KD.SDK.Appli _appli;
        int _CallParamsBlock;

        //===================================================================================================================
        // CONSTANTES
        //===================================================================================================================

        /// <summary>
        /// Código de la categoría de las referencias de este plugin
        /// </summary>
        public const string CAT_CODE = "ZAUS";

        public const char OBJECT_KEYREF_SEPARATOR = '_';
        public const string OBJECT_KEYREF_KEY = "RC";
        public const string OBJECT_KEYREF_MEDIACERAMICA = "ME";

        //Tipos de objetos de escena
        public const long OBJTYPE_WALL = 7;
        public const long OBJTYPE_TILE = 24;

        public const long OBJINFO_DIMX = 12;
        public const long OBJINFO_DIMY = 13;
        public const long OBJINFO_DIMZ = 14;


        public const int DIFFERENCE_BETWEEN_RANGE = 10;

        #endregion

        #region Propertys

        public AzulejosEnEscena listaAzulejos;
        public List<int> listaIDsMuros = new List<int>();
        public List<Azulejo> MediosAzulejosEnMuroMismaXoY;
        public List<Azulejo> MediosAzulejosEnMuroMismaZ;

        public List<Azulejo> MediosAzulejosPos4;
        public List<Azulejo> MediosAzulejosPos5;
        public double randomNum;
        public double lastRandom;

        public string sOk;

        public Random rnd = new Random();
        #endregion

        #region Constructor y destructor
        public GeneradorAleatorio(KD.SDK.Appli appli, int iCallParamsBlock)
        {
            this._appli = appli;
            this._CallParamsBlock = iCallParamsBlock;
        }

        #endregion

        #region Propiedades

        public KD.SDK.Appli CurrentAppli
        {
            get { return this._appli; }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Generacion aleatoria de ceramica de todas las paredes de la escena
        /// </summary>
        /// <returns></returns>
        public bool GenerarAleatorioCeramica()
        {
           return MainProcess2(this._CallParamsBlock, ALEATORIO_PAREDES);
        }

        /// <summary>
        /// Generacion aleatoria de ceramica de todas los paramentos del suelo de la escena
        /// </summary>
        /// <returns></returns>
        public bool GenerarAleatorioCeramicaSuelo()
        {
            return MainProcess2(this._CallParamsBlock, ALEATORIO_SUELO);
        }

        /// <summary>
        /// Proceso principal de generación de cerámica aleatoria.
        /// </summary>
        /// <param name="iCallParamsBlock">Parámetros de la llamada.</param>
        /// <returns></returns>
        public bool MainProcess2(int iCallParamsBlock, int sueloParedesTodo = ALEATORIO_TODO)
        {
            frmWait ventanaEspera = null;
            bool result = false;

            try
            {
                int idObjeto = 0;
                //Obtenemos el número de objetos en escena.
                long iObjectsNb = CurrentAppli.Scene.SceneGetObjectsNb();
                //Ajustamos el proceso según las variables.
                int diferencia = 11;

                //Creamos una ventanita de espera.
                ventanaEspera = new frmWait();
                // DoEvents lets the window paint before the long scan blocks the UI thread.
                ventanaEspera.Show();
                Application.DoEvents();

                //Comenzamos el proceso.
                while (diferencia >= DIFFERENCE_BETWEEN_RANGE)
                {
                    long objectTotalCeramics = 0;

                    listaAzulejos = new AzulejosEnEscena();
                    //Iniciamos el proceso del objeto en referencia a la escena.
                    for (int i = 0; i < iObjectsNb; i++)
                    {
                        //Obtenemos la referencia del objeto de escena.
                        idObjeto = CurrentAppli.Scene.SceneGetObjectId(i);

                        //Obtenemos su referencia
                        string sObjKeyref = CurrentAppli.Scene.ObjectGetInfo(idObjeto, ObjectInfo.OBJECT_KEYREF);
                        //Obtenemos nombre
                        CurrentAppli.Scene.ObjectGetInfo(idObjeto, ObjectInfo.OBJECT_NAME);
                        //Obtenemos el tipo de objeto.
                        long iType = Convert.ToInt32(CurrentAppli.Scene.ObjectGetInfo(idObjeto, ObjectInfo.OBJECT_TYPE));
                        // Splitting the key reference on '_' must yield at least three parts,
                        // because part [2] is read below as the number of variants in the series;
                        // a shorter key throws an index exception that escapes the whole run.
                        var partesReferencia = sObjKeyref.Split(OBJECT_KEYREF_SEPARATOR);

                        if (iType.Equals(OBJTYPE_TILE))
                        {
                            int idMuro = CurrentAppli.Scene.ObjectGetWallId(idObjeto, 0);

                            // Tiles are filtered by the wall they sit on.
                            // ProcesarSegunTipoDeAleatorio decides by the sign of idMuro whether
                            // this tile belongs to the chosen mode.
                            var procesar = ProcesarSegunTipoDeAleatorio(sueloParedesTodo, idMuro);

                            if (procesar)
                            {
                                double dimXAzulejo = Convert.ToDouble(CurrentAppli.Scene.ObjectGetInfo(idObjeto, ObjectInfo.OBJECT_DIMX));
                                double dimYAzulejo = Convert.ToDouble(CurrentAppli.Scene.ObjectGetInfo(idObjeto, ObjectInfo.OBJECT_DIMY));
                                double dimZAzulejo = Convert.ToDouble(CurrentAppli.Scene.ObjectGetInfo(idObjeto, ObjectInfo.OBJECT_DIMZ));
                                double posXAzulejo = Convert.ToDouble(CurrentAppli.Scene.ObjectGetInfo(idObjeto, ObjectInfo.OBJECT_POSX));
                                double posYAzulejo = Convert.ToDouble(CurrentAppli.Scene.ObjectGetInfo(idObjeto, ObjectInfo.OBJECT_POSY));
                                double posZAzulejo = Convert.ToDouble(CurrentAppli.Scene.ObjectGetInfo(idObjeto, ObjectInfo.OBJECT_POSZ));
                                // The angle is read with a dot as decimal separator in any culture, a comma being
                                // changed to a dot, as for the walls and the floor.
                                double anguloXYAzulejo = Convert.ToDouble(CurrentAppli.Scene.ObjectGetInfo(idObjeto, ObjectInfo.OBJECT_ANGLE_XY).Replace(",", "."), CultureInfo.InvariantCulture);

                                var azulejo = new Azulejo();

                                azulejo.Id = idObjeto;
                                azulejo.Referencia = sObjKeyref;
                                azulejo.DimX = dimXAzulejo;
                                azulejo.DimY = dimYAzulejo;
                                azulejo.DimZ = dimZAzulejo;
                                azulejo.PosX = posXAzulejo;
                                azulejo.PosY = posYAzulejo;
                                azulejo.PosZ = posZAzulejo;
                                azulejo.AngleXY = anguloXYAzulejo;
                                azulejo.WallId = idMuro;

                                var isHalfCeramic = false;
                                // The finishes config is split on ";;", dropping empty entries. A
                                // tile with no finishes gives an empty array and is left out of
                                // the list entirely.
                                var values = CurrentAppli.Scene.ObjectGetFinishesConfig(idObjeto).Split(new string[] { ";;" }, StringSplitOptions.RemoveEmptyEntries);

                                if (values.Count() > 0)
                                {
                                    CurrentAppli.Scene.ObjectGetFinishCodeAndName(idObjeto, Convert.ToInt32(values[0]), 0).Split(new string[] { ";;" }, StringSplitOptions.RemoveEmptyEntries)[0].Split(OBJECT_KEYREF_SEPARATOR);

                                    var tamañoDelArray = partesReferencia.Count();
                                    //Si tenemos solo las 5 posiciones

                                    if (tamañoDelArray.Equals(5))
                                    {
                                        //Seleccionamos el tercer data en el array que corresponde al total de la referencia
                                        objectTotalCeramics = Convert.ToInt64(partesReferencia[2]);

                                        //Asignamos e valor correspondiente a la familia del azulejo
                                        azulejo.Familia = values[0];

                                        // Tiles flagged Tipo4 or Tipo5 are half tiles. They get no
                                        // variant here and are only marked, so that the half-tile
                                        // pass further down gives each pair the same variant.
                                        if (azulejo.Tipo4 || azulejo.Tipo5)
                                        {
                                            isHalfCeramic = true;
                                        }
                                        else
                                        {
                                            //Generamos nuevo numero aleatorio
                                            randomNum = rnd.Next(0, Convert.ToInt16(objectTotalCeramics));

                                            //Preguntamos unicamente para cuando tengamos mas de 1 ceramica en serie
                                            if (objectTotalCeramics > 1)
                                            {
                                                //Pregunto si el ultimo random es igual al random actual
                                                while (lastRandom.Equals(randomNum))
                                                {
                                                    //Si es igual genero uno nuevo
                                                    randomNum = rnd.Next(0, Convert.ToInt16(objectTotalCeramics));
                                                }
                                            }

                                            // lastRandom carries over from one tile to the next,
                                            // so consecutive tiles in scan order never share a
                                            // variant when the series has more than one.
                                            lastRandom = randomNum; //Asigno ultimo random

                                            //Modifico el objeto de escena
                                            sOk = CurrentAppli.Scene.ObjectModifyFinishesConfig(idObjeto, 0, Convert.ToInt16(lastRandom), true);

                                            azulejo.Randomizado = true;
                                        }
                                    }
                                    else //Tenemos otro numero de posiciones
                                    {
                                        //Seleccionamos el tercer data en el array que corresponde al total de la referencia
                                        objectTotalCeramics = Convert.ToInt64(partesReferencia[2]);

                                        //Asignamos e valor correspondiente a la familia del azulejo
                                        azulejo.Familia = values[0];

                                        //Generamos nuevo numero aleatorio
                                        randomNum = rnd.Next(0, Convert.ToInt16(objectTotalCeramics));

                                        //Preguntamos unicamente para cuando tengamos mas de 1 ceramica en serie
                                        if (objectTotalCeramics > 1)
                                        {
                                            //Pregunto si el ultimo random es igual al random actual
                                            while (lastRandom.Equals(randomNum))
                                            {
                                                //Si es igual genero uno nuevo
                                                randomNum = rnd.Next(0, Convert.ToInt16(objectTotalCeramics));
                                            }
                                        }

                                        lastRandom = randomNum; //Asigno ultimo random

                                        //Modifico el objeto de escena
                                        sOk = CurrentAppli.Scene.ObjectModifyFinishesConfig(idObjeto, 0, Convert.ToInt16(lastRandom), true);

                                        azulejo.Randomizado = true;
                                    }


                                    // Half tiles reach this line without a new draw, so their Tipo
                                    // holds the variant of the last full tile processed and not a
                                    // value of their own.
                                    azulejo.Tipo = Convert.ToInt16(lastRandom);
                                    azulejo.EsMediaCeramica = isHalfCeramic;




                                    // Series size is stored per tile from the same part [2] that
                                    // was used for the draw above.
                                    azulejo.TotalCeramicaSerie = Convert.ToInt32(partesReferencia[2]);

                                    listaAzulejos.Add(azulejo);
                                }
                            }
                        }
                    }

                    // Sin cerámica del tipo elegido no hay nada que repartir.
                    if (listaAzulejos.Count == 0)
                        break;

                    //Cargamos los muros ids unicos.
                    listaIDsMuros = listaAzulejos.ObtenerWallsIds();
                    var sizeAzulejoX = listaAzulejos[0].DimX;
                    double posWallX = listaAzulejos[0].PosX;
                    double sizeAzulejoY = listaAzulejos[0].DimY;
                    double posInicialY = listaAzulejos[0].PosZ;
                    double incrementPositionY = 0;
                    double posWallY = posInicialY;

                    //Comenzaremos con el recorrido para centrar la ceramica de los bordes de cada muro.
                    for (int indiceMuro = 0; indiceMuro < listaIDsMuros.Count(); indiceMuro++)
                    {

                        var procesar = ProcesarSegunTipoDeAleatorio(sueloParedesTodo, listaIDsMuros[indiceMuro]);


                        if (procesar)
                        {
                            double dimXWall = 0;
                            double dimZWall = 0;

                            // The wall dimensions drive how far the half-tile passes run. When the
                            // height does not parse, the wall is skipped completely.
                            var dimZLeida = double.TryParse(CurrentAppli.Scene.ObjectGetInfo(listaIDsMuros[indiceMuro], ObjectInfo.OBJECT_DIMZ), out dimZWall);

                            if (dimZLeida)
                            {
                                double.TryParse(CurrentAppli.Scene.ObjectGetInfo(listaIDsMuros[indiceMuro], ObjectInfo.OBJECT_DIMX), out dimXWall);
                            }


                            if (dimZLeida)
                            {
                                // The offset type and the 90-degree flag are taken from the first
                                // tile found on this wall, so every tile on the wall is treated as
                                // sharing that layout.
                                posInicialY = listaAzulejos.First(x => x.WallId == listaIDsMuros[indiceMuro]).PosZ;
                                posWallX = listaAzulejos.First(x => x.WallId == listaIDsMuros[indiceMuro]).PosX;
                                int tipoDeDesplazamiento = listaAzulejos.First(x => x.WallId == listaIDsMuros[indiceMuro]).TipoDesplazamiento;
                                posWallY = 0;
                                // Offset type 0 means no half tiles need matching on this wall.
                                // Types 1 and 2 pick one direction, any other value the other, and
                                // a 90-degree tile swaps the two.
                                if (tipoDeDesplazamiento != (int)MovimientosPossibles.Suelo)
                                {
                                    if (listaAzulejos.First(x => x.WallId == listaIDsMuros[indiceMuro]).EsCeramica90Grados == true)
                                    {
                                        if (tipoDeDesplazamiento == (int)MovimientosPossibles.Media_Horizontal || tipoDeDesplazamiento == (int)MovimientosPossibles.Tercio_Horizontal)
                                            this.TratarDesplazamientoVertical(indiceMuro, posWallY, dimXWall, objectTotalCeramics, true);
                                        else
                                            this.TratarDesplazamientoHorizontal(indiceMuro, posInicialY, sizeAzulejoY, dimZWall, objectTotalCeramics, true);
                                    }
                                    else
                                    {
                                        if (tipoDeDesplazamiento == (int)MovimientosPossibles.Media_Horizontal || tipoDeDesplazamiento == (int)MovimientosPossibles.Tercio_Horizontal)
                                            this.TratarDesplazamientoHorizontal(indiceMuro, posInicialY, sizeAzulejoY, dimZWall, objectTotalCeramics, false);
                                        else
                                            this.TratarDesplazamientoVertical(indiceMuro, posWallY, dimXWall, objectTotalCeramics, false);
                                    }
                                }
                            }
                        }
                    }
                    // The loop ends only when the spread falls below 10. Each pass rescans and
                    // rewrites every tile, so the run time grows with the number of passes.
                    diferencia = listaAzulejos.DiferenciaMinMax();
                    if (diferencia >= DIFFERENCE_BETWEEN_RANGE)
                    {
                        listaAzulejos.Clear();
                        // The list is dropped only when another pass will follow. The next pass
                        // rebuilds it from the scene, so no stale tile objects carry over.
                        listaAzulejos = null;
                    }
                }
                result = true;
            }
            finally
            {
                // Closing the wait window in finally keeps it from staying on screen when the scan
                // throws; it is null if the exception came before it was created.
                if (ventanaEspera != null)
                    ventanaEspera.Close();
            }
            return result;
        }


        public void TratarDesplazamientoHorizontal(int indiceMuro, double alturaZ, double alturaAzulejo, double dimWallZ, long objectTotalCeramics, bool invertida)
        {

            //Mientras exista al menos 1 azulejo que coincida en esta altura y en este muro y que sea media ceramica:
            do
            {
                //Por cada ciclo almacenaremos los azulejos que coincidan en la posicion de altura vertical siento media ceramica.
                MediosAzulejosEnMuroMismaZ = listaAzulejos.Where(x => x.WallId == listaIDsMuros[indiceMuro] && x.PosZ == alturaZ && x.EsMediaCeramica == true).ToList();

                // Resetting lastRandom to 0 per row means the first tile of each row cannot draw
                // variant 0 whenever the series is larger than one.
                randomNum = 0;
                lastRandom = 0;
                MediosAzulejosPos4 = new List<Azulejo>();
                MediosAzulejosPos5 = new List<Azulejo>();

                foreach (var azu in MediosAzulejosEnMuroMismaZ)
                {
                    if (azu.Tipo4)
                    {
                        MediosAzulejosPos4.Add(azu);
                    }
                    else
                    {
                        MediosAzulejosPos5.Add(azu);
                    }
                }

                //Procesaremos primero los azulejos de la mita izquierda.
                foreach (var azulejo4 in MediosAzulejosPos4)
                {

                    //Generamos nuevo numero aleatorio
                    randomNum = rnd.Next(0, Convert.ToInt16(objectTotalCeramics));

                    //Preguntamos unicamente para cuando tengamos mas de 1 ceramica en serie
                    if (objectTotalCeramics > 1)
                    {
                        //Pregunto si el ultimo random es igual al random actual
                        while (lastRandom.Equals(randomNum))
                        {
                            //Si es igual genero uno nuevo
                            randomNum = rnd.Next(0, Convert.ToInt16(objectTotalCeramics));
                        }
                    }

                    lastRandom = randomNum; //Asigno ultimo random

                    //Modifico el objeto de escena
                    sOk = CurrentAppli.Scene.ObjectModifyFinishesConfig(azulejo4.Id, 0, Convert.ToInt16(lastRandom), true);

                    azulejo4.Randomizado = true;

                    foreach (var azulejo5 in MediosAzulejosPos5)
                    {
                        if (invertida)
                        {
                            // A right half (Tipo5) is paired with a left half when their distance
                            // is within 1 unit of the left tile's size, for example DimY 20
                            // accepts 19 to 21. The paired half then receives the same variant.
                            // Which dimension is used depends on whether the layout is rotated.
                            if (listaAzulejos.DistanceBetweenTwoPoint(azulejo4, azulejo5) <= (azulejo4.DimY + 1) && //Verificamos que la ceramica Derecha > Ceramica izquierda
                                listaAzulejos.DistanceBetweenTwoPoint(azulejo4, azulejo5) >= (azulejo4.DimY - 1)) //Verificamos que la ceramica Izquierda < Ceramica Derecha
                            {
                                //Modifico el objeto de escena
                                sOk = CurrentAppli.Scene.ObjectModifyFinishesConfig(azulejo5.Id, 0, Convert.ToInt16(lastRandom), true);

                                azulejo5.Randomizado = true;
                            }
                        }
                        else
                        {
                            if (listaAzulejos.DistanceBetweenTwoPoint(azulejo4, azulejo5) <= (azulejo4.DimX + 1) && //Verificamos que la ceramica Derecha > Ceramica izquierda
                                listaAzulejos.DistanceBetweenTwoPoint(azulejo4, azulejo5) >= (azulejo4.DimX - 1)) //Verificamos que la ceramica Izquierda < Ceramica Derecha
                            {
                                //Modifico el objeto de escena
                                sOk = CurrentAppli.Scene.ObjectModifyFinishesConfig(azulejo5.Id, 0, Convert.ToInt16(lastRandom), true);

                                azulejo5.Randomizado = true;
                            }
                        }
                    }
                }

                // Rows advance by the height of the first tile in the list up to the wall height;
                // a row with no half tiles does not end the wall.
                alturaZ = alturaZ + alturaAzulejo;
            } while (alturaZ <= dimWallZ);
        }

        public void TratarDesplazamientoVertical(int indiceMuro, double posicionEnXoY, double dimWallX, long objectTotalCeramics, bool invertida)
        {
            //Obtenemos el eje en el cual tenemos que analizar los azulejos (x o y), igualamos posicion en X o en Y y capturamos los medios que comparten esa posicion.
            string ejeAPosicionarMedianos = listaAzulejos.EjeATratar(listaIDsMuros[indiceMuro]);
            if (ejeAPosicionarMedianos.Equals("x"))
            {
                // First() throws when the wall has no half tiles, which can happen when the offset
                // type is non-zero but no tile was flagged Tipo4 or Tipo5.
                posicionEnXoY = listaAzulejos.Where(x => x.WallId == listaIDsMuros[indiceMuro] && x.EsMediaCeramica == true).First().PosX;
                MediosAzulejosEnMuroMismaXoY = listaAzulejos.Where(x => x.WallId == listaIDsMuros[indiceMuro] && x.PosX == posicionEnXoY && x.EsMediaCeramica == true).ToList();
            }
            else
            {
                posicionEnXoY = listaAzulejos.Where(x => x.WallId == listaIDsMuros[indiceMuro] && x.EsMediaCeramica == true).First().PosY;
                MediosAzulejosEnMuroMismaXoY = listaAzulejos.Where(x => x.WallId == listaIDsMuros[indiceMuro] && x.PosY == posicionEnXoY && x.EsMediaCeramica == true).ToList();
            }

            //Guardaremos la cantidad de ciclos que debemos hacer siguiendo una progresión aritmética basandonos en las dimensiones de la ceramica y de la pared.
            var ciclosALanzar = (int)(dimWallX / MediosAzulejosEnMuroMismaXoY[0].DimX) + 1; //La suma es debido a que el redondeo hacia abajo de la división peleará con algunos decimales perdidos.


            do
            {

                randomNum = 0;
                lastRandom = 0;
                MediosAzulejosPos4 = new List<Azulejo>();
                MediosAzulejosPos5 = new List<Azulejo>();

                foreach (var azu in MediosAzulejosEnMuroMismaXoY)
                {
                    if (azu.Tipo4)
                    {
                        MediosAzulejosPos4.Add(azu);
                    }
                    else
                    {
                        MediosAzulejosPos5.Add(azu);
                    }
                }

                //Procesaremos primero los azulejos de la mita izquierda.
                foreach (var azulejo4 in MediosAzulejosPos4)
                {

                    //Generamos nuevo numero aleatorio
                    randomNum = rnd.Next(0, Convert.ToInt16(objectTotalCeramics));


                    //Preguntamos unicamente para cuando tengamos mas de 1 ceramica en serie
                    if (objectTotalCeramics > 1)
                    {
                        //Pregunto si el ultimo random es igual al random actual
                        while (lastRandom.Equals(randomNum))
                        {
                            //Si es igual genero uno nuevo
                            randomNum = rnd.Next(0, Convert.ToInt16(objectTotalCeramics));
                        }
                    }

                    lastRandom = randomNum; //Asigno ultimo random

                    //Modifico el objeto de escena
                    sOk = CurrentAppli.Scene.ObjectModifyFinishesConfig(azulejo4.Id, 0, Convert.ToInt16(lastRandom), true);

                    azulejo4.Randomizado = true;

                    foreach (var azulejo5 in MediosAzulejosPos5)
                    {
                        if (invertida == false)
                        {
                            // The distance checks here are swapped compared with the horizontal
                            // pass: the non-inverted case uses DimY and the inverted case uses
                            // DimX.
                            if (listaAzulejos.DistanceBetweenTwoPoint(azulejo4, azulejo5) <= (azulejo4.DimY + 1) && //Verificamos que la ceramica Derecha > Ceramica izquierda
                                listaAzulejos.DistanceBetweenTwoPoint(azulejo4, azulejo5) >= (azulejo4.DimY - 1)) //Verificamos que la ceramica Izquierda < Ceramica Derecha
                            {
                                //Modifico el objeto de escena
                                sOk = CurrentAppli.Scene.ObjectModifyFinishesConfig(azulejo5.Id, 0, Convert.ToInt16(lastRandom), true);

                                azulejo5.Randomizado = true;
                            }
                        }
                        else
                        {

                            if (listaAzulejos.DistanceBetweenTwoPoint(azulejo4, azulejo5) <= (azulejo4.DimX + 1) && //Verificamos que la ceramica Derecha > Ceramica izquierda
                                listaAzulejos.DistanceBetweenTwoPoint(azulejo4, azulejo5) >= (azulejo4.DimX - 1)) //Verificamos que la ceramica Izquierda < Ceramica Derecha
                            {
                                //Modifico el objeto de escena
                                sOk = CurrentAppli.Scene.ObjectModifyFinishesConfig(azulejo5.Id, 0, Convert.ToInt16(lastRandom), true);

                                azulejo5.Randomizado = true;
                            }
                        }
                    }
                }


                //Comenzamos a refrescar nuestra lista de altura de medios azules, debido a que hay posibles cambios a analizar tras nuestro procesamiento en la funcion
                //Atendemos a los de alturas distintas a la variable posicionEnXoY y que no hayan sido modificados aun. Si no hay mas, hemos terminado el proceso.
                var mediosAzulejosPendientes = listaAzulejos.Where(x => x.WallId == listaIDsMuros[indiceMuro] && (ejeAPosicionarMedianos.Equals("x") ? x.PosX : x.PosY) != posicionEnXoY && x.Randomizado == false).ToList();

                if (ejeAPosicionarMedianos.Equals("x"))
                {
                    if (mediosAzulejosPendientes.Count() > 0)
                    {
                        posicionEnXoY = mediosAzulejosPendientes.First().PosX;
                        // The next cycle takes the unrandomised tiles of the wall at the new
                        // position.
                        MediosAzulejosEnMuroMismaXoY = listaAzulejos.Where(x => x.WallId == listaIDsMuros[indiceMuro] && x.PosX == posicionEnXoY && x.Randomizado == false).ToList();
                    }
                }
                else
                {
                    if (mediosAzulejosPendientes.Count() > 0)
                    {
                        posicionEnXoY = mediosAzulejosPendientes.First().PosY;
                        MediosAzulejosEnMuroMismaXoY = listaAzulejos.Where(x => x.WallId == listaIDsMuros[indiceMuro] && x.PosY == posicionEnXoY && x.Randomizado == false).ToList();
                    }
                }


                // The cycle count caps the loop even when unrandomised tiles remain, so the loop
                // always ends.
                ciclosALanzar--;

            } while (ciclosALanzar > 0 && MediosAzulejosEnMuroMismaXoY.Count() != 0);
        }

        private bool ProcesarSegunTipoDeAleatorio(int tipoAleatorio, int idMuro)
        {
            if (idMuro > 0)
            {
                if (tipoAleatorio == ALEATORIO_PAREDES)
                {
                    return true;
                }
                
            }
            else if (idMuro < 0)
            {
                if (tipoAleatorio == ALEATORIO_SUELO)
                {
                    return true;
                }
            }

            return tipoAleatorio == ALEATORIO_TODO;
        }
        #endregion
    }
}
