/*
 * Pairs one role with one profile as a settable link.
 */
namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IPerfilRol
    {
        IRol Rol { get; set; }
        IPerfil Perfil { get; set; }
    }
}
