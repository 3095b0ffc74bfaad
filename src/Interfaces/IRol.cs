/*
 * Describes a role within a system, with its users and its profiles, where profiles appear as a
 * typed list and as string lists.
 */
using System.Collections.Generic;
using MELVATIA.Seguridad.Entidades.Utilitarios;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IRol
    {
        string NombreRol { get; set; }
        string ConsecutivoRol { get; set; }
        int? CodigoRol { get; set; }
        string DescripcionRol { get; set; }
        bool? IndicadorActivo { get; set; }
        int? CodigoSistema { get; set; }
        string NombreSistema { get; set; }
        string CodigoSistemaRol { get; set; }
        IEnumerable<IUsuario> Usuarios { get; set; }

        /// <summary>
        /// Typed to the concrete class rather than IPerfil, so implementations are bound to
        /// MelvatiaPerfil.
        /// </summary>
        List<MelvatiaPerfil> Perfiles { get; set; }
        int? CodigoPrimerPerfil { get; set; }
        string ListaCodigos { get; set; }
        string ListaPerfiles { get; set; }

    }
}
