/*
 * Describes one logged error entry with its code, sent error, system, user, source class and
 * method, type, dates, source, trace text, message and a format string.
 */
using System;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IBitacoraError
    {
        int CodigoError
        {
            get;
            set;
        }

        MelvatiaErrorEnvio Error
        {
            get;
            set;
        }

        /// <summary>
        /// Sistema is the concrete MelvatiaSistema class rather than an interface, so implementers
        /// are tied to that class.
        /// </summary>
        MelvatiaSistema Sistema
        {
            get;
            set;
        }

        IUsuario Usuario
        {
            get;
            set;
        }


        string NombreClase
        {
            get;
            set;
        }

        string NombreMetodo
        {
            get;
            set;
        }

        TiposMensaje TipoError
        {
            get;
            set;
        }

        /// <summary>
        /// Each of the three dates is nullable, so any of them may be unset.
        /// </summary>
        DateTime? FechaRegistro
        {
            get;
            set;
        }

        string Fuente
        {
            get;
            set;
        }

        string Seguimiento
        {
            get;
            set;
        }

        string MensajeError
        {
            get;
            set;
        }

        DateTime? FechaInicio
        {
            get;
            set;
        }

        DateTime? FechaFinal
        {
            get;
            set;
        }

        string Formato
        {
            get;
            set;
        }

    }
}
