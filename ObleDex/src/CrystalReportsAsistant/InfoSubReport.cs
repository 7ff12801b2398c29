/*
 * Describes one subreport of a report handled by CrystalReportHelper and binds its data. Its own
 * table names, schemas, rows and parameters become a DataSet through the parent's public helpers,
 * which is then set on the subreport at a fixed index. The parent assigns ReportParent and calls
 * LoadSubReport after loading its own report file and translator, and this code relies on that
 * order. Static text in the subreport is then translated through the shared Plugin.Traduce.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace ObleDex.CrystalReportsAsistant
{
    public class InfoSubReport
    {
        
        private string[] _DataName;
        private string _XsdPath;
        private Dictionary<string, object> _ListaParametrosHelper;
        private List<Dictionary<String, Type>> _ListaXsd;
        private List<IEnumerable<IObjectable>> _ListaData;

        /// <summary>
        /// Position in the parent report's Subreports collection, used when LoadSubReport receives
        /// a negative index.
        /// </summary>
        private int _IndexSubreport;
        
        private CrystalReportHelper _ReportParent;
        public CrystalReportHelper ReportParent
        {
            get { return _ReportParent; }
            set { _ReportParent= value; }
        }

        /// <summary>
        /// listaParametros may be null, and then no parameters are set on the subreport.
        /// </summary>
        public InfoSubReport(string[] dataName, string xsdPath, List<Dictionary<String, String>> listaXsd, List<IEnumerable<IObjectable>> listaDatos, Dictionary<string, object> listaParametros,
            int indiceSubreport)
        {
            this._DataName = dataName;
            this._XsdPath = xsdPath;
            this._ListaParametrosHelper = listaParametros;
            this._ListaData = listaDatos;
            this._ListaXsd = new List<Dictionary<String, Type>>();
            this._IndexSubreport = indiceSubreport;
            
            foreach (var item in listaXsd)
            {
                _ListaXsd.Add(new Dictionary<string, Type>());

                foreach (var item2 in item)
                    _ListaXsd[_ListaXsd.Count - 1].Add(item2.Key, Type.GetType(item2.Value));
            }
        }

        /// <summary>
        /// The Imagen column is typed as a byte array so it can carry image data.
        /// </summary>
        public static List<Dictionary<String, String>> GeneraListaCamposSubInformeImagenes()
        {
            List<Dictionary<String, String>> listaDatos = new List<Dictionary<String, String>>();
            Dictionary<String, String> listaDatosImagenes = new Dictionary<String, String>();

            listaDatosImagenes.Add("Indice", "System.Int32");
            listaDatosImagenes.Add("Nombre", "System.String");
            listaDatosImagenes.Add("Imagen", "System.Byte[]");
            listaDatosImagenes.Add("Empresa", "System.String");
            listaDatos.Add(listaDatosImagenes);

            return listaDatos;
        }

        /// <summary>
        /// Any negative argument, including the default -1, selects the index given at
        /// construction. A null _XsdPath makes the parent fall back to its own XSD path.
        /// </summary>
        public void LoadSubReport(int indexSubReport = -1)
        {
            try
            {
                if (indexSubReport < 0)
                    indexSubReport = _IndexSubreport;

                CrystalDecisions.CrystalReports.Engine.ReportDocument ReportSub = this._ReportParent.Report.Subreports[indexSubReport];
                // Removes the subreport's existing connections before the in-memory DataSet is
                // assigned.
                ReportSub.DataSourceConnections.Clear();
                // Generamos el dataSet para el Subreport
                DataSet dsFotos = _ReportParent.DataSourceGenerate(_DataName, _ListaXsd, "ImagenesDataset",_XsdPath);
                //Rellenamos los datos de las tablas
                _ReportParent.FillDataTable(dsFotos, this._ListaData);
                // asignacion del dataSet al report
                ReportSub.SetDataSource(dsFotos);
                //Paso los parametros si los tuviésemos que pasar
                if (_ListaParametrosHelper != null)
                {
                    // Each entry becomes a field with one discrete value, so CurrentValues[0] is
                    // that value.
                    foreach (CrystalDecisions.Shared.ParameterField item in _ReportParent.ParametrosInforme(_ListaParametrosHelper))
                    {
                        ReportSub.SetParameterValue(item.Name, item.CurrentValues[0]);
                    }
                }
                // Traduciones de los campos que me interesan traducir
                for (int i = 0; i < ReportSub.ReportDefinition.ReportObjects.Count; i++)
                {
                    try
                    {
                        CrystalDecisions.CrystalReports.Engine.ReportObject objetoReport = ReportSub.ReportDefinition.ReportObjects[i];

                        CrystalDecisions.CrystalReports.Engine.TextObject objetoTexto = objetoReport as CrystalDecisions.CrystalReports.Engine.TextObject;

                        if (objetoReport != null && objetoTexto != null)
                        {
                            // Unlike the main report, only text containing parameter,
                            // running-total or formula markers ({?, {#, {@) is skipped. Text with
                            // other braces is still translated.
                            if (!objetoTexto.Text.Contains("{?") && !objetoTexto.Text.Contains("{#") && !objetoTexto.Text.Contains("{@"))
                                objetoTexto.Text = Plugin.Traduce.TraduceText(objetoTexto.Text);
                        }
                    }
                    catch (Exception) { }
                } // Fin Recorrido
            } // Fin try
            catch
            {
                throw;
            }
        }// Fin Load

        /// <summary>
        /// Replaces the parameter map. Passing null stops parameters from being set.
        /// </summary>
        public void AddParametersList(Dictionary<string, object> listaParametros)
        {
            _ListaParametrosHelper = listaParametros;
        }
    }
}
