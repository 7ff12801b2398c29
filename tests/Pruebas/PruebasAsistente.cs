/*
 * Drives the ceramic assistant plug-in end to end, as a user would, with one xUnit test per job.
 * Each test writes its scene with Entorno.AbrirEscena. It then opens the main window through
 * AbrirAsistente on the STA thread of Entorno.EnHiloVentanas and calls the window's private event
 * handlers by name with Entorno.Llamar. Entorno.ContestandoDialogos answers the modal dialogs
 * those handlers open, and a preparer fills a dialog first where the test needs it. Results are
 * read back from grid rows and text boxes, from the scene's scripts, finishes and custom infos,
 * and from Config.cfg. The scene must be opened before the assistant, and the constructor resets
 * Config.cfg so that settings saved by one test do not reach the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AsistCeramica;
using AsistCeramica.Forms;
using AsistCeramica.Utils;
using CrystalDecisions.Windows.Forms;
using KD.SDK;
using KD.SDK.SceneEnum;
using Xunit;

namespace Pruebas
{
    /// <summary>
    /// Los trabajos del asistente (1 a 18), como los hace el usuario: el host abre la escena de
    /// prueba (Entorno.EscenaBase), carga el Plugin y llama a la opción de menú que registra.
    /// </summary>
    public class PruebasAsistente
    {
        /// <summary>
        /// Full path of Config.cfg, as ReiniciarConfig returns it; tests read its lines to check
        /// what the plug-in saved, and one test rewrites a line before reloading.
        /// </summary>
        private readonly string _Config;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts with Config.cfg deleted
        /// and rewritten with its defaults, with no ignored references or finishes and the default
        /// increment.
        /// </summary>
        public PruebasAsistente()
        {
            _Config = Entorno.ReiniciarConfig();
        }

        #region Ayudas

        /// <summary>Lo que hace el host: crea el Plugin, le deja registrar su opción y la llama.</summary>
        static frmPrincipal AbrirAsistente()
        {
            // OnAppStartAfter must run first so that the plug-in has registered its menu item
            // before MainProcess is called directly with the host's parameter block of 0.
            var plugin = new Plugin();
            plugin.OnAppStartAfter(0);
            plugin.MainProcess(0);
            // Lets the new window handle its pending messages before the caller reads its
            // controls.
            Application.DoEvents();
            // Last() returns the newest assistant window, so the closing test gets its second
            // window and not the first, closed one.
            return Application.OpenForms.OfType<frmPrincipal>().Last();
        }

        static string Texto(Control ventana, string nombre)
        {
            // The control is looked up by Name anywhere in the window's control tree; First throws
            // if no control has that name, which makes the test fail.
            return Entorno.Control<Control>(ventana, nombre).Text;
        }

        static List<string> Filas(Control ventana, string rejilla)
        {
            // Each row becomes its visible cells' formatted values joined by " | ", so hidden
            // columns are left out; for example, the row for height 0 reads "REV-BLB | Blanco
            // brillo | 0 | 0.27". A grid with no rows gives an empty list.
            return Entorno.Control<DataGridView>(ventana, rejilla).Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join(" | ", r.Cells.Cast<DataGridViewCell>().Where(c => c.Visible).Select(c => c.FormattedValue))).ToList();
        }

        /// <summary>La pieza o baldosa dada pasa a otra referencia de catálogo, que se ignora.</summary>
        static string Ignorada(string linea)
        {
            // Adds to the in-memory list that the constructor's reset left empty; the call runs
            // while the arguments of AbrirEscena are built, so before the scene and the assistant
            // open.
            Configuracion.ReferenciasIgnoradas.Add("REV-IGN");
            // Builds an AbrirEscena change that appends the field to the matched text, e.g.
            // Pieza101 becomes "Id=101 | Plantilla=BLB | OI_REFERENCE=BLB_SD_3_3060_SD | OI_POSX=0
            // | OI_CATALOGREFERENCE=REV-IGN", and the " | OI_POSY=0 | OI_POSZ=0" that follows in
            // the base scene stays after it.
            return linea + " => " + linea + " | OI_CATALOGREFERENCE=REV-IGN";
        }

        /// <summary>
        /// The start of the line for piece 101 in EscenaBase, exactly as written there, so that a
        /// Replace matches that line once and no other.
        /// </summary>
        const string Pieza101 = "Id=101 | Plantilla=BLB | OI_REFERENCE=BLB_SD_3_3060_SD | OI_POSX=0";
        /// <summary>
        /// The same for floor tile 201, whose text differs from tile 202's only in the Id.
        /// </summary>
        const string Baldosa201 = "Id=201 | Plantilla=PAV | OI_REFERENCE=PAV_SD_3_5050_SD | OI_POSX=0";

        static string Acabado(Scene escena, int id)
        {
            // Finish index of the object as text: untouched pieces read "0", and the random
            // variants give "0", "1" or "2", one for each of the three finishes listed for the
            // family.
            return escena.ObjectGetFinishesConfig(id);
        }

        /// <summary>Texto que muestra el visor de informes de la pestaña dada del documento abierto.</summary>
        static string Informe(string visor)
        {
            // The most recent document window is used, because the printing handlers open a new
            // one each time.
            var documento = Application.OpenForms.OfType<frmDocumento>().Last();
            // The viewer's first child control holds the rendered text; the tests search it for
            // labelled values and for rows whose columns are separated by " | ".
            return Entorno.Control<CrystalReportViewer>(documento, visor).Controls[0].Text;
        }

        #endregion

        #region 1-2. Registro y apertura

        [Fact]
        public void Registro_ElHostLlamaAlMetodoRegistradoPorSusNombres()
        {
            // The scene is opened before the plug-in is created, as the host does.
            Entorno.AbrirEscena();
            var plugin = new Plugin();
            Assert.True(plugin.OnAppStartAfter(0));

            // The host also calls the last registered item, so this is the one whose names must
            // resolve.
            ElementoMenu opcion = Appli.ElementosMenu.Last();
            Assert.Equal("Asistente de cerámica", opcion.Texto);
            // Only the file name is registered; the host loads it from its plug-ins folder.
            Assert.Equal(Path.GetFileName(typeof(Plugin).Assembly.Location), opcion.Dll);
            Entorno.EnHiloVentanas(() =>
            {
                // The class is found by its simple name; Single fails if the assembly has no class
                // with that name or more than one.
                Type clase = typeof(Plugin).Assembly.GetTypes().Single(t => t.Name == opcion.Clase);
                // A fresh instance is created, as the host does for a class other than its Plugin,
                // and the method takes the parameter block 0 and must return true.
                Assert.Equal(true, clase.GetMethod(opcion.Metodo).Invoke(Activator.CreateInstance(clase), new object[] { 0 }));
                // Calling the registered method must open exactly one assistant window.
                Assert.Single(Application.OpenForms.OfType<frmPrincipal>());
            });
        }

        [Fact]
        public void Apertura_MuestraMurosSueloJuntasYNotasDeLaEscena()
        {
            Scene escena = Entorno.AbrirEscena();
            string capturas = Configuracion.PathTexturasAsistente;
            // The old captures are deleted so that the checks below prove that this opening wrote
            // them.
            foreach (int n in new[] { 1, 2, 3 }) File.Delete(capturas + "ImageSel" + n + ".jpg");

            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();

                // Una captura por muro y otra para el suelo, y la selección del usuario se repone
                Assert.All(new[] { 1, 2, 3 }, n => Assert.True(File.Exists(capturas + "ImageSel" + n + ".jpg")));
                Assert.Equal("1", escena.SelectionGetList());

                // Both walls are listed, including wall 2 without ceramics.
                Assert.Equal(new[] { "Muro nº 1", "Muro nº 2" }, Entorno.Control<ComboBox>(frm, "cbMuro").Items.Cast<object>().Select(o => o.ToString()));
                // 3 x 2,4 = 7,2 m²; menos la puerta de 0,9 x 2,1 = 5,31
                Assert.Equal(new[] { "7.2", "5.31", "3", "2.4", "0" }, new[] { "tbMCuads", "tbMCuadsReales", "tbAncho", "tbAlto", "tbAnguloOY" }.Select(n => Texto(frm, n)));
                // Por altura: 0,18 + 0,09 (cortada por la puerta); la media pieza; la pieza 1; la cortada por el borde y el techo
                Assert.Equal(new[]
                {
                    "REV-BLB | Blanco brillo | 0 | 0.27", "REV-BLB | Blanco brillo | 600 | 0.09",
                    "REV-BLB | Blanco brillo | 900 | 0.18", "REV-BLB | Blanco brillo | 2250 | 0.04"
                }, Filas(frm, "dgvMuros"));
                // Sum of the four rows: 0.27 + 0.09 + 0.18 + 0.04 = 0.58.
                Assert.Equal("0.58", Texto(frm, "textBox1"));
                // 0.58 m² plus the 10 % increase is 0.638, shown as 0.64.
                Assert.Equal(new[] { "REV-BLB | Blanco brillo | 0.58 | 0.64" }, Filas(frm, "dgvTotales"));
                // The header follows IncrementoPorcentaje and not the scene's VAT; both are 10
                // here, and the configuration test changes the header to Inc.15%.
                Assert.Equal("Inc.10%", Entorno.Control<DataGridView>(frm, "dgvTotales").Columns[5].HeaderText);
                // Two 0.5 x 0.5 tiles give 0.5 m²; plus 10 % this is 0.55.
                Assert.Equal(new[] { "PAV-CEM | Cemento gris | 0.5 | 0.55" }, Filas(frm, "dgvSuelo"));
                // Matches the floor object's SURFACE=7.2.
                Assert.Equal("7.2", Texto(frm, "tbSuperficieSuelo"));
                // The joint values match JUNTA(...)=2 and =3 in the scripts of the wall and floor
                // templates.
                Assert.Equal(new[] { "2", "3", "Nota de prueba" }, new[] { "tbValorJuntaPared", "tbValorJuntaSuelo", "tbObservaciones" }.Select(n => Texto(frm, n)));
            });
        }

        [Fact]
        public void Apertura_ElComboSigueAlMuroSeleccionadoEnLaEscena()
        {
            // Selecting object 2 makes wall 2 the current wall when the window opens.
            Entorno.AbrirEscena("Seleccion = 1 => Seleccion = 2");
            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();
                Assert.Equal("Muro nº 2", Texto(frm, "cbMuro"));
                // Wall 2 is 2400 x 2400 mm, which is 2.4 x 2.4 = 5.76 m².
                Assert.Equal("5.76", Texto(frm, "tbMCuads"));
                // No piece has Muro=2 in the base scene, so the wall grid stays empty.
                Assert.Empty(Filas(frm, "dgvMuros"));
            });
        }

        #endregion

        #region 3-4. Variantes aleatorias

        [Fact]
        public void AleatorioParedes_CambiaLosAcabadosDeLosMurosYEmparejaLasMediasPiezas()
        {
            // En el muro 2, un módulo a medias (MH) con su pieza 1 primero y las medias piezas 5 y 4
            // a la distancia de un módulo: la 5 ha de tomar la variante de la 4.
            Scene escena = Entorno.AbrirEscena(
                "Id=301 | Plantilla=BLB | Muro=2 | OI_REFERENCE=BLB_1_3_3060_MH | OI_POSX=3000 | OI_POSY=0 | OI_DIMX=1200 | OI_DIMY=600",
                "Id=302 | Plantilla=BLB | Muro=2 | OI_REFERENCE=BLB_5_3_3060_MH | OI_POSX=3000 | OI_POSY=0 | OI_DIMX=1200 | OI_DIMY=600",
                "Id=303 | Plantilla=BLB | Muro=2 | OI_REFERENCE=BLB_4_3_3060_MH | OI_POSX=3000 | OI_POSY=1200 | OI_DIMX=1200 | OI_DIMY=600");
            // The added pieces are the ones placed on wall 2.
            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();
                // A null sender and empty event arguments are enough for the handler; the final
                // message box is answered OK.
                var mensajes = Entorno.ContestandoDialogos(DialogResult.OK, () => Entorno.Llamar(frm, "bApliicarAleatorioCeramica_Click", null, EventArgs.Empty));
                Assert.Contains(mensajes, m => m.Contains("finalizado correctamente"));
            });

            // Cada pieza entera toma una variante distinta de la anterior, de las 3 de la referencia
            string[] piezas = new[] { 101, 102, 103, 105, 301 }.Select(id => Acabado(escena, id)).ToArray();
            // Every whole piece on either wall, including the one on wall 2, takes one of the
            // three finish indexes.
            Assert.All(piezas, v => Assert.Contains(v, new[] { "0", "1", "2" }));
            // Pieces are compared in the order of their ids, so no two neighbours in the list
            // share a variant.
            for (int i = 1; i < piezas.Length; i++) Assert.NotEqual(piezas[i - 1], piezas[i]);
            // The half piece 5 must end up with the same finish as half piece 4, as the comment
            // above the scene explains.
            Assert.Equal(Acabado(escena, 303), Acabado(escena, 302));
            // El suelo no cambia
            Assert.Equal(new[] { "0", "0" }, new[] { 201, 202 }.Select(id => Acabado(escena, id)));
        }

        [Fact]
        public void AleatorioSuelo_SoloCambiaLasBaldosasDelSuelo()
        {
            Scene escena = Entorno.AbrirEscena();
            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();
                Entorno.ContestandoDialogos(DialogResult.OK, () => Entorno.Llamar(frm, "bAplicarAleatorioCeramicaSuelo_Click", null, EventArgs.Empty));
            });

            // With only two tiles the check is that they differ; wall pieces keep "0" because only
            // the floor is changed.
            Assert.NotEqual(Acabado(escena, 201), Acabado(escena, 202));
            Assert.Equal(new[] { "0", "0", "0" }, new[] { 101, 102, 103 }.Select(id => Acabado(escena, id)));
        }

        #endregion

        #region 5-6. Juntas

        [Fact]
        public void JuntaParedes_ConSeleccionPreguntaYRecuerdaLaOpcionElegida()
        {
            Scene escena = Entorno.AbrirEscena();
            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();
                // The selection is set after the window opens, so the handler reads the scene's
                // current selection when the button is pressed.
                escena.SelectionSetList("101");
                // Types the joint value and presses the button; the preparer picks the radio
                // button only in the confirmation dialog, and every other dialog is just answered
                // OK.
                Func<string, string, List<string>> cambiar = (junta, opcion) =>
                {
                    Entorno.Control<TextBox>(frm, "tbValorJuntaPared").Text = junta;
                    return Entorno.ContestandoDialogos(DialogResult.OK,
                        () => Entorno.Llamar(frm, "bModificarJuntas_Click", null, EventArgs.Empty),
                        f => { if (f is frmConfirmaciones) Entorno.Control<RadioButton>(f, opcion).Checked = true; });
                };

                var mensajes = cambiar("5", "rbOptionSelectedItems");
                Assert.Contains(mensajes, m => m.StartsWith("Se seleccionaron objetos"));
                Assert.Contains(mensajes, m => m.Contains("Juntas de la escena modificadas correctamente"));
                // Only the selected piece gets the new JUNTA value; the rest of its script is
                // kept.
                Assert.Equal("DM(-1);JUNTA(\"junta\"=5);", escena.ObjectGetScript(101));
                Assert.Equal("DM(-1);JUNTA(\"junta\"=2);", escena.ObjectGetScript(102));
                // The piece's 2D database reference still reads its own reference after the
                // change.
                Assert.Equal("BLB_SD_3_3060_SD", escena.ObjectGetInfo(101, ObjectInfo.INFO_SPCA_REF_DB_2D));
                // The chosen option is saved in the scene: "1" for selected items, and "2" after
                // the all-items option below.
                Assert.Equal("1", escena.SceneGetCustomInfo("FRM_CONFIRMACIONES_OPCION_SELECCIONADA"));

                // La opción elegida en el diálogo manda sobre la guardada
                cambiar("6", "rbAllItems");
                Assert.All(new[] { 101, 102, 103 }, id => Assert.Equal("DM(-1);JUNTA(\"junta\"=6);", escena.ObjectGetScript(id)));
                Assert.Equal("2", escena.SceneGetCustomInfo("FRM_CONFIRMACIONES_OPCION_SELECCIONADA"));

                // Otra selección en la escena: cambia la pieza ahora seleccionada
                escena.SelectionSetList("103");
                // The selected-items option applies to the new selection only, so piece 101 keeps
                // the 6 it got from the all-items change.
                cambiar("7", "rbOptionSelectedItems");
                Assert.Equal("DM(-1);JUNTA(\"junta\"=7);", escena.ObjectGetScript(103));
                Assert.Equal("DM(-1);JUNTA(\"junta\"=6);", escena.ObjectGetScript(101));
            });
        }

        [Fact]
        public void JuntaParedes_LaPrimeraPiezaIgnoradaNoDetieneElCambio()
        {
            // Emptying the selection line leaves nothing selected, so no option is asked; piece
            // 101 is also moved to an ignored reference.
            Scene escena = Entorno.AbrirEscena("Seleccion = 1 => Seleccion =", Ignorada(Pieza101));
            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();
                Entorno.Control<TextBox>(frm, "tbValorJuntaPared").Text = "5";
                var mensajes = Entorno.ContestandoDialogos(DialogResult.OK, () => Entorno.Llamar(frm, "bModificarJuntas_Click", null, EventArgs.Empty));
                Assert.Contains(mensajes, m => m.Contains("Juntas de la escena modificadas correctamente"));
            });

            // The ignored piece keeps its joint of 2, while every other wall piece, including the
            // ones after it, changes to 5.
            Assert.Equal("DM(-1);JUNTA(\"junta\"=2);", escena.ObjectGetScript(101));
            Assert.All(new[] { 102, 103, 104, 105 }, id => Assert.Equal("DM(-1);JUNTA(\"junta\"=5);", escena.ObjectGetScript(id)));
        }

        [Fact]
        public void JuntaSuelo_SinSeleccionCambiaTodasLasBaldosas()
        {
            Scene escena = Entorno.AbrirEscena("Seleccion = 1 => Seleccion =");
            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();
                // Un valor que no es número se rechaza sin tocar las baldosas
                Entorno.Control<TextBox>(frm, "tbValorJuntaSuelo").Text = "x";
                // The error message box is answered OK, and the tiles keep the template's joint of
                // 3.
                var mensajes = Entorno.ContestandoDialogos(DialogResult.OK, () => Entorno.Llamar(frm, "bModificarJuntasSuelo_Click", null, EventArgs.Empty));
                Assert.Contains(mensajes, m => m.Contains("Introduce un valor numérico válido para la junta"));
                Assert.Equal("DM(-1);JUNTA(\"junta\"=3);", escena.ObjectGetScript(201));

                Entorno.Control<TextBox>(frm, "tbValorJuntaSuelo").Text = "4";
                mensajes = Entorno.ContestandoDialogos(DialogResult.OK, () => Entorno.Llamar(frm, "bModificarJuntasSuelo_Click", null, EventArgs.Empty));
                // A valid value opens exactly one dialog, with nothing asked about the selection
                // because it is empty.
                Assert.Single(mensajes);
            });

            Assert.All(new[] { 201, 202 }, id => Assert.Equal("DM(-1);JUNTA(\"junta\"=4);", escena.ObjectGetScript(id)));
            // The wall pieces keep their joint when only the floor is changed.
            Assert.Equal("DM(-1);JUNTA(\"junta\"=2);", escena.ObjectGetScript(101));
        }

        #endregion

        #region 7-8. Color de las juntas

        /// <summary>En el diálogo del color de junta: pulsa el color de la paleta y elige la opción.</summary>
        static Action<Form> ElegirColor(Color color, string opcion)
        {
            return f =>
            {
                // Every other dialog is left alone; ContestandoDialogos then answers it.
                if (!(f is frmAcabadoJunta)) return;
                // The palette swatch is the 20 x 20 picture box of that exact colour; First throws
                // if the dialog has no such swatch.
                PictureBox paleta = Entorno.Controles(f).OfType<PictureBox>().First(p => p.BackColor.ToArgb() == color.ToArgb() && p.Size == new Size(20, 20));
                // Llamar also finds the protected OnClick, so the swatch raises its Click event as
                // a mouse click would.
                Entorno.Llamar(paleta, "OnClick", EventArgs.Empty);
                Entorno.Control<ComboBox>(f, "cbPegarEstilo").SelectedItem = opcion;
            };
        }

        [Fact]
        public void ColorJuntaParedes_TodosCambiaLasPiezasDeLosMurosNoIgnoradas()
        {
            Scene escena = Entorno.AbrirEscena(Ignorada(Pieza101));
            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();
                Entorno.ContestandoDialogos(DialogResult.OK, () => Entorno.Llamar(frm, "bCambiarAcabadoJuntaCerPared_Click", null, EventArgs.Empty), ElegirColor(Color.Red, "Todos"));
            });

            // The ignored piece keeps white, 255, 255, 255, written as three digits per component.
            Assert.Equal("255255255,@1;255255255,@1", escena.ObjectGetInfo(101, ObjectInfo.INFO_SPCA_JOINT_COL));
            // Red, 255, 0, 0, is stored as "255000000" in both parts of the value.
            Assert.All(new[] { 102, 103, 104, 105 }, id => Assert.Equal("255000000,@1;255000000,@1", escena.ObjectGetInfo(id, ObjectInfo.INFO_SPCA_JOINT_COL)));
            // The wall change leaves the floor's grey joints as they were.
            Assert.Equal("128128128,@1;128128128,@1", escena.ObjectGetInfo(201, ObjectInfo.INFO_SPCA_JOINT_COL));
        }

        [Fact]
        public void ColorJuntaSuelo_SeleccionCambiaSoloLaBaldosaSeleccionadaNoIgnorada()
        {
            Scene escena = Entorno.AbrirEscena(Ignorada(Baldosa201));
            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();
                // Both tiles are selected, but 201 was moved to the ignored reference.
                escena.SelectionSetList("201,202");
                Entorno.ContestandoDialogos(DialogResult.OK, () => Entorno.Llamar(frm, "bCambiarAcabadoJuntaCerSuelo_Click", null, EventArgs.Empty), ElegirColor(Color.Blue, "Selección"));
            });

            // Blue, 0, 0, 255, is written "000000255".
            Assert.Equal("000000255,@1;000000255,@1", escena.ObjectGetInfo(202, ObjectInfo.INFO_SPCA_JOINT_COL));
            Assert.Equal("128128128,@1;128128128,@1", escena.ObjectGetInfo(201, ObjectInfo.INFO_SPCA_JOINT_COL));
            Assert.Equal("255255255,@1;255255255,@1", escena.ObjectGetInfo(101, ObjectInfo.INFO_SPCA_JOINT_COL));
        }

        #endregion

        #region 9-10. Precios

        [Fact]
        public void Precios_DescuentoGuardadoEnLaEscenaYTotales()
        {
            Scene escena = Entorno.AbrirEscena();
            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();
                // Paredes: 0,64 m² (con el 10 %) x 18 € x coef. 2 = 23,04; suelo: 0,55 m² x 30 € x 2 = 33 con IVA, 30 sin él
                Assert.Equal(new[] { "23.04", "30", "25.34", "33", "58.34" }, new[] { "tbParedesPrecio", "tbSueloPrecio", "tbParedesPrecioIVA", "tbSueloPrecioIVA", "tbTotalSinDescuento" }.Select(n => Texto(frm, n)));
                Assert.Equal("IVA 10% ->", Texto(frm, "lIvaParedes"));

                Entorno.Control<ComboBox>(frm, "cbTipoDescuento").SelectedItem = "Eur.";
                Entorno.Control<TextBox>(frm, "tbDescuento").Text = "7.5";
                // Setting Text from code does not raise Leave, so the handler that applies the
                // typed discount is called by hand.
                Entorno.Llamar(frm, "tbDescuento_Leave", null, EventArgs.Empty);
                // A fixed discount of 7.5 € is taken from the total: 58.34 - 7.5 = 50.84.
                Assert.Equal(new[] { "7.5", "50.84" }, new[] { "tbDescuento", "tbTotalDescuento" }.Select(n => Texto(frm, n)));

                Entorno.Control<ComboBox>(frm, "cbTipoDescuento").SelectedItem = "%";
                // Switching to "%" recomputes at once from the prices with VAT: 25.34 x 0.925 =
                // 23.4395, 33 x 0.925 = 30.525, and their sum is 53.9645.
                Assert.Equal(new[] { "23.4395", "30.525", "53.9645" }, new[] { "tbParedesPrecioDescuento", "tbSueloPrecioDescuento", "tbTotalDescuento" }.Select(n => Texto(frm, n)));
            });

            // Both the discount type and its value have been stored in the scene's custom infos by
            // the time the window thread ends.
            Assert.Equal("%", escena.SceneGetCustomInfo("FRM_TIPO_DESCUENTO"));
            Assert.Equal("7.5", escena.SceneGetCustomInfo("FRM_VALOR_DESCUENTO"));
        }

        [Fact]
        public void InformacionPrecios_ProveedorIvaYMargenesPorFamilia()
        {
            Entorno.AbrirEscena();
            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();
                string proveedor = null, iva = null;
                List<string> margenes = null;
                // The preparer copies the dialog's values into locals before the dialog is closed;
                // it may run more than once, but it writes the same values each time.
                Entorno.ContestandoDialogos(DialogResult.OK, () => Entorno.Llamar(frm, "lTitulo_DoubleClick", null, EventArgs.Empty), f =>
                {
                    proveedor = Texto(f, "tbProveedor");
                    iva = Texto(f, "tbCuotaDeIva");
                    margenes = Filas(f, "dgvMargenes");
                });
                // Taken from the scene's supplier section.
                Assert.Equal("Cerámicas Prueba", proveedor);
                // The scene's VAT percentage of 10.
                Assert.Equal("10", iva);
                // One row for each catalog with a sell line, with the catalog name, the family
                // comment and two figures.
                Assert.Equal(new[] { "CPR-REV Revestimientos | Blanco brillo | 2 | 1", "CPR-PAV Pavimentos | Cemento gris | 2 | 1" }, margenes);
            });
        }

        #endregion

        #region 11-14. Documentos, XML y logotipos

        [Fact]
        public void Presupuesto_EscribeElXmlYMuestraElInformeDelCliente()
        {
            // Replaces the selection line with a stored discount of 10, which the report must
            // show.
            Entorno.AbrirEscena("Seleccion = 1 => Custom.FRM_VALOR_DESCUENTO = 10");
            string xml = Configuracion.PathPlugin + "ceramica.xml";
            // The XML is deleted first so that reading it afterwards proves this print wrote it.
            File.Delete(xml);
            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();
                Entorno.Llamar(frm, "bImprimirPresupuesto_Click", null, EventArgs.Empty);
                string informe = Informe("crystalReportViewer1");

                Assert.Contains("Presupuesto nº P-77", informe);
                Assert.Contains("Cliente: Núñez Begoña", informe);
                Assert.Contains("Tienda: Tienda Prueba", informe);
                Assert.Contains("Descuento: 10 %", informe);
                Assert.Contains("IVA: 10 %", informe);
                Assert.Contains("Observaciones: Nota de prueba", informe);
                // Precio de venta: 18 € x coef. 2 sobre 0,64 m²
                Assert.Contains("m2 | 0.64 | 36 | 23.04 | 0 | CERAMICA DE PARED", informe);
            });
            // The XML lists the pieces by their scene reference.
            Assert.Contains("<Referencia>BLB_SD_3_3060_SD</Referencia>", File.ReadAllText(xml));
        }

        [Fact]
        public void Pedido_ProveedorPrecioDeCostoYPlanoConUnaImagenPorMuroYSuelo()
        {
            Entorno.AbrirEscena();
            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();
                Entorno.Llamar(frm, "bImprimirPedido_Click", null, EventArgs.Empty);
                string pedido = Informe("crystalReportViewer1");
                string plano = Informe("crystalReportViewer2");

                Assert.Contains("Proveedor: Cerámicas Prueba", pedido);
                // Precio de coste: 18 € x valor del punto 1, sin el coeficiente de venta
                Assert.Contains("m2 | 0.64 | 18 | 11.52 | 0 | CERAMICA DE PARED", pedido);
                // One embedded image for each of the two walls and one for the floor, each shown
                // as a line ending in " bytes]".
                Assert.Equal(3, plano.Split('\n').Count(l => l.Contains(" bytes]")));
            });
        }

        [Fact]
        public void ExportacionXml_EscribeTodasLasPiezasDeLosMuros()
        {
            Entorno.AbrirEscena();
            string fichero = Path.Combine(Path.GetTempPath(), "exportacion-" + Guid.NewGuid().ToString("N") + ".xml");
            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();
                // The save dialog proposes the scene title as the file name, and ElegirFichero
                // replaces it with the temporary path.
                Entorno.ContestandoDialogos(DialogResult.OK, () => Entorno.Llamar(frm, "exportaciónRápidaToolStripMenuItem_Click", null, EventArgs.Empty),
                    f => Entorno.ElegirFichero(f, "Baño de prueba.xml", fichero));
            });

            var xml = System.Xml.Linq.XDocument.Load(fichero);
            // All five wall pieces, 101 to 105, are written, and the floor tiles are not.
            Assert.Equal(5, xml.Root.Elements("Ceramica").Count());
            Assert.Equal("CERAMICA DE PARED", xml.Root.Elements("Ceramica").First().Element("TipoCeramicaStr").Value);
        }

        [Fact]
        public void Logotipos_CopiaLaImagenGuardaSuNombreYLaOfreceAlOtroDocumento()
        {
            Entorno.AbrirEscena();
            string carpeta = Path.Combine(Path.GetTempPath(), "logo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            string logo = Path.Combine(carpeta, "MiLogo.png");
            // Three bytes are enough to check that the file is copied byte for byte.
            File.WriteAllBytes(logo, new byte[] { 1, 2, 3 });
            // Sin logotipo de presupuesto, se ofrece también para él
            File.WriteAllLines(_Config, File.ReadAllLines(_Config).Select(l => l.StartsWith("ImagenLogoPresupuesto=") ? "ImagenLogoPresupuesto=" : l));
            Configuracion.LeerConfig();

            List<string> mensajes = null;
            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();
                // Yes answers the question about also using the logo for the budget; the file
                // dialog is found by its proposed name.
                mensajes = Entorno.ContestandoDialogos(DialogResult.Yes, () => Entorno.Llamar(frm, "pedidoToolStripMenuItem1_Click", null, EventArgs.Empty),
                    f => Entorno.ElegirFichero(f, "ImagenLogoPedido", logo));
            });

            Assert.Contains(mensajes, m => m.Contains("¿Deseas guardar este logotiopo también para el presupuesto?"));
            // The file is copied to the plug-in's own logo path.
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Configuracion.ImagenLogoPedidoSaveConfig));
            // Only the file name is stored in Config.cfg, not the full path.
            Assert.Contains("ImagenLogoPedido=MiLogo.png", File.ReadAllLines(_Config));
            Assert.Contains("ImagenLogoPresupuesto=MiLogo.png", File.ReadAllLines(_Config));
        }

        #endregion

        #region 15-18. Configuración, cerámica ignorada, ayuda y cierre

        [Fact]
        public void VariablesDeConfiguracion_GuardaElIncrementoYRechazaLoQueNoEsNumero()
        {
            Entorno.AbrirEscena();
            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();
                // En la ventana de configuración se escribe el valor y se pulsa guardar, una vez
                Func<string, List<string>> guardar = valor =>
                {
                    // ContestandoDialogos runs the preparer again as long as the window stays
                    // open, so the set makes it edit and save only once per window.
                    var guardadas = new HashSet<Form>();
                    return Entorno.ContestandoDialogos(DialogResult.OK, () => Entorno.Llamar(frm, "opcionesToolStripMenuItem_Click", null, EventArgs.Empty), f =>
                    {
                        if (!(f is frmConfiguracion) || !guardadas.Add(f)) return;
                        ((DataTable)Entorno.Control<DataGridView>(f, "dgvConfiguracion").DataSource).Rows[0]["Valor"] = valor;
                        Entorno.Llamar(f, "bGuardarCambios_Click", null, EventArgs.Empty);
                    });
                };

                // The only dialog seen is the configuration window itself, so a valid value shows
                // no message.
                Assert.Single(guardar("15"));
                Assert.Equal("Inc.15%", Entorno.Control<DataGridView>(frm, "dgvTotales").Columns[5].HeaderText);
                // 0.58 plus 15 % is 0.667, shown as 0.67.
                Assert.Equal(new[] { "REV-BLB | Blanco brillo | 0.58 | 0.67" }, Filas(frm, "dgvTotales"));
                // Text that is not a number shows an error, and the saved 15 stays in both
                // Config.cfg and memory, as the checks after the thread show.
                Assert.Contains(guardar("quince"), m => m.Contains("Configuración no válida para IncrementoPorcentaje"));
            });

            Assert.Contains("IncrementoPorcentaje=15", File.ReadAllLines(_Config));
            Assert.Equal(15, Configuracion.IncrementoPorcentaje);
        }

        [Fact]
        public void IgnorarCeramica_PorReferenciaOPorAcabadoYDejarDeIgnorar()
        {
            Entorno.AbrirEscena();
            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();
                // Lo que deja el menú del botón derecho sobre una fila de totales (o fuera de ellas) y la opción elegida
                Action<string, string, string> menu = (referencia, acabado, opcion) =>
                {
                    // These private fields are what a right click on a totals row sets; empty
                    // strings stand for a click outside the rows.
                    Entorno.Asignar(frm, "_SelectedRef", referencia);
                    Entorno.Asignar(frm, "_SelectedFinish", acabado);
                    // The sender's text is the option chosen, so a menu item with that text is
                    // enough.
                    Entorno.Llamar(frm, "ignorarCeramicaPorReferenciaToolStripMenuItem_Click", new MenuItem(opcion), EventArgs.Empty);
                };

                menu("REV-BLB", "", "Por referencia");
                Assert.Contains("ReferenciasIgnoradas=REV-BLB", File.ReadAllLines(_Config));
                // With the only reference ignored, the totals grid is empty and the wall price
                // falls to 0.
                Assert.Empty(Filas(frm, "dgvTotales"));
                Assert.Equal("0", Texto(frm, "tbParedesPrecio"));

                // Choosing the reference itself as the option stops ignoring it, and the line in
                // Config.cfg is left empty.
                menu("", "", "REV-BLB");
                Assert.Contains("ReferenciasIgnoradas=", File.ReadAllLines(_Config));
                Assert.Equal(new[] { "REV-BLB | Blanco brillo | 0.58 | 0.64" }, Filas(frm, "dgvTotales"));

                // Botón derecho sobre la fila de la altura 600 de las piezas del muro (acabado BLB-T1, el valor 0): el menú
                // que abre tiene su propio bucle de mensajes, que atiende lo pendiente: elegir "Por acabado" y cerrarlo
                var muros = Entorno.Control<DataGridView>(frm, "dgvMuros");
                // Column 0 of row 1, the row for height 600; the click is made 5 pixels inside
                // this cell.
                Rectangle celda = muros.GetCellDisplayRectangle(0, 1, false);
                // Queued before the click, because the context menu blocks inside OnMouseClick
                // until it closes, and the queued action runs in that menu's loop.
                frm.BeginInvoke((Action)(() =>
                {
                    // The form's non-public ActiveTracker holds the open menu; deactivating it
                    // ends the menu's loop so that OnMouseClick returns.
                    object seguimiento = typeof(Control).GetProperty("ActiveTracker", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(frm);
                    var contextual = (Menu)seguimiento.GetType().GetField("TopMenu").GetValue(seguimiento);
                    Entorno.Llamar(seguimiento, "Deactivate");
                    // The first item's submenu holds the ignore options; Single fails unless
                    // exactly one is named "Por acabado".
                    contextual.MenuItems[0].MenuItems.Cast<MenuItem>().Single(m => m.Text == "Por acabado").PerformClick();
                }));
                Entorno.Llamar(muros, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, celda.X + 5, celda.Y + 5, 0));
                // The finish stored is BLB-T1, the finish with value 0 on that row.
                Assert.Contains("AcabadosIgnorados=BLB-T1", File.ReadAllLines(_Config));
                Assert.Empty(Filas(frm, "dgvMuros"));
                Assert.Empty(Filas(frm, "dgvTotales"));

                // "Todas" clears every ignored finish, so the totals row comes back.
                menu("", "", "Todas");
                Assert.Contains("AcabadosIgnorados=", File.ReadAllLines(_Config));
                Assert.Single(Filas(frm, "dgvTotales"));
            });
        }

        [Fact]
        public void Ayuda_LaEtiquetaYElBotonAbrenLaDireccionConfigurada()
        {
            Entorno.AbrirEscena();
            string carpeta = Path.Combine(Path.GetTempPath(), "ayuda-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            string marca = Path.Combine(carpeta, "abierta.txt");
            string ayuda = Path.Combine(carpeta, "ayuda.sh");
            File.WriteAllText(ayuda, "#!/bin/sh\necho abierta >> " + marca + "\n");
            // The script must be executable so that it can be started by its path.
            System.Diagnostics.Process.Start("chmod", "+x " + ayuda).WaitForExit();
            // Both the label and the button start whatever UrlAyudaOnline names, here the script,
            // which adds one line each time it runs.
            Configuracion.UrlAyudaOnline = ayuda;

            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();
                Entorno.Llamar(frm, "lDocumentacion_Click", null, EventArgs.Empty);
                Entorno.Llamar(frm, "bAyuda_Click", null, EventArgs.Empty);
            });

            // Started processes run on their own, so the file is polled every 100 ms, for 5 s at
            // most, until it has two lines.
            for (int i = 0; i < 50 && (!File.Exists(marca) || File.ReadAllLines(marca).Length < 2); i++) System.Threading.Thread.Sleep(100);
            // Two lines mean that the label and the button each opened the address once.
            Assert.Equal(2, File.ReadAllLines(marca).Length);
        }

        [Fact]
        public void Cierre_GuardaJuntasYNotasQueLaSiguienteAperturaMuestra()
        {
            Scene escena = Entorno.AbrirEscena();
            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();
                Entorno.Control<TextBox>(frm, "tbValorJuntaPared").Text = "6";
                Entorno.Control<TextBox>(frm, "tbValorJuntaSuelo").Text = "7";
                Entorno.Control<TextBox>(frm, "tbObservaciones").Text = "Cambiada";
                // Closing the window is what stores the joint values and the notes in the scene.
                frm.Close();

                // The values are read straight from the scene's custom infos.
                Assert.Equal(new[] { "6", "7", "Cambiada" }, new[] { "JUNTA_PARED", "JUNTA_SUELO", "FRM_OBSERVACIONES" }.Select(escena.SceneGetCustomInfo));
                // A second window opened on the same thread reads the values back from the scene.
                var otra = AbrirAsistente();
                Assert.Equal(new[] { "6", "7", "Cambiada" }, new[] { "tbValorJuntaPared", "tbValorJuntaSuelo", "tbObservaciones" }.Select(n => Texto(otra, n)));
            });
        }

        #endregion
    }
}
