using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// Clase MelvatiaRecursoPerfil( Permite manejar los recursos de un perfil).
    /// </summary>
    public class MelvatiaRecursoPerfil : MelvatiaEntidad, IRecursoPerfil
    {
         /// <summary>
         /// Without [DataContract], data-contract serialization takes every public read-write
         /// property.
         /// </summary>
         public IRecurso Recurso { get; set; }

         public IPerfil Perfil { get; set; }

         public string Recursos { get; set; }
     }
}
