/*
 * Describes an application registered with the security model: its owning entity and contact
 * person, mail server settings, its profiles and resources, its messaging services, and an image
 * held as bytes, a URL or a Base64 string.
 */
using System;
using System.Collections.Generic;
using MELVATIA.Seguridad.Entidades.Utilitarios;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface ISistema
    {
        int? CodigoSistema { get; set; }
        string ConsecutivoSistema { get; set; }
        string NombreSistema { get; set; }
        string NombreEntidad { get; set; }
        string Encargado { get; set; }
        string Correo_Encargado { get; set; }
        string Telefono_Encargado { get; set; }
        string NombreTipo { get; set; }
        string Descripcion { get; set; }
        string UrlSistema { get; set; }
        /// <summary>
        /// Together with PuertoSmtp, IndicadorSSL and the server user fields, these form the mail
        /// settings for the system.
        /// </summary>
        string Ip_Smtp { get; set; }
        string Correo_Sistema { get; set; }
        string Usuario_Servidor { get; set; }
        string Pass_Servidor { get; set; }
        bool? IndicadorActivo { get; set; }
        DateTime? FechaImplementacion { get; set; }
        IValorCatalogo TipoSistema { get; set; }
        IEnumerable<IPerfil> Perfiles { get; set; }
        IEntidades Entidad { get; set; }
        IList<IRecurso> Recursos { get; set; }

        byte[] ImagenSistema { get; set; }
        string UrlImagenSistema { get; set; }

        List<MelvatiaServicioMensajeria> ServiciosMensajeria { get; set; }
        bool IndicadorSSL { get; set; }
        int? PuertoSmtp { get; set; }
        /// <summary>
        /// A raw byte code for the image kind, not tied to an enum.
        /// </summary>
        byte TipoImagen { get; set; }
        string ImagenBase64 { get; set; }
    }
}
