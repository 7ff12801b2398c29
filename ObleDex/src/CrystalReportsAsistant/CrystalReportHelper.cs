/*
 * Builds an ADO.NET DataSet from caller-supplied column schemas and row objects, binds it to a
 * Crystal Reports file, sets parameters, translates static text and exports the result as a PDF.
 * Schemas arrive as dictionaries of column name to type name and are turned into Type maps at
 * construction. Table names, schemas and data lists are matched by position.
 * LoadReportFromDataTableWithSubReports drives the sequence through DataSourceGenerate,
 * FillDataTable and ParametrosInforme, and each InfoSubReport reuses those same public helpers for
 * its own subreport. The language and the translator live in static Plugin properties that every
 * instance shares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace ObleDex.CrystalReportsAsistant
{
    /// <summary>
    /// An instance holds one open ReportDocument at a time, and each new load closes the previous
    /// one first.
    /// </summary>
    public class CrystalReportHelper
    {
        private string _RptPath;
        /// <summary>
        /// The loaded report. It is replaced on every load and closed when a load fails.
        /// </summary>
        private CrystalDecisions.CrystalReports.Engine.ReportDocument _Report;
        private string _ExportPath;
        private string _XsdPath;

        /// <summary>
        /// Table names in the order the DataSet tables are created. Entry i takes its columns from
        /// _ListaXsd[i] and its rows from _ListaData[i].
        /// </summary>
        private string[] _DataName;
        /// <summary>
        /// Maps parameter name to value. AddParameters throws on a repeated name, as Dictionary.Add
        /// does.
        /// </summary>
        private Dictionary<string, object> _ListaParametrosHelper;
        private List<Dictionary<String, Type>> _ListaXsd;
        private List<IEnumerable<IObjectable>> _ListaData;

        /// <summary>
        /// Only the second constructor sets this, so it stays null after the first one.
        /// </summary>
        private List<InfoSubReport> _InfoSubReports;

        public CrystalDecisions.CrystalReports.Engine.ReportDocument Report
        {
            get { return _Report; }
            set { _Report = value; }
        }

        /// <summary>
        /// Each type name is resolved with Type.GetType, so it must be a resolvable name such as
        /// "System.Int32". The constructor also sets the static Plugin.Lenguaje, which affects
        /// every helper and not only this one.
        /// </summary>
        public CrystalReportHelper(string[] dataName, string rptPath, string exportPath, string xsdPath, List<Dictionary<String, String>> listaXsd, List<IEnumerable<IObjectable>> listaDatos, string lenguaje = "ESP")
        {
            this._ListaParametrosHelper = new Dictionary<string, object>();
            this._ListaXsd = new List<Dictionary<String, Type>>();

            this._RptPath = rptPath;
            this._ExportPath = exportPath;
            this._ListaData = listaDatos;
            this._DataName = dataName;
            this._XsdPath = xsdPath;
            foreach (var item in listaXsd)
            {
                _ListaXsd.Add(new Dictionary<string, Type>());

                foreach (var item2 in item)
                    _ListaXsd[_ListaXsd.Count - 1].Add(item2.Key, Type.GetType(item2.Value));
            }
            Plugin.Lenguaje = lenguaje;
        }

        /// <summary>
        /// Works like the first constructor but also keeps the subreport descriptions that
        /// LoadReportFromDataTableWithSubReports iterates.
        /// </summary>
        public CrystalReportHelper(string[] dataName, string rptPath, string exportPath, string xsdPath, List<Dictionary<String, String>> listaXsd, List<IEnumerable<IObjectable>> listaDatos, List<InfoSubReport> infoSubreports, string lenguaje = "ESP")
        {
            this._ListaParametrosHelper = new Dictionary<string, object>();
            this._ListaXsd = new List<Dictionary<String, Type>>();

            this._RptPath = rptPath;
            this._ExportPath = exportPath;
            this._ListaData = listaDatos;
            this._DataName = dataName;
            this._XsdPath = xsdPath;
            foreach (var item in listaXsd)
            {
                _ListaXsd.Add(new Dictionary<string, Type>());

                foreach (var item2 in item)
                    _ListaXsd[_ListaXsd.Count - 1].Add(item2.Key, Type.GetType(item2.Value));
            }
            this._InfoSubReports = infoSubreports;
            Plugin.Lenguaje = lenguaje;
        }

        /// <summary>
        /// Replaces the whole parameter map, dropping anything added earlier with AddParameters.
        /// The dictionary is stored by reference.
        /// </summary>
        public void AddParametersList(Dictionary<string, object> listaParametros)
        {
            _ListaParametrosHelper = listaParametros;
        }

        public void AddParameters(string nombre, object valor)
        {
            _ListaParametrosHelper.Add(nombre, valor);
        }

        /// <summary>
        /// Runs the same sequence without subreports, so it works with the first constructor.
        /// </summary>
        public void LoadReportFromDataTable()
        {
            LoadReportFromDataTableWithSubReports(false);
        }

        /// <summary>
        /// The order of steps matters. The report file is loaded before the DataSet is built and
        /// filled, subreports are bound before the main SetDataSource, parameters are applied after
        /// it, and text translation runs last before the PDF export to _ExportPath. Subreports need
        /// the second constructor, because _InfoSubReports is null otherwise.
        /// </summary>
        public void LoadReportFromDataTableWithSubReports(bool withSubreports = true)
        {
            // El informe de una carga anterior se cierra antes de crear el nuevo.
            if (this._Report != null)
                this._Report.Close();
            this._Report = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

            //Abrimos el lenguaje
            string lenguajeFile = VellerelUtils.Application.Environment.LangLocation + Plugin.Lenguaje + ".ini";
            //traduccion Texto y Titulo
            if (Plugin.Traduce != null)
            {
                // Drops the previous translator so that each load reads the language file again
                // and picks up any change to Plugin.Lenguaje.
                Plugin.Traduce.Clear();
                Plugin.Traduce = null;
            }
            // The file path is LangLocation followed by the language code and ".ini". With the
            // default language it is "ESP.ini" in that folder.
            Plugin.Traduce = new VellerelUtils.Utilities.TraduceDataList(lenguajeFile);
            try
            {
                _Report.Load(_RptPath);

                // Builds one empty table for each name in _DataName and rewrites the XSD file at
                // _XsdPath.
                DataSet ds = DataSourceGenerate();
                FillDataTable(ds);
                // Es importante recordar, que si no rellenamos las tablas, cuando hagamos el set, se cargara el sistema el report.

                ParameterFields Parametros;
                ParameterFields ValoresParametros;
                if (withSubreports)
                {
                    foreach (InfoSubReport itemSub in _InfoSubReports)
                    {
                        // The subreport needs its parent to reach the loaded Report and the shared
                        // DataSet helpers. Passing -1 makes it use the index given at its
                        // construction.
                        itemSub.ReportParent = this;
                        itemSub.LoadSubReport(-1);
                    }
                }


                _Report.SetDataSource(ds);

                Parametros = ParametrosInforme();

                ValoresParametros = ParametrosInforme();
                // Each field carries exactly one discrete value from CrearParametro, so
                // CurrentValues[0] is that value.
                foreach (ParameterField item in ValoresParametros)
                {
                    _Report.SetParameterValue(item.Name, item.CurrentValues[0]);
                }

                // Walks every report object and translates the text objects. Any object that
                // throws is skipped, so the export still runs.
                for (int i = 0; i < _Report.ReportDefinition.ReportObjects.Count; i++)
                {
                    try
                    {
                        CrystalDecisions.CrystalReports.Engine.ReportObject objetoReport = _Report.ReportDefinition.ReportObjects[i];

                        CrystalDecisions.CrystalReports.Engine.TextObject objetoTexto = objetoReport as CrystalDecisions.CrystalReports.Engine.TextObject;

                        // Text containing braces holds field or formula references and is left
                        // untranslated. Other text goes to the translator as one whole string.
                        if (objetoReport != null && objetoTexto != null)
                        {
                            //Aqui cambiara las palabras del paginador  de la pagina q se esta visualizando actualmente 
                            //EJJEEMPLO.
                            //Página 1 de 5 -->>> Traducido--> Page 1 of 5 
                            if (objetoTexto.Name == "MiPaginador")
                            {
                                string pagina = Plugin.Traduce.TraduceText("Página");
                                string de = Plugin.Traduce.TraduceText("de");
                                // Asks the format engine for the final page number, so the
                                // TotalPageCount placeholder becomes a fixed number such as 5.
                                int lastpage = _Report.FormatEngine.GetLastPageNumber(new CrystalDecisions.Shared.ReportPageRequestContext());
                                objetoTexto.Text = objetoTexto.Text.Replace("Página", pagina).Replace("de", de).Replace("TotalPageCount", lastpage.ToString());
                            }
                            else if (!objetoTexto.Text.Contains("{") && !objetoTexto.Text.Contains("}"))
                                objetoTexto.Text = Plugin.Traduce.TraduceText(objetoTexto.Text);
                        }
                    }
                    catch (Exception) { }
                }

                // This line is reached only when every step above has succeeded.
                _Report.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, _ExportPath);
            }
            catch (Exception e)
            {
                // Una carga que falla cierra su informe.
                _Report.Close();
                throw (e);
            }
        }

        /// <summary>
        /// It is public so that InfoSubReport can turn its own parameter map into fields. Each
        /// entry becomes one field with a single discrete value.
        /// </summary>
        public ParameterFields ParametrosInforme(Dictionary<String, object> listaParametrosInforme)
        {
            ParameterFields parametros = new ParameterFields();

            foreach (KeyValuePair<string, object> item in listaParametrosInforme)
            {
                parametros.Add(CrearParametro(item.Key, item.Value));
            }

            return parametros;
        }

        private ParameterFields ParametrosInforme()
        {
            ParameterFields parametros = new ParameterFields();
            foreach (KeyValuePair<string, object> item in _ListaParametrosHelper)
            {
                parametros.Add(CrearParametro(item.Key, item.Value));
            }
            return parametros;
        }

        private ParameterField CrearParametro(string nombre, object valor)
        {
            ParameterField pfParametro = new ParameterField();
            ParameterDiscreteValue pdvValorDeParametro = new ParameterDiscreteValue();
            pfParametro.ParameterFieldName = nombre;
            pdvValorDeParametro.Value = valor;
            pfParametro.CurrentValues.Add(pdvValorDeParametro);
            return pfParametro;
        }

        /// <summary>
        /// Null arguments fall back to this instance's names, schemas and XSD path, and an empty
        /// dataSetName keeps the DataSet's default name. Names and schemas are paired by position,
        /// so listaXsd needs at least as many entries as dataName or the index lookup throws. For
        /// example, names {"Pedido", "Cliente"} with GeneraListaCamposPresupuestoPedidoCliente give
        /// a 10-column Pedido table and a 5-column Cliente table.
        /// </summary>
        public DataSet DataSourceGenerate(string[] dataName = null, List<Dictionary<string, Type>> listaXsd = null, string dataSetName = "", string xsdPath = null)
        {
            if (listaXsd == null)
                listaXsd = this._ListaXsd;

            if (dataName == null)
                dataName = this._DataName;

            DataSet ds = null;
            if (dataSetName == "")
                ds = new System.Data.DataSet();
            else
                ds = new System.Data.DataSet(dataSetName);


            int index = 0;

            foreach (string item in dataName)
            {
                XsdGenerate(ds, item, listaXsd[index++], xsdPath);
            }

            return ds;
        }

        private DataTable XsdGenerate(DataSet ds, String tableName, Dictionary<string, Type> listaXsd, string xsdPath = null)
        {
            if (xsdPath == null)
                xsdPath = this._XsdPath;

            DataTable dt = ItemDataTable(tableName, listaXsd);
            ds.Tables.Add(dt);
            // The schema file is rewritten after each table is added, so at the end it describes
            // every table in the DataSet.
            ds.WriteXmlSchema(xsdPath);

            return dt;
        }

        /// <summary>
        /// Columns follow the order in which the dictionary is enumerated, and the arrays from
        /// ToObjectArray are matched to columns in that order.
        /// </summary>
        private DataTable ItemDataTable(string tablename, Dictionary<string, Type> listaXsd)
        {
            DataTable dt = new DataTable();
            dt.TableName = tablename;

            foreach (KeyValuePair<string, Type> item in listaXsd)
            {
                dt.Columns.Add(item.Key, item.Value);
            }

            return dt;
        }

        /// <summary>
        /// List i fills ds.Tables[i], so the DataSet must already hold at least as many tables as
        /// there are lists. When no list is passed and none is stored, nothing is added. Each
        /// IObjectable gives one row, and its values are matched to columns by position.
        /// </summary>
        public void FillDataTable(DataSet ds, List<IEnumerable<IObjectable>> listaData = null)
        {
            if (listaData == null)
                listaData = this._ListaData;
            DataTable dt = null;
            int index = 0;
            if (listaData != null)
            {
                foreach (IEnumerable<IObjectable> itemList in listaData)
                {
                    dt = ds.Tables[index++];
                    foreach (IObjectable item in itemList)
                    {
                        dt.Rows.Add(item.ToObjectArray());
                    }
                }
            }
        }

        /// <summary>
        /// These type names are read back with Type.GetType, so they use full names such as
        /// System.Double.
        /// </summary>
        public static List<Dictionary<String, String>> GeneraListaCamposPresupuestoPedido()
        {
            List<Dictionary<String, String>> listaDatos = new List<Dictionary<String, String>>();
            Dictionary<String, String> listaDatosPresupuestoPedido = new Dictionary<String, String>();


            listaDatosPresupuestoPedido.Add("Posicion", "System.Int32");
            listaDatosPresupuestoPedido.Add("Cantidad", "System.Double");
            listaDatosPresupuestoPedido.Add("Referencia", "System.String");
            listaDatosPresupuestoPedido.Add("NumeroTipo", "System.String");
            listaDatosPresupuestoPedido.Add("Apertura", "System.String");
            listaDatosPresupuestoPedido.Add("Ancho", "System.String");
            listaDatosPresupuestoPedido.Add("Descripcion", "System.String");
            listaDatosPresupuestoPedido.Add("Bruto", "System.Double");
            listaDatosPresupuestoPedido.Add("Neto", "System.Double");
            listaDatosPresupuestoPedido.Add("Clase", "System.String");

            listaDatos.Add(listaDatosPresupuestoPedido);

            return listaDatos;
        }

        /// <summary>
        /// Returns two schemas, so it pairs with two table names and two data lists: the item lines
        /// first, then the client header.
        /// </summary>
        public static List<Dictionary<string, String>> GeneraListaCamposPresupuestoPedidoCliente()
        {
            List<Dictionary<String, String>> listaDatos = new List<Dictionary<String, String>>();

            Dictionary<String, String> listaDatosPresupuestoPedido = new Dictionary<String, String>();

            listaDatosPresupuestoPedido.Add("Posicion", "System.Int32");
            listaDatosPresupuestoPedido.Add("Cantidad", "System.Double");
            listaDatosPresupuestoPedido.Add("Referencia", "System.String");
            listaDatosPresupuestoPedido.Add("NumeroTipo", "System.String");
            listaDatosPresupuestoPedido.Add("Apertura", "System.String");
            listaDatosPresupuestoPedido.Add("Ancho", "System.String");
            listaDatosPresupuestoPedido.Add("Descripcion", "System.String");
            listaDatosPresupuestoPedido.Add("Bruto", "System.Double");
            listaDatosPresupuestoPedido.Add("Neto", "System.Double");
            listaDatosPresupuestoPedido.Add("Clase", "System.String");

            listaDatos.Add(listaDatosPresupuestoPedido);


            Dictionary<String, String> dicCliente = new Dictionary<string, string>();

            dicCliente.Add("Nombre", "System.String");
            dicCliente.Add("Direccion1", "System.String");
            dicCliente.Add("Direccion2", "System.String");
            dicCliente.Add("Direccion3", "System.String");
            dicCliente.Add("Email", "System.String");
            listaDatos.Add(dicCliente);

            return listaDatos;
        }
    }
}
