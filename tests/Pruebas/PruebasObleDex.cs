/*
 * Tests for ObleDex's CrystalReportHelper. The constructor writes a report file and an ENG.ini
 * translation file into a temporary folder. Helper then builds a CrystalReportHelper over one
 * Linea row and one Cliente row, in the tables "Lineas" and "Cliente". The tests check the typed
 * DataSet and the XSD the helper produces, the translated report texts, parameters, subreports and
 * the exported PDF. They also check failures: records that do not fit their table, a repeated
 * parameter, and a missing report file. TextoPdf and Textos read back what the helper wrote or
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using CrystalDecisions.CrystalReports.Engine;
using ObleDex.CrystalReportsAsistant;
using Xunit;

namespace Pruebas
{
    /// <summary>ObleDex a través de CrystalReportHelper, con registros propios de la prueba.</summary>
    public class PruebasObleDex
    {
        #region Registros y ficheros de la prueba

        class Linea : IObjectable
        {
            public int Posicion;
            public string Referencia;
            public double Neto;

            public object[] ToObjectArray()
            {
                // Ten values: Posicion comes first and Neto ninth. This is why the schema types
                // Posicion as int and Neto as double. Moving an entry would put values under the
                // wrong columns.
                return new object[] { Posicion, 2.5, Referencia, "T1", "Izq", "30 cm", "Azulejo", 12.0, Neto, "Pared" };
            }
        }

        class Cliente : IObjectable
        {
            public object[] ToObjectArray()
            {
                // Five values for "Cliente". The accented name is later searched for in the PDF,
                // which is read as code page 1252. This record does not fit "Lineas", which the
                // failure tests rely on.
                return new object[] { "Begoña Núñez", "Calle Mayor 1", "46001", "Valencia", "b@correo.example" };
            }
        }

        class Imagen : IObjectable
        {
            public object[] ToObjectArray()
            {
                // Subreport image row. Its five-byte array must give a byte[] "Imagen" column and
                // a "[5 bytes]" mark in the PDF.
                return new object[] { 1, "Pared 1", new byte[] { 1, 2, 3, 4, 5 }, "Cerámicas Prueba" };
            }
        }

        private readonly string _Carpeta;

        public PruebasObleDex()
        {
            // The GUID in "N" form makes the folder name unique for each test-class instance. The
            // report, PDF and XSD paths therefore do not collide between tests.
            _Carpeta = Path.Combine(Path.GetTempPath(), "obledex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_Carpeta);
            // The language folder comes from LangLocation, so all tests share it; ENG.ini is
            // rewritten each time. "{Campo}=No" shows which texts with braces each report level
            // leaves untranslated.
            string lang = VellerelUtils.Application.Environment.LangLocation;
            Directory.CreateDirectory(lang);
            File.WriteAllLines(Path.Combine(lang, "ENG.ini"), new[] { "Presupuesto=Quote", "Página=Page", "de=of", "Fotos=Pictures", "{Campo}=No" });
            File.WriteAllLines(Path.Combine(_Carpeta, "informe.rpt"), new[]
            {
                "Titulo=Presupuesto", "MiPaginador=Página 1 de TotalPageCount", "Numero={?Numero}", "Formula={Campo}",
                "[Subreport Imagenes]", "TituloFotos=Fotos", "Empresa={?Empresa}", "Llaves={Campo}"
            });
        }

        /// <summary>
        /// With no subinformes it calls the overload without subreports. Otherwise it passes the
        /// list to the other overload. Table names and data lists pair by position: "Lineas" takes
        /// the Linea array and "Cliente" the Cliente array.
        /// </summary>
        private CrystalReportHelper Helper(string lenguaje = "ENG", List<InfoSubReport> subinformes = null)
        {
            var datos = new List<IEnumerable<IObjectable>> { new[] { new Linea { Posicion = 1, Referencia = "AZ_1", Neto = 9.5 } }, new[] { new Cliente() } };
            string[] tablas = { "Lineas", "Cliente" };
            string rpt = Path.Combine(_Carpeta, "informe.rpt"), pdf = Path.Combine(_Carpeta, "informe.pdf"), xsd = Path.Combine(_Carpeta, "informe.xsd");
            return subinformes == null
                ? new CrystalReportHelper(tablas, rpt, pdf, xsd, CrystalReportHelper.GeneraListaCamposPresupuestoPedidoCliente(), datos, lenguaje)
                : new CrystalReportHelper(tablas, rpt, pdf, xsd, CrystalReportHelper.GeneraListaCamposPresupuestoPedidoCliente(), datos, subinformes, lenguaje);
        }

        private string TextoPdf()
        {
            byte[] bytes = File.ReadAllBytes(Path.Combine(_Carpeta, "informe.pdf"));
            // Code page 1252 maps each byte to one character. Plain substring searches on the raw
            // PDF bytes then find the literal text strings, Spanish letters included.
            return Encoding.GetEncoding(1252).GetString(bytes);
        }

        /// <summary>
        /// Every report object is cast to TextObject. A report holding any other object type would
        /// make this throw InvalidCastException.
        /// </summary>
        private static List<string> Textos(ReportDocument informe)
        {
            var textos = new List<string>();
            for (int i = 0; i < informe.ReportDefinition.ReportObjects.Count; i++)
                textos.Add(((TextObject)informe.ReportDefinition.ReportObjects[i]).Text);
            return textos;
        }

        #endregion

        [Fact]
        public void DataSourceGenerate_CreaTablasTipadasYEsquemaRellenosConLosRegistros()
        {
            CrystalReportHelper helper = Helper();
            DataSet ds = helper.DataSourceGenerate();
            helper.FillDataTable(ds);

            // Tables come out in the order of the names array given to the helper.
            Assert.Equal(new[] { "Lineas", "Cliente" }, ds.Tables.Cast<DataTable>().Select(t => t.TableName));
            Assert.Equal(typeof(double), ds.Tables["Lineas"].Columns["Neto"].DataType);
            Assert.Equal("AZ_1", ds.Tables["Lineas"].Rows[0]["Referencia"]);
            Assert.Equal("Begoña Núñez", ds.Tables["Cliente"].Rows[0]["Nombre"]);

            // The XSD is read back on its own, so this checks the file written by
            // DataSourceGenerate and not only the in-memory DataSet.
            var esquema = new DataSet();
            esquema.ReadXmlSchema(Path.Combine(_Carpeta, "informe.xsd"));
            Assert.Equal(2, esquema.Tables.Count);
            Assert.Equal(typeof(int), esquema.Tables["Lineas"].Columns["Posicion"].DataType);
        }

        [Fact]
        public void LoadReportFromDataTable_TraduceParametrizaYExportaElPdf()
        {
            CrystalReportHelper helper = Helper();
            // The parameter must be added before loading for its value to reach the PDF. There it
            // appears as the PDF string literal "(P-17)".
            helper.AddParameters("Numero", "P-17");
            helper.LoadReportFromDataTable();

            // Los textos con llaves no se traducen; el paginador se traduce y lleva el total de páginas.
            Assert.Equal(new[] { "Quote", "Page 1 of 1", "{?Numero}", "{Campo}" }, Textos(helper.Report));
            string pdf = TextoPdf();
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("(Page 1 of 1)", pdf);
            Assert.Contains("(P-17)", pdf);
            Assert.Contains("AZ_1", pdf);
            Assert.Contains("Begoña Núñez", pdf);

            // Una nueva carga cierra el informe de la anterior
            ReportDocument anterior = helper.Report;
            helper.LoadReportFromDataTable();
            // The earlier ReportDocument still exists but reports zero objects, which shows the
            // reload closed it.
            Assert.Equal(0, anterior.ReportDefinition.ReportObjects.Count);
            Assert.Equal(4, helper.Report.ReportDefinition.ReportObjects.Count);
        }

        [Fact]
        public void LoadReportFromDataTable_SinFicheroDeIdiomaDejaLosTextos()
        {
            // There is no XXX.ini file, so the texts stay in Spanish. The pager still has
            // TotalPageCount replaced, giving "Página 1 de 1".
            CrystalReportHelper helper = Helper("XXX");
            helper.LoadReportFromDataTable();

            Assert.Equal("Presupuesto", Textos(helper.Report)[0]);
            Assert.Equal("Página 1 de 1", Textos(helper.Report)[1]);
        }

        [Fact]
        public void LoadReportFromDataTableWithSubReports_CadaSubinformeConSusDatosParametrosYTraduccion()
        {
            // The subreport gets its own table name, XSD path, field map, data and an "Empresa"
            // parameter. This parameter is separate from the main report's "Numero".
            var sub = new InfoSubReport(new[] { "Imagenes" }, Path.Combine(_Carpeta, "imagenes.xsd"), InfoSubReport.GeneraListaCamposSubInformeImagenes(),
                new List<IEnumerable<IObjectable>> { new[] { new Imagen() } }, new Dictionary<string, object> { { "Empresa", "Cerámicas Prueba" } }, 0);
            CrystalReportHelper helper = Helper("ENG", new List<InfoSubReport> { sub });
            helper.AddParameters("Numero", "P-18");
            helper.LoadReportFromDataTableWithSubReports();

            // En el subinforme solo se dejan sin traducir los textos con {?, {# o {@.
            Assert.Equal(new[] { "Pictures", "{?Empresa}", "No" }, Textos(helper.Report.Subreports[0]));
            string pdf = TextoPdf();
            Assert.Contains("(Cerámicas Prueba)", pdf);
            Assert.Contains("[5 bytes]", pdf);
            var esquema = new DataSet();
            esquema.ReadXmlSchema(Path.Combine(_Carpeta, "imagenes.xsd"));
            Assert.Equal(typeof(byte[]), esquema.Tables["Imagenes"].Columns["Imagen"].DataType);
        }

        [Fact]
        public void MapasDeColumnas_EncajanConLosRegistrosEnSuOrden()
        {
            CrystalReportHelper helper = Helper();
            // This call builds only "Lineas", in a DataSet named "Pedido", and FillDataTable fills
            // it from the list passed here rather than from the helper's own data.
            DataSet ds = helper.DataSourceGenerate(new[] { "Lineas" }, null, "Pedido");
            helper.FillDataTable(ds, new List<IEnumerable<IObjectable>> { new[] { new Linea { Posicion = 3, Referencia = "AZ_2", Neto = 4 } } });
            Assert.Equal("Pedido", ds.DataSetName);
            Assert.Equal(CrystalReportHelper.GeneraListaCamposPresupuestoPedido()[0].Keys, ds.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // Neto = 4 is widened to double in the record, so the cell holds 4.0.
            Assert.Equal(4.0, ds.Tables[0].Rows[0]["Neto"]);

            // Un registro en otro orden de columnas no cabe, y más listas que tablas tampoco.
            Assert.ThrowsAny<Exception>(() => helper.FillDataTable(ds, new List<IEnumerable<IObjectable>> { new[] { new Cliente() } }));
            Assert.ThrowsAny<Exception>(() => helper.FillDataTable(ds, new List<IEnumerable<IObjectable>> { new Linea[0], new Linea[0] }));
        }

        [Fact]
        public void Parametros_RepetidoSeRechazaYSinInformeFallaLaCarga()
        {
            CrystalReportHelper helper = Helper();
            helper.AddParameters("Numero", "1");
            Assert.Throws<ArgumentException>(() => helper.AddParameters("Numero", "2"));

            // Una carga que falla tras abrir el informe (el registro no cabe en su tabla) lo cierra
            var otro = new CrystalReportHelper(new[] { "Lineas" }, Path.Combine(_Carpeta, "informe.rpt"), Path.Combine(_Carpeta, "otro.pdf"), Path.Combine(_Carpeta, "otro.xsd"),
                CrystalReportHelper.GeneraListaCamposPresupuestoPedido(), new List<IEnumerable<IObjectable>> { new[] { new Cliente() } }, "ENG");
            Assert.ThrowsAny<Exception>(() => otro.LoadReportFromDataTable());
            // Report still refers to the document that was opened, now closed, so its object count
            // is zero.
            Assert.Equal(0, otro.Report.ReportDefinition.ReportObjects.Count);

            // Deleting the file in this instance's folder makes the next load throw
            // FileNotFoundException.
            File.Delete(Path.Combine(_Carpeta, "informe.rpt"));
            Assert.Throws<FileNotFoundException>(() => helper.LoadReportFromDataTable());
        }
    }
}
