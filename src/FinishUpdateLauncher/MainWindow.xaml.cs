/*
 * When the window is built, it unpacks Launcher.zip into the folder named in WorkingDirectory.txt,
 * overwriting existing files, and deletes the archive. It then saves the downloaded version text
 * to VersionL.txt, starts GameLauncher.exe from that folder and closes itself, all in this order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Windows;

namespace FinishUpdateLauncher
{
    /// <summary>
    /// Logique d'interaction pour MainWindow.xaml
    /// </summary>

    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();



            string rootPath = File.ReadAllText("WorkingDirectory.txt");

            string LauncherZip = Path.Combine(rootPath, "Launcher.zip");

            // Passing true replaces files already in the folder instead of throwing on name
            // clashes.
            ZipFile.ExtractToDirectory(LauncherZip, rootPath, true);

            // The archive is deleted only after extraction returns, so a failed extraction leaves
            // it in place.
            File.Delete(LauncherZip);

            Directory.SetCurrentDirectory(rootPath);

            string VersionL = Path.Combine(rootPath, "VersionL.txt");

            WebClient Client = new WebClient();

            // A download failure throws here, before GameLauncher.exe is started.
            File.WriteAllText(VersionL, Client.DownloadString("http://updates.example/Launcher/Version.txt"));

            ProcessStartInfo StartGameLauncher = new ProcessStartInfo
            {
                FileName = "GameLauncher.exe",
                WorkingDirectory = rootPath
            };

            Process.Start(StartGameLauncher);

            this.Close();
            

        }
    }
}
