namespace VelveBex
{
    /// <summary>
    /// Moldura de campo de texto: painel com borda colorida (ver PanelBorder).
    /// </summary>
    public class PanelTextBox : Controles.PanelBorder
    {
    }
}
