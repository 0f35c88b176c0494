namespace VelveBex.Controles
{
    /// <summary>
    /// Tipos de mensagem informativa (valor = segundos de exibição; 0 aguarda o usuário).
    /// </summary>
    public class MessageInfo
    {
        public enum Type
        {
            INFO = 0
        }
    }
}
