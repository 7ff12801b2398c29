// Stand-in for Crystal Reports (CrystalDecisions.Shared): report parameters, the export format and the page
// request. Only the members the code calls are here.
using System.Collections;
using System.Collections.Generic;

namespace CrystalDecisions.Shared
{
    public class ParameterFields : IEnumerable<ParameterField>
    {
        private readonly List<ParameterField> _campos = new List<ParameterField>();

        public void Add(ParameterField parameterField)
        {
            _campos.Add(parameterField);
        }

        public IEnumerator<ParameterField> GetEnumerator() { return _campos.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _campos.GetEnumerator(); }
    }

    public class ParameterField
    {
        public string ParameterFieldName { get; set; }
        /// <summary>The same name as ParameterFieldName.</summary>
        public string Name { get { return ParameterFieldName; } }
        public ParameterValues CurrentValues { get; } = new ParameterValues();
    }

    public class ParameterValues
    {
        private readonly List<ParameterValue> _valores = new List<ParameterValue>();

        public void Add(ParameterValue value)
        {
            _valores.Add(value);
        }

        public ParameterValue this[int index] { get { return _valores[index]; } }
    }

    public abstract class ParameterValue
    {
    }

    public class ParameterDiscreteValue : ParameterValue
    {
        public object Value { get; set; }
    }

    public enum ExportFormatType
    {
        /// <summary>
        /// Only PDF is declared here, whereas the Crystal Reports enum also names other formats
        /// such as Excel and Word.
        /// </summary>
        PortableDocFormat
    }

    public class ReportPageRequestContext
    {
    }
}
