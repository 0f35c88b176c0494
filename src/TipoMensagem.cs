namespace VelveBex
{
    /// <summary>
    /// Tipos de mensagem (valor = segundos de exibição; 0 permanece até ser fechada).
    /// </summary>
    public enum TipoMensagem
    {
        /// <summary>
        /// Loading, at zero, is the only member that stays open until closed.
        /// </summary>
        Loading = 0,
        Erro = 5
    }
}
