/*
 * Describes a user's assignment to a role in a system, holding both concrete objects and int
 * codes, plus nullable blocked and active flags.
 */
using MELVATIA.Seguridad.Entidades.Utilitarios;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IUsuarioRol
    {
        MelvatiaSistema Sistema { get; set; }
        int CodigoSistema { get; set; }
        int CodigoRol { get; set; }
        MelvatiaRol Rol { get; set; }
        bool? Bloqueado { get; set; }
        bool? Activo { get; set; }
        string Formato { get; set; }
    }
}
