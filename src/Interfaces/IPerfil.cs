/*
 * Describes a profile and its owning system, given both as an ISistema and as a nullable code, and
 * its resources, given both as a typed list and as plain strings.
 */
using System.Collections.Generic;
using MELVATIA.Seguridad.Entidades.Utilitarios;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IPerfil
    {
        int? CodigoPerfil { get; set; }
        ISistema Sistema { get; set; }
        int? CodigoSistema { get; set; }
        string ListaRecursos { get; set; }
        string ListaCodigos { get; set; }
        string DescripcionPerfil { get; set; }
        bool? IndicadorActivo { get; set; }
        string NombrePerfil { get; set; }
        List<MelvatiaRecurso> Recursos { get; set; }

        string ConsecutivoPerfil { get; set; }

       
        MelvatiaValorCatalogo TipoRecurso { get; set; }

    }
}
