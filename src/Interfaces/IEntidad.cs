/*
 * Describes what an entity carries: a log record, a message, an optional resource code, and two
 * serialization methods that return strings.
 */
using System;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IEntidad
    {
        IBitacora Bitacora
        {
            get;
            set;
        }

        IMensaje Mensaje
        {
            get;
            set;
        }

        Int32? Recurso
        {
            get;
            set;
        }

        String Serializar();

        String SerializarEntidad(String propiedades);
    }
}
