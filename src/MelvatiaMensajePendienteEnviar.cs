/*
 * Flattens a pending outgoing message for data-contract transport by exposing values stored on
 * nested objects as top-level members. Codigo reads and writes Usuario.TelefonoCelularUsuario,
 * while IndEnviando and Mensaje read and write fields of Notificacion. Getters return "" or false
 * when the nested object is null and never create it, whereas setters first create it from
 * ContenedorTipos. Assigning Usuario or Notificacion after one of these setters replaces the
 * object that holds the value.
 */
using System.Runtime.Serialization;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;

namespace MELVATIA.Seguridad.Entidades
{
    [DataContract]
    public class MelvatiaMensajePendienteEnviar : MelvatiaEntidad, IMensajePendienteEnviar
    {
        #region Propiedades

        [DataMember]
        public IUsuario Usuario { get; set; }

        [DataMember]
        public INotificacion Notificacion { get; set; }

        [DataMember]
        public ISistema Sistema { get; set; }

        [DataMember]
        public string Codigo
        {
            get
            {
                // Returns "" rather than null when there is no user, so a missing user and an
                // empty phone value read the same.
                return Usuario != null ? Usuario.TelefonoCelularUsuario : "";
            }
            set
            {
                if (Usuario != null)
                    Usuario.TelefonoCelularUsuario = value;
                else
                {
                    Usuario = ContenedorTipos.ObtenerInstancia<IUsuario>();
                    Usuario.TelefonoCelularUsuario = value;
                }
            }
        }

        [DataMember]
        public int IdServicio { get; set; }

        [DataMember]
        public bool? IndEnviando
        {
            get
            {
                // With no notification the result is false; otherwise the notification's own value
                // passes through unchanged.
                return Notificacion != null ? Notificacion.IndicadorEnvio : false;
            }
            set
            {
                if (Notificacion != null)
                    Notificacion.IndicadorEnvio = value;
                else
                {
                    // The notification created here is then reused, so a later Mensaje assignment
                    // writes into the same instance instead of creating a second one.
                    Notificacion = ContenedorTipos.ObtenerInstancia<INotificacion>();
                    Notificacion.IndicadorEnvio = value;
                }
            }
        }

        [DataMember]
        public string Mensaje
        {
            get
            {
                return Notificacion != null ? Notificacion.Mensaje : "";
            }
            set
            {
                if (Notificacion != null)
                    Notificacion.Mensaje = value;
                else
                {
                    Notificacion = ContenedorTipos.ObtenerInstancia<INotificacion>();
                    Notificacion.Mensaje = value;
                }
            }
        }

        [DataMember]
        public string Origen { get; set; }

        [DataMember]
        public bool? IndServicioActivo { get; set; }

        #endregion

    }
}
