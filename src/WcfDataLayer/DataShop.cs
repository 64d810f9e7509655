namespace WcfDataLayer
{
    /// <summary>
    /// A shop that signed in: its code, its token and its central connection
    /// </summary>
    public class DataShop
    {
        public string codeShop { get; set; }
        public string token { get; set; }
        public string connexionCentrale { get; set; }
    }
}
