/*
 * Describes an external user store: its address, credentials and connection, plus mapping fields
 * naming which source attributes supply identification, full name and email.
 */
namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IRepositorioUsuarios
    {
        int codigoRepositorio { get; set; }
        object estadoRepositario { get; set; }

        string direccionRepositorio { get; set; }

        string Usuario { get; set; }
        string Clave { get; set; }
        string Nombre { get; set; }
        string Conexion { get; set; }

        string MapeoIdentificacion { get; set; }

        string MapeoNombreCompleto { get; set; }
        string MapeoCorreo { get; set; }
        string Filtro { get; set; }

    }
}
