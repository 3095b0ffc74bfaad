/*
 * Describes one error report: the sent error, the system, the entity code, optional resource and
 * user codes, the class and method, and a message type.
 */
using MELVATIA.Seguridad.Entidades;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IError
    {
        MelvatiaErrorEnvio Error
        {
            get;
            set;
        }
        /// <summary>
        /// Sistema is a plain name string here and Entidad a non-nullable int, while Recurso and
        /// Usuario may be null.
        /// </summary>
        string Sistema
        {
            get;
            set;
        }
        int Entidad
        {
            get;
            set;
        }
        int? Recurso
        {
            get;
            set;
        }
        int? Usuario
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
    }
}
