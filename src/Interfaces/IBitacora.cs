/*
 * Describes the audit context of an operation: application, module, optional user code, machine
 * name and entity code.
 */
namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IBitacora
    {
        string Aplicacion
        {
            get;
            set;
        }
        
        string Modulo
        {
            get;
            set;
        }

        /// <summary>
        /// Usuario can be null, while Entidad is a plain int and always has a value.
        /// </summary>
        int? Usuario
        {
            get;
            set;
        }

        string Maquina
        {
            get;
            set;
        }

        int Entidad
        {
            get;
            set;
        }
    }
}
