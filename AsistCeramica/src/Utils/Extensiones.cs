/*
 * Adds a DataGridView extension that creates a column bound to the data property of the same name,
 * then sets its header, width, sizing mode, read-only flag and visibility.
 */
using System.Windows.Forms;

namespace AsistCeramica.Utils
{
    public static class Extensiones
    {
        public static void AddColumn(this DataGridView dgv, string nombre, string cabecera, int width, DataGridViewAutoSizeColumnMode? mode = null, bool readOnly = true, bool visible = true)
        {
            dgv.Columns.Add(nombre, cabecera);
            dgv.Columns[nombre].DataPropertyName = nombre;
            // A width of 0 or less keeps the grid's default width.
            if (width > 0)
            {
                dgv.Columns[nombre].Width = width;
            }

            // A null mode leaves the column's default auto-size setting unchanged.
            if (mode != null)
            {
                dgv.Columns[nombre].AutoSizeMode = (DataGridViewAutoSizeColumnMode)mode;
            }

            dgv.Columns[nombre].ReadOnly = readOnly;
            dgv.Columns[nombre].Visible = visible;
        }
    }
}
