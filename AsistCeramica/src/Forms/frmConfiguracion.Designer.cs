namespace AsistCeramica.Forms
{
	partial class frmConfiguracion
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
			if (disposing && (components != null)) {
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
			this.pInstrucciones = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.lInstruccionesImg = new System.Windows.Forms.Label();
			this.pBotones = new System.Windows.Forms.Panel();
			this.bSalir = new System.Windows.Forms.Button();
			this.bGuardarCambios = new System.Windows.Forms.Button();
			this.pDataGrid = new System.Windows.Forms.Panel();
			this.dgvConfiguracion = new System.Windows.Forms.DataGridView();
			this.pInstrucciones.SuspendLayout();
			this.pBotones.SuspendLayout();
			this.pDataGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvConfiguracion)).BeginInit();
			this.SuspendLayout();
			// 
			// pInstrucciones
			// 
			this.pInstrucciones.BackColor = System.Drawing.Color.White;
			this.pInstrucciones.Controls.Add(this.button1);
			this.pInstrucciones.Controls.Add(this.lInstruccionesImg);
			this.pInstrucciones.Dock = System.Windows.Forms.DockStyle.Top;
			this.pInstrucciones.Location = new System.Drawing.Point(0, 0);
			this.pInstrucciones.Name = "pInstrucciones";
			this.pInstrucciones.Size = new System.Drawing.Size(985, 30);
			this.pInstrucciones.TabIndex = 12;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.White;
			this.button1.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Image = global::AsistCeramica.Properties.Resources.first1;
			this.button1.Location = new System.Drawing.Point(3, 2);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(32, 21);
			this.button1.TabIndex = 7;
			this.button1.UseVisualStyleBackColor = false;
			// 
			// lInstruccionesImg
			// 
			this.lInstruccionesImg.AutoSize = true;
			this.lInstruccionesImg.Font = new System.Drawing.Font("Open Sans", 10F);
			this.lInstruccionesImg.ForeColor = System.Drawing.Color.DimGray;
			this.lInstruccionesImg.Location = new System.Drawing.Point(34, 4);
			this.lInstruccionesImg.Name = "lInstruccionesImg";
			this.lInstruccionesImg.Size = new System.Drawing.Size(894, 19);
			this.lInstruccionesImg.TabIndex = 6;
			this.lInstruccionesImg.Text = "Esta configuración queda guardada en la carpeta del asistente. Las imágenes se gua" +
    "rdan en la carpeta de texturas de tu programa.";
			// 
			// pBotones
			// 
			this.pBotones.BackColor = System.Drawing.Color.White;
			this.pBotones.Controls.Add(this.bSalir);
			this.pBotones.Controls.Add(this.bGuardarCambios);
			this.pBotones.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pBotones.Location = new System.Drawing.Point(0, 402);
			this.pBotones.Name = "pBotones";
			this.pBotones.Size = new System.Drawing.Size(985, 92);
			this.pBotones.TabIndex = 11;
			// 
			// bSalir
			// 
			this.bSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bSalir.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.bSalir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bSalir.Image = global::AsistCeramica.Properties.Resources.Close;
			this.bSalir.Location = new System.Drawing.Point(894, 5);
			this.bSalir.Name = "bSalir";
			this.bSalir.Size = new System.Drawing.Size(87, 84);
			this.bSalir.TabIndex = 3;
			this.bSalir.UseVisualStyleBackColor = true;
			this.bSalir.Click += new System.EventHandler(this.bSalir_Click);
			// 
			// bGuardarCambios
			// 
			this.bGuardarCambios.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.bGuardarCambios.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bGuardarCambios.Image = global::AsistCeramica.Properties.Resources.OK;
			this.bGuardarCambios.Location = new System.Drawing.Point(6, 5);
			this.bGuardarCambios.Name = "bGuardarCambios";
			this.bGuardarCambios.Size = new System.Drawing.Size(87, 84);
			this.bGuardarCambios.TabIndex = 2;
			this.bGuardarCambios.UseVisualStyleBackColor = true;
			this.bGuardarCambios.Click += new System.EventHandler(this.bGuardarCambios_Click);
			// 
			// pDataGrid
			// 
			this.pDataGrid.Controls.Add(this.dgvConfiguracion);
			this.pDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pDataGrid.Location = new System.Drawing.Point(0, 30);
			this.pDataGrid.Name = "pDataGrid";
			this.pDataGrid.Size = new System.Drawing.Size(985, 372);
			this.pDataGrid.TabIndex = 13;
			// 
			// dgvConfiguracion
			// 
			this.dgvConfiguracion.AllowUserToAddRows = false;
			this.dgvConfiguracion.AllowUserToDeleteRows = false;
			this.dgvConfiguracion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvConfiguracion.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvConfiguracion.Location = new System.Drawing.Point(0, 0);
			this.dgvConfiguracion.Name = "dgvConfiguracion";
			this.dgvConfiguracion.Size = new System.Drawing.Size(985, 372);
			this.dgvConfiguracion.TabIndex = 14;
			// 
			// frmConfiguracion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(985, 494);
			this.Controls.Add(this.pDataGrid);
			this.Controls.Add(this.pInstrucciones);
			this.Controls.Add(this.pBotones);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmConfiguracion";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Configuración";
			this.pInstrucciones.ResumeLayout(false);
			this.pInstrucciones.PerformLayout();
			this.pBotones.ResumeLayout(false);
			this.pDataGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvConfiguracion)).EndInit();
			this.ResumeLayout(false);

		}
		private System.Windows.Forms.Panel pInstrucciones;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label lInstruccionesImg;
		private System.Windows.Forms.Panel pBotones;
		private System.Windows.Forms.Button bSalir;
		private System.Windows.Forms.Button bGuardarCambios;
		private System.Windows.Forms.Panel pDataGrid;
		private System.Windows.Forms.DataGridView dgvConfiguracion;
		#endregion
	}
}
