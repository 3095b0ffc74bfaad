/*
 * Describes a stored image with its code, its bytes and an identifier code.
 */
namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IImagen
    {
        int Codigo_Imagen
        {
            get;
            set;
        }

        byte[] Imagen
        {
            get;
            set;
        }

        int Codigo_Identificador
        {
            get;
            set;
        }

        /// <summary>
        /// These three flags are independent; nothing here makes them exclusive, so an implementer
        /// could set more than one.
        /// </summary>
        bool Imagen_Entidad
        {
            get;
            set;
        }

        bool Imagen_Usuario
        {
            get;
            set;
        }

        bool Imagen_Sistema
        {
            get;
            set;
        }
    }
}
