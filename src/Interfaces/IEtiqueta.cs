/*
 * Describes a label text that is keyed by a code and a culture string within one system.
 */
namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IEtiqueta
    {
        ISistema Sistema
        {
            get;
            set;
        }
        string Cultura
        {
            get;
            set;
        }
        string Codigo
        {
            get;
            set;
        }
        string Descripcion
        {
            get;
            set;
        }

    }
}
