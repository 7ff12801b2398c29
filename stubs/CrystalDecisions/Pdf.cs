// Stand-in for Crystal Reports' PDF export (used by CrystalDecisions.CrystalReports.Engine.ReportDocument.ExportToDisk):
// lays a report's lines out on A4 pages in the standard Courier font and writes them as a PDF by hand.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>A4, 40 pt margins, Courier 9 pt (5.4 pt a character) on a 12 pt leading.</summary>
    internal static class Paginas
    {
        internal const int CaracteresPorLinea = 95;
        internal const int LineasPorPagina = 63;

        /// <summary>Wraps long lines (at a space where there is one) and cuts the result into pages; there is always at least one page.</summary>
        internal static List<List<string>> Partir(List<string> lineas)
        {
            // The stub cuts pages into fixed blocks of 63 wrapped lines of at most 95 characters,
            // whereas Crystal Reports paginates by the report's designed sections and page size.
            List<List<string>> paginas = new List<List<string>> { new List<string>() };
            foreach (string entera in lineas)
            {
                string resto = entera.Replace('\t', ' ');
                do
                {
                    int largo = System.Math.Min(resto.Length, CaracteresPorLinea);
                    int espacio = resto.LastIndexOf(' ', largo - 1);
                    if (largo < resto.Length && espacio > 2)
                        largo = espacio + 1;
                    if (paginas[paginas.Count - 1].Count == LineasPorPagina)
                        paginas.Add(new List<string>());
                    paginas[paginas.Count - 1].Add(resto.Substring(0, largo));
                    resto = resto.Length > largo ? "  " + resto.Substring(largo) : "";
                } while (resto.Length > 0);
            }
            return paginas;
        }
    }

    internal static class Pdf
    {
        private static readonly Encoding WinAnsi = Encoding.GetEncoding(1252);

        /// <summary>
        /// The stub writes plain text lines in Courier only, unlike Crystal Reports' PDF export,
        /// which draws the report's own fonts, images and layout.
        /// </summary>
        internal static void Escribir(string ruta, List<List<string>> paginas)
        {
            MemoryStream ms = new MemoryStream();
            List<long> posiciones = new List<long>();

            void Poner(string s) { byte[] b = WinAnsi.GetBytes(s); ms.Write(b, 0, b.Length); }
            void Objeto(string cuerpo) { posiciones.Add(ms.Position); Poner(posiciones.Count + " 0 obj\n" + cuerpo + "\nendobj\n"); }

            Poner("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            StringBuilder hijos = new StringBuilder();
            for (int i = 0; i < paginas.Count; i++)
                hijos.Append(4 + 2 * i).Append(" 0 R ");
            Objeto("<< /Type /Catalog /Pages 2 0 R >>");
            Objeto("<< /Type /Pages /Kids [" + hijos + "] /Count " + paginas.Count + " >>");
            Objeto("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>");
            for (int i = 0; i < paginas.Count; i++)
            {
                Objeto("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                StringBuilder contenido = new StringBuilder("BT /F1 9 Tf 12 TL 40 793 Td\n");
                foreach (string linea in paginas[i])
                    contenido.Append('(').Append(Escapar(linea)).Append(") Tj T*\n");
                contenido.Append("ET");
                string texto = contenido.ToString();
                Objeto("<< /Length " + WinAnsi.GetByteCount(texto) + " >>\nstream\n" + texto + "\nendstream");
            }

            long xref = ms.Position;
            StringBuilder tabla = new StringBuilder();
            tabla.Append("xref\n0 ").Append(posiciones.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (long p in posiciones)
                tabla.Append(p.ToString("D10")).Append(" 00000 n \n");
            tabla.Append("trailer\n<< /Size ").Append(posiciones.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            Poner(tabla.ToString());

            File.WriteAllBytes(ruta, ms.ToArray());
        }

        private static string Escapar(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '\\' || c == '(' || c == ')')
                    sb.Append('\\');
                sb.Append(c < ' ' ? ' ' : c);
            }
            return sb.ToString();
        }
    }
}
