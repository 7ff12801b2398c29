/*
 * Reads and writes custom info strings on the KD SDK scene and its objects, and exports a
 * countertop plan, wall elevations and a 3D view as JPEG files. The static _Appli and _Scene
 * fields are set only by the constructor, so an instance must be built before any static method
 * runs, or every scene call throws NullReferenceException. Each export saves scene state (display
 * settings, view mode, selection, object positions, wall finishes), overrides it for the capture,
 * then writes it back. Every captured file then goes through RotateImage, which flattens it onto
 * white, rotates it and saves a "_new" copy; the caller then overwrites the original with the
 * rotated bitmap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using KD.SDK;
using KD.SDK.SceneEnum;

namespace AsistCeramica.Utils
{
    public class PluginUtils
    {
        /// <summary>
        /// Shared by all instances: the most recently constructed PluginUtils decides which scene
        /// every static method uses.
        /// </summary>
        private static KD.SDK.Appli _Appli;
        private static KD.SDK.Scene _Scene;

        /// <summary>
        /// Type codes are compared with the OBJECT_INFO_TYPE string after int.TryParse; these two
        /// count as countertops only when the object's layer string is "5".
        /// </summary>
        private const int OBJECT_TYPE_PLAN = 4;
        private const int OBJECT_TYPE_PLANARTICLE = 5;

        /// <summary>
        /// Cast to ViewMode for ViewSetMode; ExportViewsKD restores the user's mode after the three
        /// captures change it.
        /// </summary>
        private const int VIEW_MODE_TOP = 0;
        private const int VIEW_MODE_VECTREAL = 4; //<- 3D
        private const int VIEW_MODE_VECTELEVATION = 1; //<- Muros

        //SceneInfo
        private const int SCENE_INFO_DRAWING_SURFACE_2D = 0x08;
        private const int SCENE_INFO_DRAWING_OUTLINE_2D = 0x0B;
        private const int SCENE_INFO_MARKING_TYPE = 0x2d;
        private const int SCENE_INFO_DRAWING_OUTLINE_THICKNESS_2D = 0x2a;

        private const int SCENE_INFO_DRAWING_SURFACE_3D = 0x0a;
        private const int SCENE_INFO_DRAWING_OUTLINE_3D = 0x0d;

        // Constantes para desplazar las encimeras, no encimeras y cotas
        private const int MOVIMIENTO_ENCIMERAS = 100000;
        private const int MOVIMIENTO_NO_ENCIMERAS = 200000;
        private const int MOVIMIENTO_COTAS_NO_ENCIMERAS = 300000;

        //== nuevas constantes ==//
        private const int OBJECT_INFO_LAYER = 0x2A;
        private const int OBJECT_INFO_TYPE = 0x20;
        private const int OBJECT_INFO_HASEXTENSIONLINES = 0xef;
        // Cotas
        private const int OBJECT_TYPE_LINEARDIMENSION = 0x09;
        private const int OBJECT_TYPE_ANGULARDIMENSION = 0x0d;
        private const int OBJECT_TYPE_RADIUSDIMENSION = 0x19;
        // Muro
        private const int OBJECT_TYPE_WALL = 0x07;
        // Alzado
        private const int OBJECT_TYPE_ELEVATIONSYMBOL = 0x0C;

        /// <summary>
        /// Written over the finish of every wall in the countertop list for the plan capture; the
        /// previous value is saved first and put back afterwards.
        /// </summary>
        private const string ACABADO_MURO = "000000000,@2;000000000,@1";

        /// <summary>
        /// Overwrites the static fields, so creating a second instance with another Appli redirects
        /// every static call.
        /// </summary>
        public PluginUtils(KD.SDK.Appli appli)
        {
            _Appli = appli;
            _Scene = _Appli.Scene;
        }

        #region SceneCustomInfo

        /// <summary>
        /// Returns 0 both for a missing or unparsable value and for a stored "0"; use
        /// GetCustomInfoEscenaIntNull when those cases must be told apart.
        /// </summary>
        public static int GetCustomInfoEscenaInt(string key)
        {
            return GetCustomInfoEscenaIntNull(key) ?? 0;
        }

        /// <summary>
        /// int.TryParse returns false for null, empty or non-integer text, so those cases all give
        /// null.
        /// </summary>
        public static int? GetCustomInfoEscenaIntNull(string key)
        {
            int result;
            return int.TryParse(GetCustomInfoEscenaString(key), out result) ? result : (int?)null;
        }

        public static double GetCustomInfoEscenaDouble(string key)
        {
            // Like the int version, falls back to 0 when the value is missing or is not a number.
            return GetCustomInfoEscenaDoubleNull(key).HasValue ? GetCustomInfoEscenaDoubleNull(key).Value : 0;
        }

        public static double? GetCustomInfoEscenaDoubleNull(string key)
        {
            double result;
            // double.TryParse uses the current culture, so whether "1.5" or "1,5" parses depends
            // on the machine's settings.
            return double.TryParse(GetCustomInfoEscenaString(key), out result) ? result : (double?)null;
        }

        public static string GetCustomInfoEscenaString(string key)
        {
            return GetCustomInfoEscena(key);
        }

        private static string GetCustomInfoEscena(string key)
        {
            return _Scene.SceneGetCustomInfo(key);
        }

        /// <summary>
        /// Stores value.ToString(), so a null value throws before the scene is called. The value
        /// comes before the key, unlike the getters.
        /// </summary>
        public static bool SetCustomInfoEscena(object value, string key)
        {
            return _Scene.SceneSetCustomInfo(value.ToString(), key);
        }

        #endregion

        #region ObjectCustomInfo

        /// <summary>
        /// Unlike the scene getters, there is no variant that defaults to 0; callers get null for
        /// missing or non-integer text.
        /// </summary>
        public static int? GetCustomInfoObjetoInt(int idObject, string key)
        {
            int result;
            return int.TryParse(GetCustomInfoObjetoString(idObject, key), out result) ? result : (int?)null;
        }

        public static string GetCustomInfoObjetoString(int idObject, string key)
        {
            return GetCustomInfoObjeto(idObject, key);
        }

        private static string GetCustomInfoObjeto(int idObject, string key)
        {
            return _Scene.ObjectGetCustomInfo(idObject, key);
        }

        public static bool SetCustomInfoObjeto(int idObject, object value, string key)
        {
            return _Scene.ObjectSetCustomInfo(idObject, value.ToString(), key);
        }

        #endregion

        #region ExportarKD

        /// <summary>
        /// Only the plan capture uses ImageResX and ImageResY; the wall and 3D captures pass 800 by
        /// 600 to FileExportImage. Each capture switches the view mode, so the mode read here is
        /// set back at the end. Returns true whatever the captures return.
        /// </summary>
        public static bool ExportViewsKD(int ImageResX, int ImageResY)
        {
            var actual_mode = _Scene.ViewGetMode();

            ExportViewEncimeras(Configuracion.PathTexturasAsistente + "test2.jpg", ImageResX, ImageResY);

            ExportViewMuros(ImageResX, ImageResY);

            ExportView3D(Configuracion.PathTexturasAsistente + "3D.jpg", ImageResX, ImageResY);

            _Scene.ViewSetMode(actual_mode);

            return true;
        }

        public static bool RefrescarVista()
        {
            return _Scene.ViewRefresh();
        }
        #endregion

        #region privados

        /// <summary>
        /// The display options are saved with tresD set, so surface and outline use the 3D keys
        /// while marking type and thickness use the shared keys. The capture is taken between the
        /// override and the restore. Errors from saving the rotated image are swallowed, and the
        /// method returns false on every path.
        /// </summary>
        private static bool ExportView3D(string filename, int ImageResX, int ImageResY)
        {
            int infoDrawingSurface = 0;
            int infoDrawingOutline = 0;
            int infoMarkingType = 0;
            int infoDrawingOutlineThickness = 0;

            EstablecerOpcionesVisualizacion(ref infoDrawingSurface, ref infoDrawingOutline, ref infoMarkingType, ref infoDrawingOutlineThickness, true);
            _Scene.ViewSetMode((ViewMode)VIEW_MODE_VECTREAL);
            _Scene.FileExportImage(filename, 800, 600, "", false, 90, (int)ImageFormat.JPG);
            RestaurarOpcionesVisualizacion(infoDrawingSurface, infoDrawingOutline, infoMarkingType, infoDrawingOutlineThickness, true);

            // RotateImage copies the file into a new bitmap and disposes the loaded image, which
            // releases the lock Image.FromFile holds, so Save can write back to the same path.
            System.Drawing.Image img = RotateImage(filename);
            try
            {
                img.Save(filename);
            }
            catch { }
            img.Dispose();

            return false;
        }

        /// <summary>
        /// Visits every scene object by index and exports one elevation for each wall or elevation
        /// symbol. Files are numbered in scan order from 1, e.g. the first match writes Muro1.jpg
        /// and the third writes Muro3.jpg.
        /// </summary>
        public static bool ExportViewMuros(int ImageResX, int ImageResY)
        {
            int num_objetos = _Scene.SceneGetObjectsNb();

            // Guardamos la selección actual
            int num_imagenes = 0;
            // Each ObjectSelect below replaces the selection, so the user's selection is kept as a
            // string and restored after the loop.
            string seleccion = _Scene.SelectionGetList();

            for (int i = 0; i < num_objetos; i++)
            {
                int idObj = _Scene.SceneGetObjectId(i);

                int type;
                int.TryParse(_Scene.ObjectGetInfo(idObj, (ObjectInfo)OBJECT_INFO_TYPE), out type);

                if (type == OBJECT_TYPE_WALL || type == OBJECT_TYPE_ELEVATIONSYMBOL)
                {
                    // A false second argument starts a new selection, as it does for the first
                    // pick in SeleccionaObjetos, so only this object is selected while its
                    // elevation is captured.
                    _Scene.ObjectSelect(idObj, false);
                    ExportViewMuro(idObj, string.Format(Configuracion.PathTexturasAsistente + "Muro{0}.jpg", (++num_imagenes).ToString()), 800, 600);
                }
            }

            // Restauramos la selección
            _Scene.SelectionSetList(seleccion);

            return true;
        }

        /// <summary>
        /// Captures whatever the elevation view shows after the mode switch; ExportViewMuros
        /// selects the wall or symbol just before calling. The export uses a fixed 800 by 600 size
        /// at quality 90, not the size parameters.
        /// </summary>
        private static bool ExportViewMuro(int idMuro, string filename, int ImageResX, int ImageResY)
        {
            int infoDrawingSurface = 0;
            int infoDrawingOutline = 0;
            int infoMarkingType = 0;
            int infoDrawingOutlineThickness = 0;

            EstablecerOpcionesVisualizacion(ref infoDrawingSurface, ref infoDrawingOutline, ref infoMarkingType, ref infoDrawingOutlineThickness);
            _Scene.ViewSetMode((ViewMode)VIEW_MODE_VECTELEVATION);
            _Scene.FileExportImage(filename, 800, 600, "", false, 90, (int)ImageFormat.JPG);
            RestaurarOpcionesVisualizacion(infoDrawingSurface, infoDrawingOutline, infoMarkingType, infoDrawingOutlineThickness);

            System.Drawing.Image img = RotateImage(filename);
            try
            {
                img.Save(filename);
            }
            catch { }
            img.Dispose();

            return false;
        }

        /// <summary>
        /// Splits the scene into three lists. Walls off layer "5" and plan types on layer "5" go to
        /// encimeras. Any other non-dimension object off layer "5" goes to noEncimeras. Dimensions
        /// on any layer go to cotas. For example, a wall on layer "3" goes to encimeras and a
        /// linear dimension goes to cotas. A non-dimension object on layer "5" whose type is not a
        /// plan type ends up in no list and is never moved.
        /// </summary>
        public static bool ExportViewEncimeras(string filename, int ImageResX, int ImageResY)
        {
            List<int> encimeras = new List<int>();
            List<int> noEncimeras = new List<int>();
            List<int> cotas = new List<int>();

            var seleccion = _Scene.SelectionGetList();

            int num_objetos = _Scene.SceneGetObjectsNb();
            for (int i = 0; i < num_objetos; i++)
            {
                int idObj = _Scene.SceneGetObjectId(i);

                var layer = _Scene.ObjectGetInfo(idObj, (ObjectInfo)OBJECT_INFO_LAYER);

                int type;
                int.TryParse(_Scene.ObjectGetInfo(idObj, (ObjectInfo)OBJECT_INFO_TYPE), out type);

                // Dimensions on any layer go on to the switch below, so the scene's own ones are
                // kept in cotas.
                if (layer != "5" && type != OBJECT_TYPE_LINEARDIMENSION && type != OBJECT_TYPE_ANGULARDIMENSION && type != OBJECT_TYPE_RADIUSDIMENSION)
                {
                    // No encimeras
                    if (type == OBJECT_TYPE_WALL)
                        encimeras.Add(idObj);
                    else
                        noEncimeras.Add(idObj);

                    continue;
                }

                if (layer == "5")
                {
                    if (type == OBJECT_TYPE_PLAN || type == OBJECT_TYPE_PLANARTICLE)
                    {
                        encimeras.Add(idObj);
                        continue;
                    }
                }

                switch (type)
                {
                    case OBJECT_TYPE_LINEARDIMENSION:
                    case OBJECT_TYPE_ANGULARDIMENSION:
                    case OBJECT_TYPE_RADIUSDIMENSION:
                        cotas.Add(idObj);
                        break;
                }
            }

            // After the move the selection is still the non-countertops, so SelectionHide hides
            // exactly that group before the countertops are moved.
            SeleccionaYMueveObjetos(noEncimeras, MOVIMIENTO_NO_ENCIMERAS);

            _Scene.SelectionHide();

            SeleccionaYMueveObjetos(encimeras, MOVIMIENTO_ENCIMERAS);

            // Walls are skipped when dimensions are generated. If every countertop is a wall,
            // nothing new is selected, so SelectionDimension acts on the selection left by the
            // previous move.
            SeleccionaObjetosIgnorarTipo(encimeras, OBJECT_TYPE_WALL);
            _Scene.SelectionDimension();

            _Scene.ViewSetMode((ViewMode)VIEW_MODE_TOP);

            // Same save and override as EstablecerOpcionesVisualizacion for the 2D keys, done
            // inline. A value that fails to parse is stored as 0 and is written back as 0 at the
            // end.
            int infoDrawingSurface;
            int.TryParse(_Scene.SceneGetInfo((SceneInfo)SCENE_INFO_DRAWING_SURFACE_2D), out infoDrawingSurface);

            int infoDrawingOutline;
            int.TryParse(_Scene.SceneGetInfo((SceneInfo)SCENE_INFO_DRAWING_OUTLINE_2D), out infoDrawingOutline);

            int infoMarkingType;
            int.TryParse(_Scene.SceneGetInfo((SceneInfo)SCENE_INFO_MARKING_TYPE), out infoMarkingType);

            int infoDrawingOutlineThickness;
            int.TryParse(_Scene.SceneGetInfo((SceneInfo)SCENE_INFO_DRAWING_OUTLINE_THICKNESS_2D), out infoDrawingOutlineThickness);

            _Scene.SceneSetInfo("0", (SceneInfo)SCENE_INFO_DRAWING_SURFACE_2D);
            _Scene.SceneSetInfo("0", (SceneInfo)SCENE_INFO_DRAWING_OUTLINE_2D);
            _Scene.SceneSetInfo("2", (SceneInfo)SCENE_INFO_MARKING_TYPE);
            _Scene.SceneSetInfo("4", (SceneInfo)SCENE_INFO_DRAWING_OUTLINE_THICKNESS_2D);

            _Scene.ZoomAdjusted();
            _Scene.ZoomReduce();


            // The object count is read again because SelectionDimension added objects. Dimension
            // ids never enter encimeras, so the test is true for every dimension, and all of them,
            // old and generated, lose their extension lines for the capture.
            num_objetos = _Scene.SceneGetObjectsNb();
            for (int i = 0; i < num_objetos; i++)
            {

                int id = _Scene.SceneGetObjectId(i);
                int type;
                int.TryParse(_Scene.ObjectGetInfo(id, (ObjectInfo)OBJECT_INFO_TYPE), out type);

                switch (type)
                {
                    case OBJECT_TYPE_LINEARDIMENSION:
                    case OBJECT_TYPE_ANGULARDIMENSION:
                    case OBJECT_TYPE_RADIUSDIMENSION:
                        if (!encimeras.Contains(id) || cotas.Contains(id))
                            _Scene.ObjectSetInfo(id, "0", (ObjectInfo)OBJECT_INFO_HASEXTENSIONLINES);
                        break;
                    default:
                        continue;
                }
            }

            // Filled with each wall's current finish keyed by id, and read back by
            // RestaurarOpcionesVisualizacionMuros once the capture is done.
            Dictionary<int, string> guardarTextura = new Dictionary<int, string>();

            EstablecerOpcionesVisualizacionMuros(encimeras, ref guardarTextura);

            // Only the dimensions that existed before SelectionDimension are selected, so hiding
            // them leaves the generated ones in the capture.
            SeleccionaObjetos(cotas);

            // With no dimensions nothing new is selected, and the countertops must stay visible.
            if (cotas.Count > 0)
                _Scene.SelectionHide();

            _Scene.ZoomAdjusted();

            // This is the only capture that uses the caller's resolution; it is saved at quality
            // 100, while the other captures use 90.
            _Scene.FileExportImage(filename, ImageResX, ImageResY, "", false, 100, (int)ImageFormat.JPG);

            // Shows the hidden pre-existing dimensions and gives them their extension lines back.
            // The generated dimensions keep theirs off, because they are deleted further down.
            _Scene.SelectionShow();
            foreach (int tmp in cotas)
            {
                int id = _Scene.SceneGetObjectId(tmp);
                int type;
                int.TryParse(_Scene.ObjectGetInfo(id, (ObjectInfo)OBJECT_INFO_TYPE), out type);

                _Scene.ObjectSetInfo(tmp, "1", (ObjectInfo)OBJECT_INFO_HASEXTENSIONLINES);
            }

            // The negated offsets undo the earlier moves, in reverse order. The selection ends on
            // the non-countertops, so the next SelectionShow makes that hidden group visible
            // again.
            SeleccionaYMueveObjetos(encimeras, -MOVIMIENTO_ENCIMERAS);
            SeleccionaYMueveObjetos(noEncimeras, -MOVIMIENTO_NO_ENCIMERAS);
            _Scene.SelectionShow();

            _Scene.ZoomAdjusted();

            // Writes back the four 2D settings read before the override.
            _Scene.SceneSetInfo(infoDrawingSurface.ToString(), (SceneInfo)SCENE_INFO_DRAWING_SURFACE_2D);
            _Scene.SceneSetInfo(infoDrawingOutline.ToString(), (SceneInfo)SCENE_INFO_DRAWING_OUTLINE_2D);
            _Scene.SceneSetInfo(infoMarkingType.ToString(), (SceneInfo)SCENE_INFO_MARKING_TYPE);
            _Scene.SceneSetInfo(infoDrawingOutlineThickness.ToString(), (SceneInfo)SCENE_INFO_DRAWING_OUTLINE_THICKNESS_2D);


            _Scene.SelectionShow();
            _Scene.ZoomAdjusted();
            num_objetos = _Scene.SceneGetObjectsNb();

            // Every dimension not in cotas was created by SelectionDimension above. The first one
            // replaces the selection and the rest are added to it.
            bool hayCotasNuevas = false;
            bool primera = true;
            // Comprobamos si en el plano hay alguna dimensión que no estaba en la lista de cotas
            for (int i = 0; i < num_objetos; i++)
            {

                int id = _Scene.SceneGetObjectId(i);
                int type;
                int.TryParse(_Scene.ObjectGetInfo(id, (ObjectInfo)OBJECT_INFO_TYPE), out type);

                switch (type)
                {
                    case OBJECT_TYPE_LINEARDIMENSION:
                    case OBJECT_TYPE_ANGULARDIMENSION:
                    case OBJECT_TYPE_RADIUSDIMENSION:
                        if (!cotas.Contains(id))
                        {
                            _Scene.ObjectSelect(id, !primera);
                            primera = false;
                            hayCotasNuevas = true;
                        }
                        break;
                    default:
                        continue;
                }
            }

            // Without this check, EditDelete would remove whatever happened to be selected when no
            // dimension had been generated.
            if (hayCotasNuevas)
                _Scene.EditDelete();

            // Restoring uses the same list and the same wall type test as saving, so each wall
            // lookup finds the finish stored for it.
            RestaurarOpcionesVisualizacionMuros(encimeras, guardarTextura);

            System.Drawing.Image img = RotateImage(filename);
            try
            {
                img.Save(filename);
            }
            catch { }
            img.Dispose();

            return true;
        }

        /// <summary>
        /// Replaces the selection with ids and moves it by posicion. With an empty list no
        /// ObjectSelect runs, so SelectionMove acts on whatever was already selected.
        /// </summary>
        private static void SeleccionaYMueveObjetos(List<int> ids, int posicion)
        {
            bool primera = true;
            for (int i = 0; i < ids.Count(); i++)
            {
                _Scene.ObjectSelect(ids[i], !primera);
                primera = false;
            }

            // posicion is the only argument that varies; ExportViewEncimeras passes the negated
            // amount on the same list to put the objects back.
            _Scene.SelectionMove(
                0, 0, 0,
                0, 0, 0,
                1, 1, 0,
                0, 0, 0,
                posicion, false, false);
        }

        /// <summary>
        /// Selects the ids whose type differs from tipo; the first kept id replaces the selection
        /// and later ones are added. If every id has that type, the selection is left unchanged.
        /// </summary>
        private static void SeleccionaObjetosIgnorarTipo(List<int> ids, int tipo)
        {
            bool primera = true;
            for (int i = 0; i < ids.Count(); i++)
            {
                int type;
                int.TryParse(_Scene.ObjectGetInfo(ids[i], (ObjectInfo)OBJECT_INFO_TYPE), out type);

                if (type != tipo)
                {
                    _Scene.ObjectSelect(ids[i], !primera);
                    primera = false;
                }
            }
        }


        /// <summary>
        /// Same replace-then-add pattern as SeleccionaYMueveObjetos, without the move.
        /// </summary>
        private static void SeleccionaObjetos(List<int> ids)
        {
            bool primera = true;
            for (int i = 0; i < ids.Count(); i++)
            {
                _Scene.ObjectSelect(ids[i], !primera);
                primera = false;
            }
        }



        /// <summary>
        /// Reads four display settings into the ref parameters, then overrides them with fixed
        /// values. A setting that fails to parse leaves 0, because TryParse sets its out argument
        /// to 0 on failure.
        /// </summary>
        private static void EstablecerOpcionesVisualizacion(ref int infoDrawingSurface2D, ref int infoDrawingOutline2D, ref int infoMarkingType2D, ref int infoDrawingOutlineThickness2D, bool tresD = false)
        {
            int drawingSurfaceInfo = SCENE_INFO_DRAWING_SURFACE_2D;
            int drawingOutlineInfo = SCENE_INFO_DRAWING_OUTLINE_2D;
            if (tresD) { drawingSurfaceInfo = SCENE_INFO_DRAWING_SURFACE_3D; drawingOutlineInfo = SCENE_INFO_DRAWING_OUTLINE_3D; }

            int.TryParse(_Scene.SceneGetInfo((SceneInfo)drawingSurfaceInfo), out infoDrawingSurface2D);
            int.TryParse(_Scene.SceneGetInfo((SceneInfo)drawingOutlineInfo), out infoDrawingOutline2D);
            int.TryParse(_Scene.SceneGetInfo((SceneInfo)SCENE_INFO_MARKING_TYPE), out infoMarkingType2D);
            int.TryParse(_Scene.SceneGetInfo((SceneInfo)SCENE_INFO_DRAWING_OUTLINE_THICKNESS_2D), out infoDrawingOutlineThickness2D);

            _Scene.SceneSetInfo("0", (SceneInfo)drawingSurfaceInfo);
            _Scene.SceneSetInfo("0", (SceneInfo)drawingOutlineInfo);
            _Scene.SceneSetInfo("2", (SceneInfo)SCENE_INFO_MARKING_TYPE);
            _Scene.SceneSetInfo("4", (SceneInfo)SCENE_INFO_DRAWING_OUTLINE_THICKNESS_2D);
        }

        /// <summary>
        /// Must get the same tresD as the matching EstablecerOpcionesVisualizacion call; otherwise
        /// the saved values go to the other set of surface and outline keys.
        /// </summary>
        private static void RestaurarOpcionesVisualizacion(int infoDrawingSurface2D, int infoDrawingOutline2D, int infoMarkingType2D, int infoDrawingOutlineThickness2D, bool tresD = false)
        {
            int drawingSurfaceInfo = SCENE_INFO_DRAWING_SURFACE_2D;
            int drawingOutlineInfo = SCENE_INFO_DRAWING_OUTLINE_2D;
            if (tresD) { drawingSurfaceInfo = SCENE_INFO_DRAWING_SURFACE_3D; drawingOutlineInfo = SCENE_INFO_DRAWING_OUTLINE_3D; }

            _Scene.SceneSetInfo(infoDrawingSurface2D.ToString(), (SceneInfo)drawingSurfaceInfo);
            _Scene.SceneSetInfo(infoDrawingOutline2D.ToString(), (SceneInfo)drawingOutlineInfo);
            _Scene.SceneSetInfo(infoMarkingType2D.ToString(), (SceneInfo)SCENE_INFO_MARKING_TYPE);
            _Scene.SceneSetInfo(infoDrawingOutlineThickness2D.ToString(), (SceneInfo)SCENE_INFO_DRAWING_OUTLINE_THICKNESS_2D);
        }

        private static void EstablecerOpcionesVisualizacionMuros(List<int> ids, ref Dictionary<int, string> guardarTextura)
        {
            EstablecerOpcionesVisualizacionConAcabado(ids, ref guardarTextura, ACABADO_MURO);
        }

        /// <summary>
        /// Reads and writes object info 163 only for ids of wall type, so other countertop objects
        /// keep their finish and have no dictionary entry.
        /// </summary>
        private static void EstablecerOpcionesVisualizacionConAcabado(List<int> ids, ref Dictionary<int, string> guardarTextura, string acabado = "")
        {
            foreach (int id in ids)
            {
                int type;
                int.TryParse(_Scene.ObjectGetInfo(id, (ObjectInfo)OBJECT_INFO_TYPE), out type);

                if (type == OBJECT_TYPE_WALL)
                {
                    // Each wall's finish is kept under its id, so each gets its own back.
                    guardarTextura[id] = _Scene.ObjectGetInfo(id, (ObjectInfo)163);

                    _Scene.ObjectSetInfo(id, acabado, (ObjectInfo)163);
                }
            }
        }

        /// <summary>
        /// Uses the indexer, so a wall id missing from texturaGuardada throws KeyNotFoundException
        /// rather than being skipped.
        /// </summary>
        private static void RestaurarOpcionesVisualizacionMuros(List<int> ids, Dictionary<int, string> texturaGuardada)
        {
            foreach (int id in ids)
            {
                int type;
                int.TryParse(_Scene.ObjectGetInfo(id, (ObjectInfo)OBJECT_INFO_TYPE), out type);

                if (type == OBJECT_TYPE_WALL)
                {
                    _Scene.ObjectSetInfo(id, texturaGuardada[id], (ObjectInfo)163);
                }
            }
        }

        /// <summary>
        /// Copies the file into a new bitmap, clears it to opaque white and draws the original over
        /// it, so any transparent pixels become white. Disposing the loaded image releases the
        /// file. RotateFlip then swaps the width and height, e.g. an 800 by 600 capture becomes 600
        /// by 800. The caller owns the returned bitmap and must dispose it.
        /// </summary>
        public static System.Drawing.Image RotateImage(String imgPath)
        {
            System.Drawing.Bitmap imagenRotada;
            using (System.Drawing.Image imagen = System.Drawing.Image.FromFile(imgPath))
            {
                imagenRotada = new System.Drawing.Bitmap(imagen);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(imagenRotada))
                {
                    // Limpiamos el bitmap con un fondo blanco y no transparente
                    g.Clear(System.Drawing.Color.White);

                    // Dibujamos el original sobre el blanco
                    g.DrawImage(imagen, 0, 0, imagen.Width, imagen.Height);
                }
            }

            //rotar la imagen 270 grados
            imagenRotada.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
            try
            {
                FileInfo fi = new FileInfo(imgPath);

                // Inserts "_new" before the extension, e.g. Muro1.jpg becomes Muro1_new.jpg;
                // errors while saving this copy are swallowed and the bitmap is still returned.
                string nuevoNombre = fi.FullName.Replace(fi.Extension, "_new" + fi.Extension);

                imagenRotada.Save(nuevoNombre);
            }
            catch { }

            return imagenRotada;
        }
        #endregion
    }
}
