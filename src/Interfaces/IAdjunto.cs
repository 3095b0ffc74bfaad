/*
 * Describes a file attachment with its code, an optional alert code, a name and its raw bytes.
 */
namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IAdjunto
    {
        int Codigo_Adjunto
        {
            get;
            set;
        }

        int? Codigo_Alerta
        {
            get;
            set;
        }

        string NombreAdjunto
        {
            get;
            set;
        }

        byte[] ImagenAdjunto
        {
            get;
            set;
        }
    }
}
