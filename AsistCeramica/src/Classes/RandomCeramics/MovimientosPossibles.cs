namespace AsistCeramica.Classes.RandomCeramics
{
    /// <summary>
    /// Offset of a tile series as Azulejo.TipoDesplazamiento reads it from the reference; the
    /// numbers are the ones GeneradorAleatorio and CalculosCeramicaEspecial use (MH=1, TH=2, MV=3, TV=4).
    /// </summary>
    public enum MovimientosPossibles
    {
        Error = -1,
        Suelo = 0,
        Media_Horizontal = 1,
        Tercio_Horizontal = 2,
        Media_Vertical = 3,
        Tercio_Vertical = 4
    }
}
