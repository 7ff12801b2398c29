// Stand-in for Crystal Reports (CrystalDecisions.ReportAppServer): the design-editing types that
// frmDocumento.AnyadirTextoImagen names. Nothing calls that method, so these only let it compile.
using System.Collections.Generic;

namespace CrystalDecisions.ReportAppServer.ClientDoc
{
    public interface ISCDReportClientDocument
    {
        ReportDefController ReportDefController { get; }
    }

    /// <summary>
    /// No class here derives from these abstract types, so the stub gives no way to edit a design,
    /// unlike Crystal Reports, whose controllers add objects and pictures to a loaded report.
    /// </summary>
    public abstract class ReportDefController
    {
        public abstract ReportDefModel.ReportDefinition ReportDefinition { get; }
        public abstract ReportObjectController ReportObjectController { get; }
    }

    public abstract class ReportObjectController
    {
        public abstract void Add(ReportDefModel.TextObject reportObject, ReportDefModel.Section section, int index);
        public abstract void ImportPicture(string fileName, ReportDefModel.Section section, int left, int top);
    }
}

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
    public abstract class ReportDefinition
    {
        public abstract Area ReportFooterArea { get; }
    }

    public abstract class Area
    {
        public abstract Sections Sections { get; }
    }

    public abstract class Sections
    {
        public abstract Section this[int index] { get; }
    }

    public class Section
    {
    }

    public class TextObject
    {
        public Paragraphs Paragraphs { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
    }

    public class Paragraphs
    {
        private readonly List<Paragraph> _parrafos = new List<Paragraph>();

        public void Add(Paragraph paragraph) { _parrafos.Add(paragraph); }
    }

    public class Paragraph
    {
        public ParagraphElements ParagraphElements { get; set; }
    }

    public class ParagraphElements
    {
        private readonly List<ParagraphTextElement> _elementos = new List<ParagraphTextElement>();

        public void Add(ParagraphTextElement element) { _elementos.Add(element); }
    }

    public class ParagraphTextElement
    {
        public string Text { get; set; }
        public FontColor FontColor { get; set; }
    }

    public class FontColor
    {
        public Font Font { get; set; }
    }

    public class Font
    {
        public bool Bold { get; set; }
        public string Name { get; set; }
    }
}
