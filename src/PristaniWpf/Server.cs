using System.IO;
using System.Net;

namespace PristaniNaMesici
{
    public static class Server
    {
        /// <summary>
        /// WebClient sloužící k odesílání a přijímání dat od serveru.
        /// </summary>
        private static WebClient client = new WebClient();

        /// <summary>
        /// Adresa serveru, ke kterému se program připojí.
        /// </summary>
        private static string Address = "";

        /// <summary>
        /// Počet uložených modulů.
        /// </summary>
        private static int FileCount = Directory.GetFiles("Lands").Length;

        /// <summary>
        /// Vytvoří novou lokaci pro přistání.
        /// </summary>
        /// <returns>Informace o nově vytvořeném modulu.</returns>
        public static string Start()
        {
            string content = client.DownloadString(Address + "/start");
            // Each started attempt is saved as Lands/<n>.txt. The counter starts at the number of
            // files already in Lands, and that folder must exist before this class is first used,
            // or the type initializer fails.
            File.WriteAllText("Lands/" + FileCount + ".txt", content);
            FileCount++;
            return content;
        }

        /// <summary>
        /// Odešle informace o tom, kterými směry byl modul posunut.
        /// </summary>
        /// <param name="module">Modul, který bude aktualizován.</param>
        /// <returns>Aktualní stav na serveru.</returns>
        public static string SendDirection(Module module)
        {
            // The server expects the flags as the query parameters nahoru, doleva and doprava,
            // each 0 or 1. A fresh WebClient is used per call because a WebClient cannot run two
            // requests at once, and this method and GetState are called from two threads.
            using (WebClient web = new WebClient())
                return web.DownloadString(string.Format("{0}/stav?id={1}&nahoru={2}&doleva={3}&doprava={4}", Address, module.ID, module.Up, module.Left, module.Right));
        }

        /// <summary>
        /// Získá informace o aktualním stavu modulu na serveru.
        /// </summary>
        /// <param name="module">Modul, jehož stav se bude zjišťovat.</param>
        /// <returns>Stav modulu.</returns>
        public static string GetState(Module module)
        {
            using (WebClient web = new WebClient())
                return web.DownloadString(string.Format("{0}/stav?id={1}", Address, module.ID));
        }

        /// <summary>
        /// Připojí se k serveru.
        /// </summary>
        /// <param name="address">Adresa serveru.</param>
        /// <returns>Vrací true pokud se podařilo připojit, jinak vrací false.</returns>
        public static bool Connect(string address)
        {
            // The address is stored even if the probe fails, so later calls use the last address
            // that was tried.
            try
            {
                Address = address;
                // Opening and disposing the stream is only a reachability check. Any exception,
                // including a malformed address, counts as not connected.
                using (client.OpenRead(address))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
