// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine): the report document the two parts load,
// fill and export. It reads the stand-in's own plain report format (see ReportDocument.Load), renders a report
// as lines of text and writes them as a PDF. Only the members the code calls are here.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using CrystalDecisions.ReportAppServer.ClientDoc;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        private readonly Dictionary<string, object> _parametros = new Dictionary<string, object>();

        public ReportDocument()
        {
            ReportDefinition = new ReportDefinition();
            Subreports = new Subreports();
            DataSourceConnections = new DataSourceConnections();
            FormatEngine = new FormatEngine(this);
        }

        public ReportDefinition ReportDefinition { get; }
        public Subreports Subreports { get; }
        /// <summary>The tables the report reads: SetDataSource fills it, Clear() empties it.</summary>
        public DataSourceConnections DataSourceConnections { get; }
        public FormatEngine FormatEngine { get; }

        /// <summary>Editing a report's design at run time is not part of the stand-in.</summary>
        public ISCDReportClientDocument ReportClientDocument
        {
            get { throw new NotSupportedException("The report stand-in does not edit report designs."); }
        }

        /// <summary>
        /// Reads a report file, UTF-8, one entry a line:
        ///   # comment                 (ignored, as are blank lines)
        ///   Name=Text                 a text object; "{?Param}" in the text shows that parameter's value
        ///   [Subreport Name]          the text objects after it belong to a new subreport
        /// </summary>
        public void Load(string path)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("Report file not found: " + path, path);

            Close();

            ReportDocument actual = this;
            string[] lineas = File.ReadAllLines(path, Encoding.UTF8);
            for (int i = 0; i < lineas.Length; i++)
            {
                string linea = lineas[i].Trim();
                if (linea.Length == 0 || linea.StartsWith("#"))
                    continue;
                if (linea.StartsWith("[Subreport ") && linea.EndsWith("]"))
                {
                    actual = new ReportDocument();
                    Subreports.Lista.Add(actual);
                    continue;
                }
                int igual = linea.IndexOf('=');
                if (igual <= 0)
                    throw new FormatException(string.Format("{0}, line {1}: expected Name=Text or [Subreport Name].", path, i + 1));
                actual.ReportDefinition.ReportObjects.Lista.Add(new TextObject(linea.Substring(0, igual).Trim(), linea.Substring(igual + 1).Trim()));
            }
        }

        /// <summary>Releases the loaded report: its objects, subreports, tables and parameter values.</summary>
        public void Close()
        {
            ReportDefinition.ReportObjects.Lista.Clear();
            Subreports.Lista.Clear();
            DataSourceConnections.Clear();
            _parametros.Clear();
        }

        public void SetDataSource(DataTable dataTable)
        {
            DataSourceConnections.Clear();
            DataSourceConnections.Tablas.Add(dataTable);
        }

        public void SetDataSource(DataSet dataSet)
        {
            DataSourceConnections.Clear();
            foreach (DataTable tabla in dataSet.Tables)
                DataSourceConnections.Tablas.Add(tabla);
        }

        /// <summary>A ParameterDiscreteValue is stored as the value it holds.</summary>
        public void SetParameterValue(string name, object value)
        {
            ParameterDiscreteValue discreto = value as ParameterDiscreteValue;
            _parametros[name] = discreto != null ? discreto.Value : value;
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            if (formatType != ExportFormatType.PortableDocFormat)
                throw new NotSupportedException("The report stand-in only exports PDF.");
            Pdf.Escribir(fileName, Paginas.Partir(Lineas(null)));
        }

        /// <summary>
        /// The rendering: text objects in order with their parameters replaced, then each table's column names
        /// and rows, then the subreports rendered the same way. Values set on the report come first, then those
        /// of the viewer showing it.
        /// </summary>
        internal List<string> Lineas(ParameterFields delVisor)
        {
            List<string> lineas = new List<string>();
            foreach (ReportObject objeto in ReportDefinition.ReportObjects.Lista)
            {
                TextObject texto = objeto as TextObject;
                if (texto != null)
                    lineas.Add(Sustituir(texto.Text, delVisor));
            }
            foreach (DataTable tabla in DataSourceConnections.Tablas)
            {
                lineas.Add("");
                List<string> celdas = new List<string>();
                foreach (DataColumn columna in tabla.Columns)
                    celdas.Add(columna.ColumnName);
                lineas.Add(string.Join(" | ", celdas));
                foreach (DataRow fila in tabla.Rows)
                {
                    celdas.Clear();
                    foreach (object valor in fila.ItemArray)
                        celdas.Add(Mostrar(valor));
                    lineas.Add(string.Join(" | ", celdas));
                }
            }
            foreach (ReportDocument sub in Subreports.Lista)
            {
                lineas.Add("");
                lineas.AddRange(sub.Lineas(null));
            }
            return lineas;
        }

        private string Sustituir(string texto, ParameterFields delVisor)
        {
            StringBuilder sb = new StringBuilder();
            int desde = 0;
            while (true)
            {
                int ini = texto.IndexOf("{?", desde, StringComparison.Ordinal);
                int fin = ini < 0 ? -1 : texto.IndexOf('}', ini);
                if (fin < 0)
                    break;
                string nombre = texto.Substring(ini + 2, fin - ini - 2);
                object valor;
                sb.Append(texto, desde, ini - desde);
                if (BuscarParametro(nombre, delVisor, out valor))
                    sb.Append(Mostrar(valor));
                else
                    sb.Append(texto, ini, fin - ini + 1);
                desde = fin + 1;
            }
            sb.Append(texto.Substring(desde));
            return sb.ToString();
        }

        private bool BuscarParametro(string nombre, ParameterFields delVisor, out object valor)
        {
            if (_parametros.TryGetValue(nombre, out valor))
                return true;
            if (delVisor != null)
            {
                foreach (ParameterField campo in delVisor)
                {
                    if (campo.Name == nombre)
                    {
                        ParameterDiscreteValue discreto = campo.CurrentValues[0] as ParameterDiscreteValue;
                        valor = discreto != null ? discreto.Value : campo.CurrentValues[0];
                        return true;
                    }
                }
            }
            return false;
        }

        private static string Mostrar(object valor)
        {
            byte[] bytes = valor as byte[];
            if (bytes != null)
                return "[" + bytes.Length + " bytes]";
            if (valor == null || valor is DBNull)
                return "";
            return Convert.ToString(valor, CultureInfo.CurrentCulture);
        }
    }

    public abstract class ReportObject
    {
    }

    public class TextObject : ReportObject
    {
        internal TextObject(string name, string text)
        {
            Name = name;
            Text = text;
        }

        public string Name { get; }
        public string Text { get; set; }
    }

    public class ReportDefinition
    {
        public ReportObjects ReportObjects { get; } = new ReportObjects();
    }

    public class ReportObjects
    {
        internal readonly List<ReportObject> Lista = new List<ReportObject>();

        public int Count { get { return Lista.Count; } }
        public ReportObject this[int index] { get { return Lista[index]; } }
    }

    public class Subreports
    {
        internal readonly List<ReportDocument> Lista = new List<ReportDocument>();

        public ReportDocument this[int index] { get { return Lista[index]; } }
    }

    public class DataSourceConnections
    {
        internal readonly List<DataTable> Tablas = new List<DataTable>();

        public void Clear()
        {
            Tablas.Clear();
        }
    }

    public class FormatEngine
    {
        private readonly ReportDocument _report;

        internal FormatEngine(ReportDocument report)
        {
            _report = report;
        }

        /// <summary>The number of pages the exported PDF has.</summary>
        public int GetLastPageNumber(ReportPageRequestContext reqContext)
        {
            return Paginas.Partir(_report.Lineas(null)).Count;
        }
    }
}
