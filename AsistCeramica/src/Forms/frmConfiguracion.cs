/*
 * Shows the configuration as an editable grid bound to the table from
 * Configuracion.ConfigToDataTable; saving passes that same bound table, with the user's edits, to
 * Configuracion.GuardarConfigFromForm and then closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using KD.SDK;
using AsistCeramica.Utils;

namespace AsistCeramica.Forms
{
	public partial class frmConfiguracion : Form
	{
		public frmConfiguracion()
		{
			InitializeComponent();

			dgvConfiguracion.DataSource = Configuracion.ConfigToDataTable();
			dgvConfiguracion.Columns[0].Width = 200;
			// Locking the first column leaves only the second column editable.
			dgvConfiguracion.Columns[0].ReadOnly = true;
			dgvConfiguracion.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}

		private void bSalir_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void bGuardarCambios_Click(object sender, EventArgs e)
		{
			Configuracion.GuardarConfigFromForm((DataTable)dgvConfiguracion.DataSource);
			Close();
		}
	}
}
