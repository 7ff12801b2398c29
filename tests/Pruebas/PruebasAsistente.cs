using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AsistCeramica;
using AsistCeramica.Classes;
using AsistCeramica.Forms;
using AsistCeramica.Utils;
using KD.SDK;
using KD.SDK.SceneEnum;
using Xunit;

namespace Pruebas
{
    /// <summary>Los trabajos del asistente, en una escena escrita por la prueba y abierta en el host de prueba.</summary>
    public class PruebasAsistente
    {
        public PruebasAsistente()
        {
            Entorno.ReiniciarConfig();
        }

        /// <summary>Lo que hace el host: crea el Plugin, le deja registrar su opción y la llama; devuelve la ventana principal.</summary>
        static frmPrincipal AbrirAsistente()
        {
            var plugin = new Plugin();
            plugin.OnAppStartAfter(0);
            plugin.MainProcess(0);
            Application.DoEvents();
            return Application.OpenForms.OfType<frmPrincipal>().Single();
        }

        static string Texto(Control ventana, string nombre)
        {
            return Entorno.Control<Control>(ventana, nombre).Text;
        }

        [Fact]
        public void Explorar()
        {
            Entorno.AbrirEscena();
            Entorno.EnHiloVentanas(() =>
            {
                var frm = AbrirAsistente();
                foreach (var c in Entorno.Controles(frm).Where(c => c is TextBox || c is ComboBox || c is Label))
                    Console.WriteLine(c.Name + " = " + c.Text);
                foreach (var g in Entorno.Controles(frm).OfType<DataGridView>())
                {
                    Console.WriteLine("GRID " + g.Name);
                    foreach (DataGridViewRow r in g.Rows)
                        Console.WriteLine("  " + string.Join(" | ", r.Cells.Cast<DataGridViewCell>().Select(x => x.FormattedValue)));
                }
            });
        }
    }
}
