namespace VelveBex.Properties
{
    /// <summary>
    /// Classe de recursos (imagens) da aplicação, lidos de Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("VelveBex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        private static global::System.Drawing.Bitmap imagem(string nome)
        {
            return (global::System.Drawing.Bitmap)ResourceManager.GetObject(nome);
        }

        internal static global::System.Drawing.Bitmap loader { get { return imagem("loader"); } }
        internal static global::System.Drawing.Bitmap V_green_24 { get { return imagem("V_green_24"); } }
        internal static global::System.Drawing.Bitmap minus_orange_24 { get { return imagem("minus_orange_24"); } }
        internal static global::System.Drawing.Bitmap X_grey_24 { get { return imagem("X_grey_24"); } }
        internal static global::System.Drawing.Bitmap top_background_menu { get { return imagem("top_background_menu"); } }
        internal static global::System.Drawing.Bitmap shadow_ce { get { return imagem("shadow_ce"); } }
        internal static global::System.Drawing.Bitmap top_callazo_back { get { return imagem("top_callazo_back"); } }
        internal static global::System.Drawing.Bitmap top_callazo_logo { get { return imagem("top_callazo_logo"); } }
        internal static global::System.Drawing.Bitmap theronbg { get { return imagem("theronbg"); } }
    }
}
