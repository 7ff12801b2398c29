/*
 * Shows a dialog for choosing a grout colour and a paste scope: clickable palette swatches and a
 * colour dialog both set the back colour of a preview panel, and a combo box holds the scope text.
 * The caller reads ColorSeleccionado and OpcionSeleccionada after the dialog closes with OK,
 * because the closing handler copies the panel colour and combo text into them at that point.
 * Closing while DialogResult is still Cancel asks for confirmation, and the user can refuse, which
 * keeps the form open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AsistCeramica.Forms
{
    public partial class frmAcabadoJunta : Form
    {
        /// <summary>
        /// Passed as paredSuelo; only MODO_PARED adds the fifth scope option, and any other value
        /// leaves four.
        /// </summary>
        public const int MODO_PARED = 0;
        public const int MODO_SUELO = 1;

        Color _ColorSeleccionado;
        string _OpcionSeleccionada;

        public Color ColorSeleccionado { get { return _ColorSeleccionado; } set { _ColorSeleccionado = value; } }
        public string OpcionSeleccionada { get { return _OpcionSeleccionada; } set { _OpcionSeleccionada = value; } }

        public frmAcabadoJunta(int paredSuelo, bool haySeleccion = false)
        {
            InitializeComponent();

            // Starts as Cancel so that closing with the title-bar button counts as a cancel and
            // goes through the confirmation in FormClosing.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

           
            cbPegarEstilo.Items.Add("Ninguno");         //0
            cbPegarEstilo.Items.Add("Selección");       //1
            cbPegarEstilo.Items.Add("Identicos");
            cbPegarEstilo.Items.Add("Todos");           // 3-> por defecto
            if (paredSuelo == MODO_PARED) 
                cbPegarEstilo.Items.Add("Muro seleccionado");   //4

            cbPegarEstilo.SelectedIndex = 3;
            if (haySeleccion)
                cbPegarEstilo.SelectedIndex = 1;

            // The palette starts at x 158, to the right of the preview panel that ends at x 143,
            // on the same top line at y 19.
            MakeColorPalette(this, 158, 19, Color_Click);
        }

        private void bElegirColor_Click(object sender, EventArgs e)
        {
            SeleccionarColor();
        }

        private void pColorSeleccionado_DoubleClick(object sender, EventArgs e)
        {
            SeleccionarColor();
        }

        /// <summary>
        /// Opens the colour dialog with the custom-colour section expanded; on any result but OK,
        /// the preview and the property stay as they were.
        /// </summary>
        private void SeleccionarColor() 
        {
            ColorDialog dlg = new ColorDialog();
            dlg.AllowFullOpen = true;
            dlg.FullOpen = true;

            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            pColorSeleccionado.BackColor = dlg.Color;
            ColorSeleccionado = pColorSeleccionado.BackColor;
        }

        private void cbPegarEstilo_SelectedIndexChanged(object sender, EventArgs e)
        {
            OpcionSeleccionada = cbPegarEstilo.Text;
        }

        private void frmAcabadoJunta_Load(object sender, EventArgs e)
        {
            CargaImagenes();
        }

        #region Formulario
        /// <summary>
        /// With Cancel, a Cancel answer in the message box sets e.Cancel and the form stays open,
        /// while an OK answer lets it close with the fields unchanged. Otherwise the panel colour
        /// and combo text are copied into the fields, which is how a palette click, which only
        /// changes the panel, reaches ColorSeleccionado.
        /// </summary>
        private void frmAcabadoJunta_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                if (MessageBox.Show("No se realizarán cambios sobre los colores de junta. ¿Está seguro?",
                    "¡Atención!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                _ColorSeleccionado = this.pColorSeleccionado.BackColor;
                _OpcionSeleccionada = this.cbPegarEstilo.Text;
            }
        }


        private void bGuardarCambios_Click(object sender, EventArgs e)
        {
            // Setting OK before Close makes FormClosing take the branch that stores the chosen
            // values instead of asking for confirmation.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void bSalir_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion Formulario

        #region Métodos
        /// <summary>
        /// The button and icon images are loaded only when OK.png exists under the resource path;
        /// otherwise both buttons stay blank, since they have no text.
        /// </summary>
        private void CargaImagenes()
        {
            if (System.IO.File.Exists(Utils.Configuracion.PathImagenesResources + "OK.png"))
            {
                bGuardarCambios.Image = Image.FromFile(Utils.Configuracion.PathImagenesResources + "OK.png");
                bSalir.Image = Image.FromFile(Utils.Configuracion.PathImagenesResources + "Close.png");
                this.Icon = new Icon(Utils.Configuracion.PathImagenesResources + "logoin.ico");
            }
        }

        void MakeColorPalette(Control parent, int x, int y,
            EventHandler event_handler)
        {
            Color[] colors = 
            {
            Color.White,
            Color.FromArgb(0xFF, 0xFF, 0xC0, 0xC0), // LightRed
            Color.FromArgb(0xFF, 0xFF, 0xE0, 0xC0), // LightOrange
            Color.FromArgb(0xFF, 0xFF, 0xFF, 0xC0), // LightYellow
            Color.FromArgb(0xFF, 0xC0, 0xFF, 0xC0), // LightGreen
            Color.FromArgb(0xFF, 0xC0, 0xFF, 0xFF), // LightCyan
            Color.FromArgb(0xFF, 0xC0, 0xC0, 0xFF), // LightBlue
            Color.FromArgb(0xFF, 0xFF, 0xC0, 0xFF), // LightMagenta
            Color.FromArgb(0xFF, 0xE0, 0xE0, 0xE0), // LightGray
            Color.FromArgb(0xFF, 0xFF, 0x80, 0x80), // Red
            Color.FromArgb(0xFF, 0xFF, 0xC0, 0x80), // Orange
            Color.FromArgb(0xFF, 0xFF, 0xFF, 0x80), // Yellow
            Color.FromArgb(0xFF, 0x80, 0xFF, 0x80), // Green
            Color.FromArgb(0xFF, 0x80, 0xFF, 0xFF), // Cyan
            Color.FromArgb(0xFF, 0x80, 0x80, 0xFF), // Blue
            Color.FromArgb(0xFF, 0xFF, 0x80, 0xFF), // Magenta
            Color.Silver,
            Color.Red,
            Color.FromArgb(0xFF, 0xFF, 0x80, 0x00), // Orange
            Color.Yellow,
            Color.Lime,
            Color.Cyan,
            Color.Blue,
            Color.Fuchsia,
            Color.Gray,
            Color.FromArgb(0xFF, 0xC0, 0x00, 0x00), // DarkRed
            Color.FromArgb(0xFF, 0xC0, 0x40, 0x00), // DarkOrange
            Color.FromArgb(0xFF, 0xC0, 0xC0, 0x00), // DarkYellow
            Color.FromArgb(0xFF, 0x00, 0xC0, 0x00), // DarkGreen
            Color.FromArgb(0xFF, 0x00, 0xC0, 0xC0), // DarkCyan
            Color.FromArgb(0xFF, 0x00, 0x00, 0xC0), // DarkBlue
            Color.FromArgb(0xFF, 0xC0, 0x00, 0xC0), // DarkMagenta
            Color.FromArgb(0xFF, 0x40, 0x40, 0x40),
            Color.Maroon,
            Color.FromArgb(0xFF, 0x80, 0x40, 0x00), // Brown
            Color.Olive,
            Color.Green,
            Color.Teal,
            Color.Navy,
            Color.Purple,
            Color.Black,
            Color.FromArgb(0xFF, 0x40, 0x00, 0x00),
            Color.FromArgb(0xFF, 0x80, 0x40, 0x40),
            Color.FromArgb(0xFF, 0x40, 0x40, 0x00),
            Color.FromArgb(0xFF, 0x00, 0x40, 0x00),
            Color.FromArgb(0xFF, 0x00, 0x40, 0x40),
            Color.FromArgb(0xFF, 0x00, 0x00, 0x40),
            Color.FromArgb(0xFF, 0x40, 0x00, 0x40),
            };

            // Lays out 3 rows of 11 swatches, each 20 pixels on a 24-pixel step, so a row spans
            // 260 pixels; the swatch at row 1, column 2 sits at (x+48, y+24) and takes colors[13].
            int y0 = y;
            for (int row = 0; row < 3; row++)
            {
                int x0 = x;
                for (int col = 0; col < 11; col++)
                {
                    // Make the PictureBox.
                    PictureBox pic = new PictureBox()
                    {
                        Parent = parent
                    };
                    // Every swatch shares the same handler, which reads the colour back from the
                    // sender's BackColor.
                    pic.Click += event_handler;
                    pic.BackColor = colors[row * 11 + col];
                    pic.Size = new Size(20, 20);
                    pic.Location = new Point(x0, y0);
                    pic.BorderStyle = BorderStyle.Fixed3D;
                    x0 += 24;
                }
                y0 += 24;
            }
        }

        /// <summary>
        /// Only changes the preview panel; ColorSeleccionado is taken from that panel when the form
        /// closes with OK.
        /// </summary>
        private void Color_Click(object sender, EventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            pColorSeleccionado.BackColor = pic.BackColor;
        }
        #endregion Métodos
    }
}
