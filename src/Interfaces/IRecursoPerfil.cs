/*
 * Links a resource to a profile, with Recursos as a separate string.
 */
namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IRecursoPerfil
    {
        IRecurso Recurso { get; set; }
        IPerfil Perfil { get; set; }
        string Recursos { get; set; }

    }
}
