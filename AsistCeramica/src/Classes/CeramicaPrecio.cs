/*
 * Models one priced ceramic line for quotes and reports, and exports it as an XML fragment or as a
 * row of a DataTable. The XML and the row carry the same nine values. CeramicaPrecioDataTable
 * defines the columns that CeramicaPrecioRow fills by position. A line built with a parent list
 * reads its document type from that list, so its price mode follows whatever the list last
 * recalculated with.
 */
using System;
using System.Data;

namespace AsistCeramica.Classes
{
    public class CeramicaPrecio
    {
        /// <summary>
        /// Parent list; null when the parameterless constructor is used.
        /// </summary>
        private ListaCeramicaPrecio _ListaCeramicaPrecio;

        public string Referencia
        {
            get;
            set;
        }

        public string Nombre
        {
            get;
            set;
        }

        public string Descripcion
        {
            get;
            set;
        }

        public string DescripcionFamilia
        {
            get;
            set;
        }

        public string Formato
        {
            get;
            set;
        }

        public string Unidad
        {
            get;
            set;
        }

        public double Cantidad
        {
            get;
            set;
        }

        public double Precio
        {
            get;
            set;
        }

        public double PvP
        {
            get;
            set;
        }

        public double PrecioCosto
        {
            get;
            set;
        }

        /// <summary>
        /// Derived on every read and never stored: 12.5 units at 20.0 give 250.0, and changing
        /// Cantidad or Precio changes it at once.
        /// </summary>
        public double Total
        {
            get
            {
                return Cantidad * Precio;    
            }
            
        }

        public int TipoCeramica
        {
            get;
            set;
        }

        public string TipoCeramicaStr
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only view of the parent list's document type; -1 when there is no parent.
        /// </summary>
        public int TipoDocumento
        {
            get
            {
                if (_ListaCeramicaPrecio != null)
                {
                    return _ListaCeramicaPrecio.TipoDocumento;
                }
                return -1;
            }
        }

        public CeramicaPrecio()
        {
        }

        public CeramicaPrecio(ListaCeramicaPrecio padre)
        {
            _ListaCeramicaPrecio = padre;
        }

        /// <summary>
        /// Placeholder 7 is the newline, so placeholders 8 and 9 come after it in the argument
        /// list. Numbers go through string.Format and so take the current culture's decimal
        /// separator.
        /// </summary>
        public string ToXml()
        {
            return string.Format("<Ceramica>{7}" +
                                 "   <Referencia>{0}</Referencia>{7}" +
                                 "   <Descripcion>{1}</Descripcion>{7}" +
                                 "   <Formato>{2}</Formato>{7}" +
                                 "   <Unidad>{3}</Unidad>{7}" +
                                 "   <Cantidad>{4}</Cantidad>{7}" +
                                 "   <Precio>{5}</Precio>{7}" +
                                 "   <Total>{6}</Total>{7}" +
                                 "   <TipoCeramica>{8}</TipoCeramica>{7}" +
                                 "   <TipoCeramicaStr>{9}</TipoCeramicaStr>{7}" +
                                 "</Ceramica>{7}", Referencia, Descripcion, Formato, Unidad, Cantidad, Precio, Total, Environment.NewLine, TipoCeramica, TipoCeramicaStr);
        }

        /// <summary>
        /// This column order is the contract for CeramicaPrecioRow, which adds values by position.
        /// </summary>
        public static DataTable CeramicaPrecioDataTable()
        {
            return new DataTable(){TableName = "Ceramicas", 
                                   Columns = {{ "Referencia", Type.GetType("System.String")}, 
                                              { "Descripcion", Type.GetType("System.String") },
                                              { "Formato", Type.GetType("System.String") },
                                              { "Unidad", Type.GetType("System.String") },
                                              { "Cantidad", Type.GetType("System.Double") },
                                              { "Precio", Type.GetType("System.Double") },
                                              { "Total", Type.GetType("System.Double") },
                                              { "TipoCeramica", Type.GetType("System.Int32") },
                                              { "TipoCeramicaStr", Type.GetType("System.String") }       }};
        }

        /// <summary>
        /// Values are passed in the same order as the CeramicaPrecioDataTable columns, so dt must
        /// have that schema. Total is written as its computed value, and the new row is added to dt
        /// and returned.
        /// </summary>
        public DataRow CeramicaPrecioRow(DataTable dt)
        {
            return dt.Rows.Add(Referencia, Descripcion, Formato, Unidad, Cantidad, Precio, Total, TipoCeramica, TipoCeramicaStr);
        }
    }
}
