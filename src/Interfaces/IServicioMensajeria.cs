/*
 * Describes a messaging service connection: server, port and key, the NPI and TON address codes
 * from the Utilitarios enums, an operator given both as a catalog value and by name, and nullable
 * activity and connection flags.
 */
using MELVATIA.Seguridad.Entidades.Utilitarios;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IServicioMensajeria
    {
        int? IdServicio { get; set; }
        string Servidor { get; set; }
        string Consecutivo { get; set; }
        int? Puerto { get; set; }
        string Descripcion { get; set; }
        string Clave { get; set; }
        DireccionNPI DireccionNpi { get; set; }
        DireccionTON DireccionTon { get; set; }
        bool? IndActivo { get; set; }
        int? CodigoOperador { get; set; }

        bool? IndConectado { get; set; }

        int? NumCodigoSMS { get; set; }

        bool? IndActivoSistema { get; set; }

        IValorCatalogo Operador { get; set; }

        string NombreOperador { get; set; }

    }
}
