namespace AsistCeramica.Forms
{
    partial class frmInformacionPrecios
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pBotones = new System.Windows.Forms.Panel();
            this.bGuardarCambios = new System.Windows.Forms.Button();
            this.lInformaciones = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbCuotaDeIva = new System.Windows.Forms.TextBox();
            this.lCatalogoProveedor = new System.Windows.Forms.Label();
            this.tbProveedor = new System.Windows.Forms.TextBox();
            this.pOpciones = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lMargenes = new System.Windows.Forms.Label();
            this.pTablaMargenes = new System.Windows.Forms.Panel();
            this.dgvMargenes = new System.Windows.Forms.DataGridView();
            this.pBotones.SuspendLayout();
            this.pOpciones.SuspendLayout();
            this.pTablaMargenes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMargenes)).BeginInit();
            this.SuspendLayout();
            // 
            // pBotones
            // 
            this.pBotones.Controls.Add(this.bGuardarCambios);
            this.pBotones.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBotones.Location = new System.Drawing.Point(0, 224);
            this.pBotones.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pBotones.Name = "pBotones";
            this.pBotones.Size = new System.Drawing.Size(605, 86);
            this.pBotones.TabIndex = 0;
            // 
            // bGuardarCambios
            // 
            this.bGuardarCambios.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bGuardarCambios.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bGuardarCambios.Location = new System.Drawing.Point(525, 5);
            this.bGuardarCambios.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bGuardarCambios.Name = "bGuardarCambios";
            this.bGuardarCambios.Size = new System.Drawing.Size(75, 75);
            this.bGuardarCambios.TabIndex = 4;
            this.bGuardarCambios.UseVisualStyleBackColor = true;
            this.bGuardarCambios.Click += new System.EventHandler(this.bGuardarCambios_Click);
            // 
            // lInformaciones
            // 
            this.lInformaciones.AutoSize = true;
            this.lInformaciones.Location = new System.Drawing.Point(12, 9);
            this.lInformaciones.Name = "lInformaciones";
            this.lInformaciones.Size = new System.Drawing.Size(223, 18);
            this.lInformaciones.TabIndex = 8;
            this.lInformaciones.Text = "Datos de la configuración de precios";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(424, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 18);
            this.label1.TabIndex = 11;
            this.label1.Text = "Cuota de IVA";
            // 
            // tbCuotaDeIva
            // 
            this.tbCuotaDeIva.Location = new System.Drawing.Point(515, 43);
            this.tbCuotaDeIva.Name = "tbCuotaDeIva";
            this.tbCuotaDeIva.ReadOnly = true;
            this.tbCuotaDeIva.Size = new System.Drawing.Size(61, 25);
            this.tbCuotaDeIva.TabIndex = 12;
            this.tbCuotaDeIva.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lCatalogoProveedor
            // 
            this.lCatalogoProveedor.AutoSize = true;
            this.lCatalogoProveedor.Location = new System.Drawing.Point(12, 46);
            this.lCatalogoProveedor.Name = "lCatalogoProveedor";
            this.lCatalogoProveedor.Size = new System.Drawing.Size(122, 18);
            this.lCatalogoProveedor.TabIndex = 13;
            this.lCatalogoProveedor.Text = "Proveedor cargado";
            // 
            // tbProveedor
            // 
            this.tbProveedor.Location = new System.Drawing.Point(140, 43);
            this.tbProveedor.Name = "tbProveedor";
            this.tbProveedor.ReadOnly = true;
            this.tbProveedor.Size = new System.Drawing.Size(278, 25);
            this.tbProveedor.TabIndex = 14;
            // 
            // pOpciones
            // 
            this.pOpciones.Controls.Add(this.label2);
            this.pOpciones.Controls.Add(this.lMargenes);
            this.pOpciones.Controls.Add(this.tbProveedor);
            this.pOpciones.Controls.Add(this.lCatalogoProveedor);
            this.pOpciones.Controls.Add(this.tbCuotaDeIva);
            this.pOpciones.Controls.Add(this.label1);
            this.pOpciones.Controls.Add(this.lInformaciones);
            this.pOpciones.Dock = System.Windows.Forms.DockStyle.Top;
            this.pOpciones.Location = new System.Drawing.Point(0, 0);
            this.pOpciones.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pOpciones.Name = "pOpciones";
            this.pOpciones.Size = new System.Drawing.Size(605, 106);
            this.pOpciones.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(582, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 18);
            this.label2.TabIndex = 16;
            this.label2.Text = "%";
            // 
            // lMargenes
            // 
            this.lMargenes.AutoSize = true;
            this.lMargenes.Location = new System.Drawing.Point(12, 79);
            this.lMargenes.Name = "lMargenes";
            this.lMargenes.Size = new System.Drawing.Size(67, 18);
            this.lMargenes.TabIndex = 15;
            this.lMargenes.Text = "Margenes";
            // 
            // pTablaMargenes
            // 
            this.pTablaMargenes.Controls.Add(this.dgvMargenes);
            this.pTablaMargenes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTablaMargenes.Location = new System.Drawing.Point(0, 106);
            this.pTablaMargenes.Name = "pTablaMargenes";
            this.pTablaMargenes.Size = new System.Drawing.Size(605, 118);
            this.pTablaMargenes.TabIndex = 2;
            // 
            // dgvMargenes
            // 
            this.dgvMargenes.AllowUserToAddRows = false;
            this.dgvMargenes.AllowUserToDeleteRows = false;
            this.dgvMargenes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMargenes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMargenes.Location = new System.Drawing.Point(0, 0);
            this.dgvMargenes.Name = "dgvMargenes";
            this.dgvMargenes.ReadOnly = true;
            this.dgvMargenes.Size = new System.Drawing.Size(605, 118);
            this.dgvMargenes.TabIndex = 0;
            // 
            // frmInformacionPrecios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(605, 310);
            this.Controls.Add(this.pTablaMargenes);
            this.Controls.Add(this.pOpciones);
            this.Controls.Add(this.pBotones);
            this.Font = new System.Drawing.Font("Open Sans", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmInformacionPrecios";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Información para calculo de precios";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInformacionPrecios_FormClosing);
            this.Load += new System.EventHandler(this.frmInformacionPrecios_Load);
            this.pBotones.ResumeLayout(false);
            this.pOpciones.ResumeLayout(false);
            this.pOpciones.PerformLayout();
            this.pTablaMargenes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMargenes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pBotones;
        private System.Windows.Forms.Button bGuardarCambios;
        private System.Windows.Forms.Label lInformaciones;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbCuotaDeIva;
        private System.Windows.Forms.Label lCatalogoProveedor;
        private System.Windows.Forms.TextBox tbProveedor;
        private System.Windows.Forms.Panel pOpciones;
        private System.Windows.Forms.Label lMargenes;
        private System.Windows.Forms.Panel pTablaMargenes;
        private System.Windows.Forms.DataGridView dgvMargenes;
        private System.Windows.Forms.Label label2;
    }
}
