using System.Windows.Forms;
using KD.SDK;

namespace AsistCeramica.Forms
{
	partial class frmConfirmaciones
	{
		/// <summary>
		/// Variable del diseñador necesaria.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Limpiar los recursos que se estén usando.
		/// </summary>
		/// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null and only the base
			// disposal runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Código generado por el Diseñador de Windows Forms

		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfirmaciones));
			this.pBotones = new System.Windows.Forms.Panel();
			this.bGuardarCambios = new System.Windows.Forms.Button();
			this.rbOptionSelectedItems = new System.Windows.Forms.RadioButton();
			this.rbAllItems = new System.Windows.Forms.RadioButton();
			this.pOpciones = new System.Windows.Forms.Panel();
			this.lInstrucciones1 = new System.Windows.Forms.Label();
			this.pBotones.SuspendLayout();
			this.pOpciones.SuspendLayout();
			this.SuspendLayout();
			// 
			// pBotones
			// 
			this.pBotones.Controls.Add(this.bGuardarCambios);
			this.pBotones.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pBotones.Location = new System.Drawing.Point(0, 93);
			this.pBotones.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pBotones.Name = "pBotones";
			this.pBotones.Size = new System.Drawing.Size(605, 86);
			this.pBotones.TabIndex = 0;
			// 
			// bGuardarCambios
			// 
			this.bGuardarCambios.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.bGuardarCambios.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bGuardarCambios.Image = ((System.Drawing.Image)(resources.GetObject("bGuardarCambios.Image")));
			this.bGuardarCambios.Location = new System.Drawing.Point(525, 5);
			this.bGuardarCambios.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.bGuardarCambios.Name = "bGuardarCambios";
			this.bGuardarCambios.Size = new System.Drawing.Size(75, 75);
			this.bGuardarCambios.TabIndex = 4;
			this.bGuardarCambios.UseVisualStyleBackColor = true;
			this.bGuardarCambios.Click += new System.EventHandler(this.bGuardarCambios_Click);
			// 
			// rbOptionSelectedItems
			// 
			this.rbOptionSelectedItems.AutoSize = true;
			this.rbOptionSelectedItems.Location = new System.Drawing.Point(12, 31);
			this.rbOptionSelectedItems.Name = "rbOptionSelectedItems";
			this.rbOptionSelectedItems.Size = new System.Drawing.Size(230, 22);
			this.rbOptionSelectedItems.TabIndex = 9;
			this.rbOptionSelectedItems.TabStop = true;
			this.rbOptionSelectedItems.Text = "Aplicar a los objetos seleccionados";
			this.rbOptionSelectedItems.UseVisualStyleBackColor = true;
			this.rbOptionSelectedItems.CheckedChanged += new System.EventHandler(this.rbOptionSelectedItems_CheckedChanged);
			// 
			// rbAllItems
			// 
			this.rbAllItems.AutoSize = true;
			this.rbAllItems.Location = new System.Drawing.Point(12, 59);
			this.rbAllItems.Name = "rbAllItems";
			this.rbAllItems.Size = new System.Drawing.Size(182, 22);
			this.rbAllItems.TabIndex = 10;
			this.rbAllItems.TabStop = true;
			this.rbAllItems.Text = "Aplicar a todos los objetos";
			this.rbAllItems.UseVisualStyleBackColor = true;
			this.rbAllItems.CheckedChanged += new System.EventHandler(this.rbAllItems_CheckedChanged);
			// 
			// pOpciones
			// 
			this.pOpciones.Controls.Add(this.rbAllItems);
			this.pOpciones.Controls.Add(this.rbOptionSelectedItems);
			this.pOpciones.Controls.Add(this.lInstrucciones1);
			this.pOpciones.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pOpciones.Location = new System.Drawing.Point(0, 0);
			this.pOpciones.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pOpciones.Name = "pOpciones";
			this.pOpciones.Size = new System.Drawing.Size(605, 93);
			this.pOpciones.TabIndex = 1;
			// 
			// lInstrucciones1
			// 
			this.lInstrucciones1.AutoSize = true;
			this.lInstrucciones1.Location = new System.Drawing.Point(12, 9);
			this.lInstrucciones1.Name = "lInstrucciones1";
			this.lInstrucciones1.Size = new System.Drawing.Size(417, 18);
			this.lInstrucciones1.TabIndex = 8;
			this.lInstrucciones1.Text = "Se detectaron objetos seleccionados en la escena. ¿Qué desea hacer?";
			// 
			// frmConfirmaciones
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(605, 179);
			this.Controls.Add(this.pOpciones);
			this.Controls.Add(this.pBotones);
			this.Font = new System.Drawing.Font("Open Sans", 9.75F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "frmConfirmaciones";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Se seleccionaron objetos en la escena ...";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConfirmaciones_FormClosing);
			this.pBotones.ResumeLayout(false);
			this.pOpciones.ResumeLayout(false);
			this.pOpciones.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pBotones;
		private System.Windows.Forms.Button bGuardarCambios;
		private System.Windows.Forms.Panel pOpciones;
		private System.Windows.Forms.Label lInstrucciones1;
		/// <summary>
		/// Both radio buttons share pOpciones, so checking one unchecks the other; the closing
		/// handler reads only these two.
		/// </summary>
		private System.Windows.Forms.RadioButton rbAllItems;
		private System.Windows.Forms.RadioButton rbOptionSelectedItems;
	}
}
