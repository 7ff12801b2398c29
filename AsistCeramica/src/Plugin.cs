/*
 * Adds an entry to the host application's menu at startup, and that entry runs the assistant. When
 * the entry runs, the code builds the wall list and the floor from the current scene. It then
 * saves a JPG image of each wall and one of the floor into the assistant's texture folder, and
 * opens the main form. The image pass changes the selection and the view mode, then undoes those
 * changes and restores the user's selection.
 */
using System;
using System.Linq;

using KD.SDK;
using SceneEnum = KD.SDK.SceneEnum;
using AppliEnum = KD.SDK.AppliEnum;
using System.IO;
using AsistCeramica.Forms;
using AsistCeramica.Classes;
using System.Windows.Forms;
using AsistCeramica.Utils;



namespace AsistCeramica
{
    public class Plugin
    {
        private Appli _appli;
        /// <summary>
        /// Static and assigned in the constructor, so each new Plugin replaces the helper every
        /// other class sees through Plugin.PUtils.
        /// </summary>
        public static PluginUtils PUtils;
        private const int WIDTH_IMAGE = 1200;
        private const int HEIGHT_IMAGE = 800;

        public Plugin()
        {
            _appli = new Appli();
            PUtils = new PluginUtils(_appli);
        }

        public Appli CurrentAppli
        {
            get { return _appli; }
        }

        public Scene CurrentScene
        {
            get { return _appli.Scene; }
        }

        public Catalog CurrentCatalog
        {
            get { return _appli.Catalog; }
        }

        public bool OnAppStartAfter(int iCallParamsBlock)
        {
            // The strings name this class and the MainProcess method, so they must be changed
            // together with any rename of either.
            CurrentAppli.InsertMenuItem("Asistente de cerámica", AppliEnum.ControlKey.Null, AppliEnum.VirtualKeyCode.Null, string.Empty, 0, 19, "AsistCeramica.dll", "Plugin", "MainProcess");
            return true;
        }

        public bool MainProcess(int iCallParamsBlock)
        {
            
            ListaMuros muros = new ListaMuros(CurrentAppli);
            Suelo suelo = new Suelo(CurrentAppli);
            // PreCarga runs before the form is created, so the images it writes already exist when
            // the form is shown.
            PreCarga(muros, suelo);

            frmPrincipal principal = new frmPrincipal(CurrentAppli, iCallParamsBlock, muros, suelo, this);
            principal.Show();
            principal.BringToFront();
            return true;
        }

        public void PreCarga(ListaMuros muros, Suelo suelo)
        {
            // Saved here because selecting each wall and the floor below replaces the user's
            // selection, which is put back at the end.
            string cursel = CurrentScene.SelectionGetList();

            // Añadimos un paso en el condeshacer  
            CurrentScene.EditAddUndoState((int)SceneEnum.UndoStateMode.Single);

            // Creamos la carpeta donde se almacenarán las imágenes
            if (!Directory.Exists(Configuracion.PathTexturasAsistente))
            {
                Directory.CreateDirectory(Configuracion.PathTexturasAsistente);
            }

            // Realizamos una captura de los muros de diferente color para que el usuario pueda
            // distinguirlos fácilmente en la aplicación
            for (int i = 0; i < muros.Count; i++)
            {
                Muro muro = muros[i];
                // Each wall is selected in turn before its export. The selection and wireframe
                // mode are rolled back by EditUndo after the loop.
                CurrentScene.ObjectSelect(muro.Id, false);
                CurrentScene.ViewSetMode(SceneEnum.ViewMode.Wireframe);
                // The file name comes from the wall's Indice, so a wall with Indice 3 produces
                // ImageSel3.jpg, at 1200 by 800 with a white background.
                CurrentScene.FileExportImage(string.Format(Configuracion.PathTexturasAsistente + @"ImageSel{0}.jpg", muro.Indice), WIDTH_IMAGE, HEIGHT_IMAGE, "255,255,255", false, 75, (int)SceneEnum.ImageFormat.JPG);
            }

            // Seleccionamos el indice del último muro para continuar con la numeración 
            // del suelo
            int indice = 0;
            if (muros.Count > 0)
            {
                // Last() takes the final wall in list order, not the highest index. With walls
                // numbered 1 to 4 the floor becomes ImageSel5.jpg, and with no walls it becomes
                // ImageSel1.jpg.
                indice = muros.Last().Indice;
            }

            // Realizamos una captura del suelo
            CurrentScene.ObjectSelect(suelo.Id, false);
            // The floor is captured in Visible mode, while the walls use wireframe.
            CurrentScene.ViewSetMode(SceneEnum.ViewMode.Visible);
            CurrentScene.FileExportImage(string.Format(Configuracion.PathTexturasAsistente + @"ImageSel{0}.jpg", indice + 1), WIDTH_IMAGE, HEIGHT_IMAGE, "255,255,255", false, 75, (int)SceneEnum.ImageFormat.JPG);

            // Deshacemos los cambios realizados en la escena
            CurrentScene.EditUndo();
            // Restored after EditUndo so the undo does not disturb the selection captured at the
            // start.
            CurrentScene.SelectionSetList(cursel);
        }

        private void TestImagenes()
        {
            // Exports views at 800 by 600 through the static helper instead of the instance in
            // PUtils.
            PluginUtils.ExportViewsKD(800, 600);
        }
        

    }
}
