/*
 * Asks whether an operation applies to the selected objects or to all of them, and records the
 * answer in the scene. The result starts as Cancel, so closing without the save button goes
 * through a cancel confirmation. The save button sets OK, and FormClosing then requires a checked
 * option before writing it into the scene's custom info.
 */
using System;
using KD.SDK;
using System.Windows.Forms;
using AsistCeramica.Utils;

namespace AsistCeramica.Forms
{
	public partial class frmConfirmaciones : Form
	{
		#region Constantes
			public const int SIN_SELECCION = -1;
			public const int SELECCIONADOS = 1;
			public const int TODOS = 2;
		#endregion

		#region Variables
			private Scene _Scene = null;
			private int _OpcionSeleccionada;
		#endregion

		#region Constructor

			public frmConfirmaciones(Scene scene)
			{
				InitializeComponent();

				_Scene = scene;

				DialogResult = DialogResult.Cancel;
				_OpcionSeleccionada = SIN_SELECCION;
			}
		#endregion

		#region Propiedades
			public int OpcionSeleccionada
			{
				get { return _OpcionSeleccionada; }
				set { _OpcionSeleccionada = value; }
			}
		#endregion

		#region Eventos
			private void frmConfirmaciones_FormClosing(object sender, FormClosingEventArgs e)
			{
				bool haySeleccion = rbOptionSelectedItems.Checked || rbAllItems.Checked;

				if (DialogResult == DialogResult.Cancel)
				{
					if (MessageBox.Show("Vas a cancelar el proceso. ¿Estás seguro?.", "Atención", MessageBoxButtons.OKCancel) != DialogResult.OK)
					{
						e.Cancel = true;
						DialogResult = DialogResult.Cancel;
					}
					return;
				}

				// An OK result with no option checked stops the close and puts the result back to
				// Cancel.
				if (!haySeleccion)
				{
					MessageBox.Show("Has de seleccionar una de las dos opciones para poder continuar.", "Atención");
					DialogResult = DialogResult.Cancel;
					e.Cancel = true;
					return;
				}

				int opcion = rbAllItems.Checked ? TODOS : rbOptionSelectedItems.Checked ? SELECCIONADOS : SIN_SELECCION;
				_Scene.SceneSetCustomInfo(opcion.ToString(), Constantes.FRM_CONFIRMACIONES_OPCION_SELECCIONADA);
			}

			private void bGuardarCambios_Click(object sender, EventArgs e)
			{
				DialogResult = DialogResult.OK;
			}

			private void rbOptionSelectedItems_CheckedChanged(object sender, EventArgs e)
			{
				// Unchecking leaves the value alone. Switching options therefore ends on the newly
				// checked one, whatever order the two events fire in.
				_OpcionSeleccionada = rbOptionSelectedItems.Checked ? SELECCIONADOS : _OpcionSeleccionada;
			}

			private void rbAllItems_CheckedChanged(object sender, EventArgs e)
			{
				_OpcionSeleccionada = rbAllItems.Checked ? TODOS : _OpcionSeleccionada;
			}

		#endregion
	}
}
