/*
 * Describes one notification: the system and user it concerns, each given both as an object and by
 * name, recipients, subject and body, a mobile variant, and attachments as a typed list, an XML
 * string or one image byte array.
 */
using System;
using System.Collections.Generic;
using MELVATIA.Seguridad.Entidades.Utilitarios;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface INotificacion
    {

        int? CodigoNotificacion { get; set; }
        string ConsecutivoAlertas { get; set; }
        ISistema Sistema { get; set; }
        string NombreSistema { get; set; }
        IUsuario Usuario { get; set; }
        string NombreUsuario { get; set; }
        string Destinatario { get; set; }
        string DestinatarioCC { get; set; }
        string Asunto { get; set; }
        string Mensaje { get; set; }
        string Movil { get; set; }
        /// <summary>
        /// Nullable, so a notification can be marked as sent, not sent, or left unset, with
        /// FechaEnvio and MensajeError beside it.
        /// </summary>
        bool? IndicadorEnvio { get; set; }
        DateTime? FechaEnvio { get; set; }
        string MensajeError { get; set; }
        int CodigoAsunto { get; set; }
        int CodigoMensaje { get; set; }
        MelvatiaValorCatalogo TipoNotificacion { get; set; }
        bool? IndicadorMovil { get; set; }
        string MensajeMovil { get; set; }
        List<IAdjunto> Adjuntos { get; set; }
        string AdjuntosXML { get; set; }

        byte[] ImagenAdjunto { get; set; }
        string NombreAdjunto { get; set; }
    }
}
