using System.Configuration;

namespace K_ESCOMPASS_SERVER.Properties
{
    /// <summary>
    /// The server's settings, read from App.config (appSettings and the connection string K_ESCOMPASS)
    /// </summary>
    public sealed class Settings
    {
        public static Settings Default { get; } = new Settings();

        /// <summary>Where the services are served: each at BaseAddress + class name + ".svc"</summary>
        public string BaseAddress { get; set; } = ConfigurationManager.AppSettings["BaseAddress"];

        /// <summary>The database (for the database stand-in: its data folder)</summary>
        public string ConnectionString { get; set; } = ConfigurationManager.ConnectionStrings["K_ESCOMPASS"]?.ConnectionString;

        public bool IS_CLOUD { get; set; } = bool.Parse(ConfigurationManager.AppSettings["IS_CLOUD"] ?? "false");

        public string COM_ID { get; set; } = ConfigurationManager.AppSettings["COM_ID"];

        /// <summary>The folder of attached files (each named by its TENPU_FILE_NO), used when not IS_CLOUD</summary>
        public string FILE_ARCHIVES { get; set; } = ConfigurationManager.AppSettings["FILE_ARCHIVES"];

        /// <summary>The cipher block size (bits) of the project export package</summary>
        public int ENCODE_DATA_BLOCK_SIZE { get; set; } = int.Parse(ConfigurationManager.AppSettings["ENCODE_DATA_BLOCK_SIZE"] ?? "128");

        /// <summary>The local database service that A001.StartService starts</summary>
        public string DB_SERVICE_NAME { get; set; } = ConfigurationManager.AppSettings["DB_SERVICE_NAME"];

        /// <summary>The local web-server service that A001.CheckIISService reads</summary>
        public string IIS_SERVICE_NAME { get; set; } = ConfigurationManager.AppSettings["IIS_SERVICE_NAME"];
    }
}
