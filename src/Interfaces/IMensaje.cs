/*
 * Describes a message with a type code and a text.
 */
namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IMensaje
    {
        TiposMensaje Codigo { get; set; }

        string Descripcion { get; set; }

        /// <summary>
        /// All three int arguments default to 0.
        /// </summary>
        string parseoErrorCodigo(TiposMensaje codigoError, int numeroClaves = 0, int minimo = 0, int maximo = 0);
    }
}
