// Stand-in for the Telefi business server: console entry point.
namespace ServeurTelefi
{
    using System;
    using System.Threading;

    public static class Program
    {
        public static int Main(string[] args)
        {
            using (var hote = new HoteServeurTelefi())
            {
                hote.Start();
                Console.WriteLine("Serveur Telefi de remplacement démarré sur {0}", hote.AdresseBase);
                foreach (var adresse in hote.AdressesEndpoints)
                {
                    Console.WriteLine("  {0}", adresse);
                }

                var arret = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; arret.Set(); };
                if (Console.IsInputRedirected)
                {
                    // Lancé sans console (arrière-plan) : tourne jusqu'à Ctrl+C / arrêt du processus.
                    arret.WaitOne();
                }
                else
                {
                    Console.WriteLine("Entrée ou Ctrl+C pour arrêter.");
                    ThreadPool.QueueUserWorkItem(_ => { Console.ReadLine(); arret.Set(); });
                    arret.WaitOne();
                }
                hote.Stop();
            }
            return 0;
        }
    }
}
