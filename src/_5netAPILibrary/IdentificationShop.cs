namespace _5netAPILibrary
{
    /// <summary>
    /// The calling shop, as the token check found it: its code and its central connection
    /// </summary>
    public class IdentificationShop
    {
        public string idshop { get; set; }
        public string connexionCentrale { get; set; }
    }
}
