/*
 * Prepares fixed folders under C:/Hybrid, copies the files shipped in the program's Data folder
 * there, and writes an embedded resource text once. StartDirectorys drives all of it, and it can
 * run on every start because each step skips what already exists.
 */
using PumpConection.Properties;
using System;
using System.IO;

namespace PumpConection
{
    public static class SetDirectoryFiles
    {

        private static string basicPath = "C:/Hybrid/PumpTraducoes/";
        private static string Denox11MAN;
        private static string Denox11Ixrano;
        private static string Denox21Volvo;
        private static string Denox21Iveco;
        private static string Denox22;
        private static string Bluetec;
        private static string MF2;
        private static string Emitec;
        private static string Tenneco;


        /// <summary>
        /// Creates the folders the program writes to and puts the report pictures shipped beside
        /// the program (Data/) in C:/Hybrid/Data when they are not there yet.
        /// </summary>
        public static void StartDirectorys()
        {
            foreach (string folder in new[] { "C:/Hybrid/Relatorios", "C:/Hybrid/RelatoriosPumpTester", "C:/Hybrid/Data", basicPath })
                Directory.CreateDirectory(folder);

            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            if (Directory.Exists(shipped))
                foreach (string file in Directory.GetFiles(shipped))
                    if (!File.Exists("C:/Hybrid/Data/" + Path.GetFileName(file)))
                        File.Copy(file, "C:/Hybrid/Data/" + Path.GetFileName(file));

            CreateReferenceTexts();
        }
        private static void CreateReferenceTexts()
        {           
            string path = "C:/Hybrid/Data/TesteTraducao(QueimeDepoisDeLer).txt";  
            string txt = Resources.Teste;
            SaveFile(path, txt);
        }
        private static void SaveFile(string path, string txt)
        {
            // The early return means the resource text is written only once, and later edits to
            // that file survive.
            if (File.Exists(path)) return;
            using (StreamWriter writer = File.CreateText(path))
            {
                writer.WriteLine(txt);
            }
        }


    }
}
