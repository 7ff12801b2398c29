/*
 * Represents one wall or floor entry for the image report. It holds a name, an index and the image
 * bytes loaded from disk, and writes itself into a two-column DataTable.
 */
using System;
using System.Data;
using AsistCeramica.Utils;
using System.IO;

namespace AsistCeramica.Classes
{
    public class MuroSueloRpt
    {
        private string _ImagenPath;
        private byte[] _Imagen;
        private ListaMuroSueloRpt _ListaMuroSueloRpt;

        public MuroSueloRpt(ListaMuroSueloRpt padre)
        {
            _ListaMuroSueloRpt = padre;
        }

        public string Nombre
        {
            get;
            set;
        }

        public int Indice
        {
            get;
            set;
        }

        /// <summary>
        /// Setting this loads the image at once. The file read is ImageSel plus Indice under
        /// PathTexturasAsistente, so Indice must already be set. When that file doesn't exist,
        /// _Imagen keeps its earlier value, which is null for a new entry.
        /// </summary>
        public string ImagenPath
        {
            get { return _ImagenPath; }
            set {
                _ImagenPath = value;
                string pathImagen = Configuracion.PathTexturasAsistente + "ImageSel" + this.Indice + ".jpg";
                if (File.Exists(pathImagen))
                {
                    using (FileStream fileStream = new FileStream(pathImagen, FileMode.Open, FileAccess.Read))
                    using (BinaryReader binaryReader = new BinaryReader(fileStream))
                    {
                        // Convert.ToInt32 throws for files over 2 GB.
                        _Imagen = binaryReader.ReadBytes(Convert.ToInt32(fileStream.Length));
                    }
                }
            }
        }

        public byte[] Imagen
        {
            get { return _Imagen; }
        }

        /// <summary>
        /// The Imagen column holds the raw bytes; MuroParedRptDataRow fills Nombre and then Imagen
        /// by position.
        /// </summary>
        public static DataTable MurosImagenDataTable()
        {
            return new DataTable(){TableName = "MurosSueloImagenes", 
                                   Columns = {{ "Nombre", Type.GetType("System.String")},  
                                              { "Imagen", Type.GetType("System.Byte[]") }  }};
        }

        public DataRow MuroParedRptDataRow(DataTable dt)
        {
            return dt.Rows.Add(Nombre, Imagen);
        }
    }
}
