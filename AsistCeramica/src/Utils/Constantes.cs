/*
 * Shared constants: names for wall and floor joints, keys for confirmation, discount and notes
 * values on forms, discount type labels, and integer price-type codes.
 */
namespace AsistCeramica.Utils
{
    public class Constantes
    {
        public const string JUNTA_PARED = "JUNTA_PARED";
        public const string JUNTA_SUELO = "JUNTA_SUELO";

        public const string FRM_CONFIRMACIONES_NOMOSTRAR = "FRM_CONFIRMACIONES_NOMOSTRAR";
        public const string FRM_CONFIRMACIONES_OPCION_SELECCIONADA = "FRM_CONFIRMACIONES_OPCION_SELECCIONADA";

        /// <summary>
        /// These strings are the labels for the two discount types, a fixed amount or a percentage.
        /// </summary>
        public const string TIPO_DESCUENTO_EUROS = "Eur.";
        public const string TIPO_DESCUENTO_PORCENTAJE = "%";
        public const string FRM_TIPO_DESCUENTO = "FRM_TIPO_DESCUENTO";

        public const string FRM_VALOR_DESCUENTO = "FRM_VALOR_DESCUENTO";

        public const string FRM_OBSERVACIONES = "FRM_OBSERVACIONES";

        public const int TIPO_PRECIO_COSTO = 0;
        public const int TIPO_PRECIO_PVP = 1;
    }
}
