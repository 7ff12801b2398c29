// Ejemplo de ObleDex: hace lo que hace un llamador de CrystalReportsAsistant. Sus registros implementan
// IObjectable en el orden de columnas de los mapas ya hechos; exporta Presupuesto.rpt traducido al inglés (ENG)
// con un subinforme de imágenes. Uso: EjemploObleDex.exe [carpeta de salida] (por defecto, la del programa).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ObleDex.CrystalReportsAsistant;

namespace EjemploObleDex
{
    /// <summary>Una línea del presupuesto, en el orden de GeneraListaCamposPresupuestoPedidoCliente().</summary>
    class LineaPresupuesto : IObjectable
    {
        /// <summary>
        /// Public fields suffice because only ToObjectArray reads them; the order of its array, not
        /// of these declarations, decides which column each value goes to, so moving an element
        /// shifts every later value into another column.
        /// </summary>
        public int Posicion;
        public double Cantidad, Bruto, Neto;
        public string Referencia, NumeroTipo, Apertura, Ancho, Descripcion, Clase;

        public object[] ToObjectArray()
        {
            return new object[] { Posicion, Cantidad, Referencia, NumeroTipo, Apertura, Ancho, Descripcion, Bruto, Neto, Clase };
        }
    }

    /// <summary>
    /// One row of the Cliente table; its five values are matched to columns by their position in
    /// the array, as for LineaPresupuesto.
    /// </summary>
    class Cliente : IObjectable
    {
        public string Nombre, Direccion1, Direccion2, Direccion3, Email;

        public object[] ToObjectArray()
        {
            return new object[] { Nombre, Direccion1, Direccion2, Direccion3, Email };
        }
    }

    /// <summary>Una imagen, en el orden de InfoSubReport.GeneraListaCamposSubInformeImagenes().</summary>
    class ImagenInforme : IObjectable
    {
        public int Indice;
        public string Nombre, Empresa;
        public byte[] Imagen;

        public object[] ToObjectArray()
        {
            // The byte array goes into the row as it is, so the image column receives the raw PNG
            // data that Imagen produced.
            return new object[] { Indice, Nombre, Imagen, Empresa };
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            string carpeta = AppDomain.CurrentDomain.BaseDirectory;
            // A relative argument is resolved against the current directory, not the program
            // folder, while Presupuesto.rpt is still read from carpeta.
            string salida = args.Length > 0 ? Path.GetFullPath(args[0]) : carpeta;
            // Also creates any missing parent folders and does nothing if the folder already
            // exists, so the PDF and both .xsd files can be written there.
            Directory.CreateDirectory(salida);
            string pdf = Path.Combine(salida, "Presupuesto.pdf");
            string xsd = Path.Combine(salida, "Presupuesto.xsd");
            string xsdImagenes = Path.Combine(salida, "Imagenes.xsd");

            string[] piezas = { "Azulejo blanco mate 20x20", "Baldosa porcelánica gris 60x60", "Cenefa cerámica azul 5x20", "Listelo decorativo 2x30" };
            List<LineaPresupuesto> lineas = new List<LineaPresupuesto>();
            // Builds 45 sample lines from i alone; % and * share precedence and run left to right,
            // so for i = 2: Bruto = 10 + 2 * 2.5 = 15, Neto = 14.25, Cantidad = 3, Ancho = "40
            // cm", Descripcion = piezas[2] and Clase = "Pared".
            for (int i = 1; i <= 45; i++)
            {
                double bruto = 10 + i % 7 * 2.5;
                lineas.Add(new LineaPresupuesto
                {
                    Posicion = i, Cantidad = 1 + i % 5, Referencia = "REF-" + (1000 + i), NumeroTipo = "T" + (i % 3 + 1),
                    Apertura = i % 2 == 0 ? "Izquierda" : "Derecha", Ancho = (20 + i % 4 * 10) + " cm", Descripcion = piezas[i % piezas.Length],
                    Bruto = bruto, Neto = Math.Round(bruto * 0.95, 2), Clase = i % 4 == 1 ? "Suelo" : "Pared"
                });
            }
            // A one-element list, so the Cliente table gets exactly one row.
            List<Cliente> cliente = new List<Cliente>
            {
                new Cliente { Nombre = "Begoña Núñez", Direccion1 = "Calle Mayor 12", Direccion2 = "46001 Valencia", Direccion3 = "España", Email = "begona@correo.example" }
            };
            List<ImagenInforme> imagenes = new List<ImagenInforme>();
            string[] nombres = { "Pared 1", "Pared 2", "Suelo" };
            // Three images of 64, 128 and 192 by 48 pixels, indexed from 1.
            for (int i = 0; i < nombres.Length; i++)
                imagenes.Add(new ImagenInforme { Indice = i + 1, Nombre = nombres[i], Imagen = Imagen(64 * (i + 1), 48), Empresa = "Cerámicas del Ejemplo" });

            // The table names and the data lists are given in matching order, "Imagenes" with
            // imagenes, and the Empresa parameter repeats the images' Empresa value.
            InfoSubReport subinforme = new InfoSubReport(new[] { "Imagenes" }, xsdImagenes, InfoSubReport.GeneraListaCamposSubInformeImagenes(),
                new List<IEnumerable<IObjectable>> { imagenes }, new Dictionary<string, object> { { "Empresa", "Cerámicas del Ejemplo" } }, 0);
            // The same pairing holds here: "Lineas" goes with lineas and "Cliente" with cliente.
            CrystalReportHelper informe = new CrystalReportHelper(new[] { "Lineas", "Cliente" }, Path.Combine(carpeta, "Presupuesto.rpt"), pdf, xsd,
                CrystalReportHelper.GeneraListaCamposPresupuestoPedidoCliente(), new List<IEnumerable<IObjectable>> { lineas, cliente },
                new List<InfoSubReport> { subinforme }, "ENG");
            informe.AddParameters("Numero", "P-2024-017");
            informe.AddParameters("Fecha", "15/03/2024");
            // The 5 here matches the 0.95 factor used for Neto above, so change both together.
            informe.AddParameters("Descuento", 5.0);
            informe.LoadReportFromDataTableWithSubReports();

            Console.WriteLine("PDF: " + pdf);
            Console.WriteLine("Esquema (.xsd): " + xsd);
            Console.WriteLine("Esquema del subinforme (.xsd): " + xsdImagenes);
        }

        /// <summary>Una imagen PNG de un color liso, del tamaño dado.</summary>
        static byte[] Imagen(int ancho, int alto)
        {
            // The using blocks dispose all three objects even though the method returns from
            // inside them; ToArray runs before the stream is disposed.
            using (Bitmap bmp = new Bitmap(ancho, alto))
            using (Graphics g = Graphics.FromImage(bmp))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.SteelBlue);
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
