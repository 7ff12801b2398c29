namespace ObleDex.CrystalReportsAsistant
{
    /// <summary>
    /// Nos permite parsear nuestros objetos (normalmente clases bindeadas con la bd) a un tipo object[] para poder cargarlos en
    /// un DataTable posteriormente
    /// </summary>
    public interface IObjectable
    {
        /// <summary>
        /// Metodo que parseará nuestro objeto (el que lo está heredando) a un new object[]
        /// </summary>
        /// <returns>Nos devuelve el array de objetos, el cual seria 1 solo registro para que sea cargado posteriormente por el dataTable</returns>
        object[] ToObjectArray();
    }
}
