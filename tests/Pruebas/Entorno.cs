using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AsistCeramica.Utils;
using KD.SDK;

namespace Pruebas
{
    /// <summary>
    /// Lo que hace el host por el complemento en las pruebas: abre una escena escrita por la prueba,
    /// deja Config.cfg como recién instalado, ejecuta las ventanas en un hilo STA propio y contesta
    /// los diálogos modales para que ninguna prueba se quede esperando.
    /// </summary>
    static class Entorno
    {
        #region Escena de prueba

        /// <summary>
        /// Muro 1 (id 1) de 3000 x 2400 a 0° con una puerta de 900 x 2100 en x = 600; muro 2 (id 2) a 90°
        /// sin cerámica; un suelo de 2400 x 3000 girado 90°. En el muro 1 piezas sueltas de 600 x 300
        /// (BLB, 18 €/m²): 101 entera en (0, 0); 102 en (1200, 0), cortada por la puerta; 103 en
        /// (2700, 2250), cortada por el borde del muro y por el techo; 104 una media pieza "_4" y 105 la
        /// pieza "_1" de su módulo. En el suelo dos baldosas de 500 x 500 (PAV, 30 €/m² con IVA).
        /// </summary>
        public const string EscenaBase = @"
[Escena]
SI_GRIDMEASURETYPE = GM_FULLMILLIMETERS
SI_TITRE = Baño de prueba
@Base.ClientNom() = Núñez
@Base.ClientPrénom() = Begoña
@Base.SiteSociété() = Tienda Prueba
@Base.DevisNuméro() = P-77
@Scène.TVAPourcentage() = 10
Custom.FRM_OBSERVACIONES = Nota de prueba
Seleccion = 1

[Acabados BLB]
BLB-T1 = Tono 1
BLB-T2 = Tono 2
BLB-T3 = Tono 3

[Acabados PAV]
PAV-T1 = Tono 1
PAV-T2 = Tono 2
PAV-T3 = Tono 3

[Proveedor]
SI_SupplierName = Cerámicas Prueba
SI_Code = CPR
SI_City = Castellón

[Catalogo]
Fichero = CPR-REV
SCI_IsPriceWithTVA = 0
SCCTT_Purchase = BLB;Revestimiento;1.00;0.50;1.00;1.00
SCCTT_SellFinished = BLB;Revestimiento;1.00;1.00;2.00;2.00

[Catalogo]
Fichero = CPR-PAV
SCI_IsPriceWithTVA = 1
SCCTT_SellFinished = PAV;Pavimento;1.00;1.00;2.00;2.00

[Plantilla BLB]
OI_OBJECT_TYPE = 24
Muro = 1
INFO_COMMENT = Blanco brillo
INFO_FAMILY_CODE = BLB
INFO_FAMILY_NAME = BLANCO BRILLO
OI_CATALOGNAME = CPR-REV Revestimientos
OI_CATALOGREFERENCE = REV-BLB
OI_CATALOGPRICE = 18
OI_DIMX = 600
OI_DIMY = 300
OI_DIMZ = 8
OI_MEASURETYPE = 38
SURFACE_COMPLEMENT = 24
MATERIAL = 24
INFO_SPCA_JOINT_COL = 255255255,@1;255255255,@1
Script = DM(-1);JUNTA(""junta""=2);
Acabado.0 = BLB

[Plantilla PAV]
OI_OBJECT_TYPE = 24
INFO_COMMENT = Cemento gris
INFO_FAMILY_CODE = PAV
INFO_FAMILY_NAME = CEMENTO GRIS
OI_CATALOGNAME = CPR-PAV Pavimentos
OI_CATALOGREFERENCE = PAV-CEM
OI_CATALOGPRICE = 30
OI_DIMX = 500
OI_DIMY = 500
OI_DIMZ = 10
OI_MEASURETYPE = 38
SURFACE_COMPLEMENT = 24
MATERIAL = 24
INFO_SPCA_JOINT_COL = 128128128,@1;128128128,@1
Script = DM(-1);JUNTA(""junta""=3);
Acabado.0 = PAV

[Objetos]
Id=1 | OI_OBJECT_TYPE=7 | OI_NAME=Muro | OI_REFERENCE=MURO-1 | OI_POSX=0 | OI_POSY=0 | OI_DIMX=3000 | OI_DIMY=100 | OI_DIMZ=2400 | OI_OXY=0
Id=2 | OI_OBJECT_TYPE=7 | OI_NAME=Muro | OI_REFERENCE=MURO-2 | OI_POSX=3000 | OI_POSY=0 | OI_DIMX=2400 | OI_DIMY=100 | OI_DIMZ=2400 | OI_OXY=90
Id=5 | OI_OBJECT_TYPE=4 | SURFACE_COMPLEMENT=4 | OI_NAME=Suelo | OI_POSX=3000 | OI_POSY=0 | OI_DIMX=2400 | OI_DIMY=3000 | OI_DIMZ=20 | OI_OXY=90 | SURFACE=7.2
Id=11 | OI_OBJECT_TYPE=1 | Muro=1 | OI_NAME=Puerta | OI_POSX=600 | OI_POSY=0 | OI_POSZ=0 | OI_DIMX=900 | OI_DIMY=100 | OI_DIMZ=2100
Id=101 | Plantilla=BLB | OI_REFERENCE=BLB_SD_3_3060_SD | OI_POSX=0 | OI_POSY=0 | OI_POSZ=0
Id=102 | Plantilla=BLB | OI_REFERENCE=BLB_SD_3_3060_SD | OI_POSX=1200 | OI_POSY=0 | OI_POSZ=0
Id=103 | Plantilla=BLB | OI_REFERENCE=BLB_SD_3_3060_SD | OI_POSX=2700 | OI_POSY=0 | OI_POSZ=2250
Id=104 | Plantilla=BLB | OI_REFERENCE=BLB_4_3_3060_MH | OI_POSX=1800 | OI_POSY=0 | OI_POSZ=600 | OI_DIMX=1200 | OI_DIMY=600
Id=105 | Plantilla=BLB | OI_REFERENCE=BLB_1_3_3060_MH | OI_POSX=1800 | OI_POSY=0 | OI_POSZ=600 | OI_DIMX=1200 | OI_DIMY=600
Id=201 | Plantilla=PAV | OI_REFERENCE=PAV_SD_3_5050_SD | OI_POSX=0 | OI_POSY=0 | OI_POSZ=0
Id=202 | Plantilla=PAV | OI_REFERENCE=PAV_SD_3_5050_SD | OI_POSX=500 | OI_POSY=0 | OI_POSZ=0
";

        /// <summary>Escribe la escena (la base con las líneas dadas cambiadas) y la abre como el host.</summary>
        public static Scene AbrirEscena(params string[] cambios)
        {
            string texto = EscenaBase;
            foreach (string cambio in cambios)
            {
                // "antes => después" cambia un texto de la escena base; sin flecha se añade al final
                int flecha = cambio.IndexOf(" => ", StringComparison.Ordinal);
                texto = flecha < 0 ? texto + cambio + Environment.NewLine : texto.Replace(cambio.Substring(0, flecha), cambio.Substring(flecha + 4));
            }
            string ruta = Path.Combine(Path.GetTempPath(), "escena-prueba-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(ruta, texto, Encoding.UTF8);
            Appli.AbrirEscena(ruta);
            return new Appli().Scene;
        }

        /// <summary>Config.cfg como en la primera ejecución: se borra y se vuelven a escribir sus valores por defecto.</summary>
        public static string ReiniciarConfig()
        {
            string ruta = Configuracion.PathPlugin + "Config.cfg";
            File.Delete(ruta);
            Configuracion.LeerConfig();
            return ruta;
        }

        #endregion

        #region Ventanas

        /// <summary>Ejecuta la acción en un hilo STA, como el hilo de ventanas del host, y devuelve su excepción si la hay.</summary>
        public static void EnHiloVentanas(Action accion)
        {
            Exception error = null;
            var hilo = new Thread(() =>
            {
                try { accion(); }
                catch (Exception ex) { error = ex; }
                finally
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                }
            });
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.Start();
            if (!hilo.Join(TimeSpan.FromMinutes(2))) throw new TimeoutException("La acción no terminó");
            if (error != null) throw new TargetInvocationException(error);
        }

        /// <summary>
        /// Ejecuta la acción contestando cada diálogo modal que abra: el preparador puede rellenarlo
        /// antes (el color, la opción, el fichero); si sigue abierto se cierra con la respuesta dada,
        /// salvo el de ficheros, que cierra su botón. Se hace fuera del Tick, para que un diálogo
        /// abierto desde otro también se conteste, y se repite mientras siga abierto.
        /// Devuelve el título y los textos de cada diálogo contestado.
        /// </summary>
        public static List<string> ContestandoDialogos(DialogResult respuesta, Action accion, Action<Form> preparador = null)
        {
            var vistos = new List<string>();
            var contestados = new HashSet<Form>();
            var temporizador = new System.Windows.Forms.Timer { Interval = 200 };
            temporizador.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible).ToList())
                {
                    if (contestados.Add(f))
                    {
                        // El MessageBox de Mono dibuja su mensaje, que no está en ningún control
                        FieldInfo mensaje = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        vistos.Add(f.Text + ": " + (mensaje != null ? mensaje.GetValue(f) + " | " : "") + string.Join(" | ", Controles(f).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t))));
                    }
                    f.BeginInvoke((Action)(() =>
                    {
                        if (preparador != null) preparador(f);
                        if (!f.IsDisposed && f.Visible && !EsDialogoDeFicheros(f)) f.DialogResult = respuesta;
                    }));
                }
            };
            temporizador.Start();
            try { accion(); }
            finally { temporizador.Stop(); temporizador.Dispose(); }
            return vistos;
        }

        static bool EsDialogoDeFicheros(Form dialogo)
        {
            return Controles(dialogo).OfType<Button>().Any(b => b.Text == "Open" || b.Text == "Save");
        }

        /// <summary>En el diálogo de ficheros de Mono: escribe la ruta en lugar del nombre propuesto y pulsa Abrir o Guardar.</summary>
        public static void ElegirFichero(Form dialogo, string nombrePropuesto, string ruta)
        {
            ComboBox nombre = Controles(dialogo).OfType<ComboBox>().FirstOrDefault(c => c.Text == nombrePropuesto || c.Text == ruta);
            if (nombre == null) return;
            nombre.Text = ruta;
            Controles(dialogo).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        public static IEnumerable<Control> Controles(Control padre)
        {
            foreach (Control c in padre.Controls)
            {
                yield return c;
                foreach (Control h in Controles(c)) yield return h;
            }
        }

        public static T Control<T>(Control padre, string nombre) where T : Control
        {
            return (T)Controles(padre).First(c => c.Name == nombre);
        }

        /// <summary>Llama a un método privado, como lo hace el evento de la ventana que lo enlaza.</summary>
        public static object Llamar(object objeto, string metodo, params object[] argumentos)
        {
            MethodInfo info = objeto.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { return info.Invoke(objeto, argumentos); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>Da valor a un campo privado, como lo deja el evento que lo rellena.</summary>
        public static void Asignar(object objeto, string campo, object valor)
        {
            objeto.GetType().GetField(campo, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(objeto, valor);
        }

        #endregion
    }
}
