// Stand-in for VellerelUtils (the maker's own utility library), VellerelUtils.Utilities.TraduceDataList: a
// language file's translations, read from lines "original=translation".
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VellerelUtils.Utilities
{
    public class TraduceDataList
    {
        private readonly Dictionary<string, string> _traducciones = new Dictionary<string, string>();

        /// <summary>Reads the file; a missing file leaves the list empty, so nothing is translated.</summary>
        public TraduceDataList(string file)
        {
            if (!File.Exists(file))
                return;
            foreach (string linea in File.ReadAllLines(file, Encoding.UTF8))
            {
                int igual = linea.IndexOf('=');
                if (igual > 0)
                    _traducciones[linea.Substring(0, igual).Trim()] = linea.Substring(igual + 1).Trim();
            }
        }

        /// <summary>The translation of the text, or the text itself where the file has none.</summary>
        public string TraduceText(string text)
        {
            string traduccion;
            return text != null && _traducciones.TryGetValue(text, out traduccion) ? traduccion : text;
        }

        public void Clear()
        {
            _traducciones.Clear();
        }
    }
}
