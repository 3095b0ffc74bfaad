/*
 * Describes an exception that exposes a single IMensaje.
 */
namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IExcepcion
    {
        IMensaje Mensaje { get; set; }
    }
}
