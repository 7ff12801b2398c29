using CrystalDecisions.CrystalReports.Engine;

namespace AsistCeramica.Forms
{
    /// <summary>
    /// The typed report class the report designer generates for rptDocumento.rpt, in its plainest form: a
    /// ReportDocument. frmDocumento creates one as a component and loads the report files by path.
    /// </summary>
    public class rptDocumento : ReportDocument
    {
    }
}
