namespace AsistCeramica.Forms
{
    partial class frmAcabadoJunta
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
            this.lElegirColor = new System.Windows.Forms.Label();
            this.bElegirColor = new System.Windows.Forms.Button();
            this.pColorSeleccionado = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbPegarEstilo = new System.Windows.Forms.ComboBox();
            this.bGuardarCambios = new System.Windows.Forms.Button();
            this.bSalir = new System.Windows.Forms.Button();
            this.pColorSeleccionado.SuspendLayout();
            this.SuspendLayout();
            // 
            // lElegirColor
            // 
            this.lElegirColor.AutoSize = true;
            this.lElegirColor.Location = new System.Drawing.Point(12, 26);
            this.lElegirColor.Name = "lElegirColor";
            this.lElegirColor.Size = new System.Drawing.Size(73, 18);
            this.lElegirColor.TabIndex = 0;
            this.lElegirColor.Text = "Elegir color";
            // 
            // bElegirColor
            // 
            this.bElegirColor.Location = new System.Drawing.Point(15, 60);
            this.bElegirColor.Name = "bElegirColor";
            this.bElegirColor.Size = new System.Drawing.Size(128, 32);
            this.bElegirColor.TabIndex = 1;
            this.bElegirColor.Text = "Más colores";
            this.bElegirColor.UseVisualStyleBackColor = true;
            this.bElegirColor.Click += new System.EventHandler(this.bElegirColor_Click);
            // 
            // pColorSeleccionado
            // 
            this.pColorSeleccionado.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pColorSeleccionado.Controls.Add(this.panel1);
            this.pColorSeleccionado.Location = new System.Drawing.Point(91, 19);
            this.pColorSeleccionado.Name = "pColorSeleccionado";
            this.pColorSeleccionado.Size = new System.Drawing.Size(52, 32);
            this.pColorSeleccionado.TabIndex = 2;
            this.pColorSeleccionado.DoubleClick += new System.EventHandler(this.pColorSeleccionado_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(-2, -2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(52, 32);
            this.panel1.TabIndex = 3;
            this.panel1.DoubleClick += new System.EventHandler(this.pColorSeleccionado_DoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 18);
            this.label1.TabIndex = 3;
            this.label1.Text = "Pegar estilo";
            // 
            // cbPegarEstilo
            // 
            this.cbPegarEstilo.FormattingEnabled = true;
            this.cbPegarEstilo.Location = new System.Drawing.Point(109, 102);
            this.cbPegarEstilo.Name = "cbPegarEstilo";
            this.cbPegarEstilo.Size = new System.Drawing.Size(308, 26);
            this.cbPegarEstilo.TabIndex = 4;
            this.cbPegarEstilo.SelectedIndexChanged += new System.EventHandler(this.cbPegarEstilo_SelectedIndexChanged);
            // 
            // bGuardarCambios
            // 
            this.bGuardarCambios.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bGuardarCambios.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bGuardarCambios.Location = new System.Drawing.Point(10, 138);
            this.bGuardarCambios.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bGuardarCambios.Name = "bGuardarCambios";
            this.bGuardarCambios.Size = new System.Drawing.Size(75, 75);
            this.bGuardarCambios.TabIndex = 5;
            this.bGuardarCambios.UseVisualStyleBackColor = true;
            this.bGuardarCambios.Click += new System.EventHandler(this.bGuardarCambios_Click);
            // 
            // bSalir
            // 
            this.bSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bSalir.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bSalir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSalir.Location = new System.Drawing.Point(342, 138);
            this.bSalir.Name = "bSalir";
            this.bSalir.Size = new System.Drawing.Size(75, 75);
            this.bSalir.TabIndex = 6;
            this.bSalir.UseVisualStyleBackColor = true;
            this.bSalir.Click += new System.EventHandler(this.bSalir_Click);
            // 
            // frmAcabadoJunta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(429, 225);
            this.Controls.Add(this.bSalir);
            this.Controls.Add(this.bGuardarCambios);
            this.Controls.Add(this.cbPegarEstilo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pColorSeleccionado);
            this.Controls.Add(this.bElegirColor);
            this.Controls.Add(this.lElegirColor);
            this.Font = new System.Drawing.Font("Open Sans", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmAcabadoJunta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Selecciona un color para cambiar la junta";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAcabadoJunta_FormClosing);
            this.Load += new System.EventHandler(this.frmAcabadoJunta_Load);
            this.pColorSeleccionado.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lElegirColor;
        private System.Windows.Forms.Button bElegirColor;
        private System.Windows.Forms.Panel pColorSeleccionado;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbPegarEstilo;
        private System.Windows.Forms.Button bGuardarCambios;
        private System.Windows.Forms.Button bSalir;
        private System.Windows.Forms.Panel panel1;
    }
}
