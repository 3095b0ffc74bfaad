/*
 * Describes one audit record of an action: who did it, in which system and on which resource,
 * when, from which IP address, and the operation with its detail text.
 */
using System;

using MELVATIA.Seguridad.Entidades.Utilitarios;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface ITransaccion
    {
        int? CodigoTransaccion { get; set; }

        /// <summary>
        /// Typed to the concrete MelvatiaSistema, while Usuario uses the IUsuario interface.
        /// </summary>
        MelvatiaSistema Sistema { get; set; }

        IUsuario Usuario { get; set; }

        DateTime? FechaRegistro { get; set; }

        string ConsecutivoTransaccion { get; set; }

        int? TipoAccion { get; set; }

        string Operacion { get; set; }

        string TramaDetalle { get; set; }

        string DireccionIP { get; set; }

        IRecurso Recurso { get; set; }

        string NombreObjeto { get; set; }

        string NombreUsuario { get; set; }

        string NombreAccion { get; set; }

        string IdentificadorUsuario { get; set; }

        /// <summary>
        /// A second date pair beside FechaRegistro; both are nullable, so either may be unset.
        /// </summary>
        DateTime? FechaInicio { get; set; }

        DateTime? FechaFinal { get; set; }
    }
}
