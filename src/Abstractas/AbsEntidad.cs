/*
 * Declares an empty concrete base class with only a parameterless constructor.
 */
namespace MELVATIA.Seguridad.Entidades.Abstractas
{
    public class AbsEntidad
    {
        public AbsEntidad()
        {
        }

    }
}
