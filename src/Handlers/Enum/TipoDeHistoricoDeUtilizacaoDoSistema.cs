/*
 * Kinds of system-usage history entries, ranging from update and startup to campaigns and errors.
 */
namespace BootWhats.Handlers.Enum
{
    public enum TipoDeHistoricoDeUtilizacaoDoSistema
    {
        SistemaAtualizado,
        SistemaInicializado,
        SistemaFinalizado,
        CampanhaCriada,
        CampanhaFinalizada,
        Erro
    }
}
