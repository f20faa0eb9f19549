// Stand-in for Microsoft Word, a host program that is not rebuilt here. Its file version is the
// Word version it stands for. When run, it registers its own path under App Paths, as Office
// setup does, and opens no document.
using System;
using System.Reflection;
using Microsoft.Win32;

namespace WinWordStub
{
    static class Program
    {
        static void Main()
        {
            string path = Assembly.GetExecutingAssembly().Location;
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\winword.exe"))
            {
                key.SetValue("", path);
            }
            Console.WriteLine("winword.exe registered: " + path);
        }
    }
}
