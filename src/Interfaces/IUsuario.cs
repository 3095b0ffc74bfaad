/*
 * Describes a user account in full: identity and contact data, catalog-typed attributes such as
 * gender and identification type, roles and systems, password rules and lockout state,
 * one-time-password fields, and a photo held as bytes or a URL.
 */
using System;
using System.Collections.Generic;
using MELVATIA.Seguridad.Entidades.Utilitarios;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IUsuario
    {
        int? CodigoUsuario { get; set; }
        string ConsecutivoUsuario { get; set; }
        string Identificacion { get; set; }
        string IdentificacionUsuarioAD { get; set; }
        /// <summary>
        /// A string, not a DateTime like the other dates here, so parsing and validation are left
        /// to code using the contract.
        /// </summary>
        string FechaNacimiento { get; set; }

        string IdentificacionUsuario { get; set; }
        string CorreoExternoUsuario { get; set; }

        string NombreCompletoUsuario { get; set; }
        string NombreUsuario { get; set; }
        string ApellidosUsuario { get; set; }
        string TelefonoUsuario { get; set; }

        string TelefonoCelularUsuario { get; set; }

        MelvatiaValorCatalogo OperadorCelularUsuario { get; set; }

        MelvatiaValorCatalogo TipoUsuario { get; set; }

        MelvatiaValorCatalogo GeneroUsuario { get; set; }

        MelvatiaValorCatalogo TipoIdentificacion { get; set; }

        bool? IndicadorActivo { get; set; }
        string CorreoUsuario { get; set; }

        List<MelvatiaRol> Roles { get; set; }
        string Clave { get; set; }
        string NomGrupoAutenticacion { get; set; }

        string NomEntidad { get; set; }
        string NombreTipoIdentificacion { get; set; }
        IParametrosAutenticacion ParametrosSeguridad { get; set; }

        DateTime? FechaUltimaActividad { get; set; }
        DateTime? FechaUltimoInicioSesion { get; set; }
        DateTime? FechaCambioClave { get; set; }
        DateTime? FechaRegistro { get; set; }
        /// <summary>
        /// IndBloqueado is nullable while IndClaveBloqueada and the failed-attempt counter are not,
        /// so only account blocking has an unset state.
        /// </summary>
        bool? IndBloqueado { get; set; }
        int NumIntentosFallidosClave { get; set; }
        bool IndClaveBloqueada { get; set; }

        string CodSecretoOTP { get; set; }
        int ContOTP { get; set; }
        bool IndReponerOTP { get; set; }
        int NumMaximoClavesEnHistorico { get; set; }

        bool IndEnLinea { get; set; }
        DateTime? FecUltimoBloqueo { get; set; }
        DateTime? FechaClaveFallida { get; set; }
        int? EntidadUsuario { get; set; }

        string EntidadesAsociadas { get; set; }

        /// <summary>
        /// Separate flags for Clave and ClaveActual, each saying whether that password string is
        /// already encoded.
        /// </summary>
        bool IndClaveCodificada { get; set; }
        bool IndClaveActualCodificada { get; set; }
        string ClaveActual { get; set; }

        IGrupoAutenticacion GrupoAutenticacion { get; set; }

        byte[] FotoUsuario { get; set; }


        string UrlFotoUsuario { get; set; }

        List<MelvatiaSistema> Sistemas { get; set; }

        string ListaRoles { get; set; }

        string ListaUsuarios { get; set; }

        /// <summary>
        /// The only method in these contracts; it takes a user name and returns nothing, so any
        /// effect lands on the implementing object.
        /// </summary>
        void UsuarioUserName(string UserName);

        string CodigoSistema { get; set; }

        byte TipoImagen { get; set; }
    }
}
