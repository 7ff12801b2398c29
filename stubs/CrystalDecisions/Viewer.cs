// Stand-in for Crystal Reports (CrystalDecisions.Windows.Forms): the report viewer control. It shows the
// rendering of its ReportSource, as lines of text, whenever the source is set or refreshed.
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType
    {
        None
    }

    public class CrystalReportViewer : Control
    {
        private readonly TextBox _texto = new TextBox
        {
            Multiline = true,
            ReadOnly = true,
            BackColor = SystemColors.Window,
            WordWrap = false,
            ScrollBars = ScrollBars.Both,
            Dock = DockStyle.Fill,
            Font = new Font(FontFamily.GenericMonospace, 9f)
        };
        private object _reportSource;

        public CrystalReportViewer()
        {
            Controls.Add(_texto);
        }

        public int ActiveViewIndex { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }

        public BorderStyle BorderStyle
        {
            get { return _texto.BorderStyle; }
            set { _texto.BorderStyle = value; }
        }

        /// <summary>Parameter values for a report that has none of its own set.</summary>
        public ParameterFields ParameterFieldInfo { get; set; } = new ParameterFields();

        public object ReportSource
        {
            get { return _reportSource; }
            set
            {
                _reportSource = value;
                RefreshReport();
            }
        }

        public void RefreshReport()
        {
            ReportDocument report = _reportSource as ReportDocument;
            _texto.Lines = report == null ? new string[0] : report.Lineas(ParameterFieldInfo).ToArray();
        }
    }
}
