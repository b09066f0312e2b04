/*
 * Downloads two zip archives into a fixed folder on the C drive, unpacks them and starts
 * executables from the unpacked folders. Each archive goes through the same chain in order: Pasta
 * creates the folder, a Baixar method downloads, a Descompactar method replaces the old extraction
 * and a Play method starts the exe. The button handlers run these chains. Launching exits this
 * process.
 */
using System;
using System.IO.Compression;
using System.Windows;
using System.Windows.Controls;

namespace Project_Dark_Launcher
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        /// <summary>
        /// CreateDirectory does nothing if the folder already exists, so each handler can call it
        /// before downloading.
        /// </summary>
        public static void Pasta() {
            string pasta = @"C:\Project_Dark";
            System.IO.Directory.CreateDirectory(pasta);
        }
        /// <summary>
        /// DownloadFile blocks the calling thread until the whole archive is written to the fixed
        /// path that Descompactar_game reads.
        /// </summary>
        public static void Baixar_game()
        {
            System.Net.WebClient cliente = new System.Net.WebClient();
            cliente.DownloadFile("https://releases.example/Project_Dark/archive/refs/heads/main.zip", @"C:\Project_Dark\Project_Dark-main.zip");
        }
        public static void Baixar_launcher()
        {
            System.Net.WebClient cliente = new System.Net.WebClient();
            cliente.DownloadFile("https://releases.example/Launcher/archive/refs/heads/main.zip", @"C:\Project_Dark\Launcher-main.zip");
        }
        /// <summary>
        /// An earlier extraction is removed first because ZipFile.ExtractToDirectory throws when a
        /// file it would write already exists.
        /// </summary>
        public static void Descompactar_game()
        {
            if (System.IO.Directory.Exists(@"C:\Project_Dark\Project_Dark-main"))
                System.IO.Directory.Delete(@"C:\Project_Dark\Project_Dark-main", true);

            ZipFile.ExtractToDirectory(@"C:\Project_Dark\Project_Dark-main.zip", @"C:\Project_Dark\Project_Dark-main");
        }

        public static void Descompactar_launcher()
        {
            if (System.IO.Directory.Exists(@"C:\Project_Dark\Launcher-main"))
                System.IO.Directory.Delete(@"C:\Project_Dark\Launcher-main", true);

            ZipFile.ExtractToDirectory(@"C:\Project_Dark\Launcher-main.zip", @"C:\Project_Dark\Launcher-main");
        }

        /// <summary>
        /// The path repeats Project_Dark-main because the archive is expected to hold its own
        /// top-level folder of that name.
        /// </summary>
        public static void Play_game()
        {
            System.Diagnostics.Process.Start(@"C:\Project_Dark\Project_Dark-main\Project_Dark-main\Project_Dark\Project_Dark.exe");
        }

        public static void Play_launcher()
        {
            System.Diagnostics.Process.Start(@"C:\Project_Dark\Launcher-main\Launcher-main\Project_Dark_Launcher.exe");
        }

        public MainWindow()
        {
            InitializeComponent();
        }

        private void Launcher_ATT_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Pasta();
                Baixar_launcher();
                Descompactar_launcher();
                // Exit runs only after Process.Start returns, so the new launcher keeps running
                // while this one ends; only WebException is caught, so extraction or start errors
                // leave the handler.
                Play_launcher();

                //fecha o programa
                Environment.Exit(0); 
            }
            catch (System.Net.WebException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Game_ATT_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Pasta();
                Baixar_game();
                // Unlike the launcher button, nothing is started and the window stays open.
                Descompactar_game();
            }
            catch (System.Net.WebException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Jogar_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Process.Start throws Win32Exception when the exe is missing, for example before
                // Game_ATT has been run.
                Play_game();

                //fecha o programa
                Environment.Exit(0);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
