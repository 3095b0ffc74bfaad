/*
 * Describes a message waiting to be sent, linking a system, a user and a notification with a
 * service id, two nullable flags, the text and its origin.
 */
using MELVATIA.Seguridad.Entidades.Utilitarios;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IMensajePendienteEnviar
    {
        ISistema Sistema { get; set; }
        IUsuario Usuario { get; set; }
        INotificacion Notificacion { get; set; }
        string Codigo { get; set; }
        int IdServicio { get; set; }

        bool? IndServicioActivo { get; set; }
        bool? IndEnviando { get; set; }

        string Mensaje { get; set; }
        string Origen { get; set; }
    }

}
