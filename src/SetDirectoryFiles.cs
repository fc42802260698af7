using PumpConection.Properties;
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


        public static void StartDirectorys()
        {

        }
        /// <summary>
        /// Writes the Resources.Teste text to one fixed path, and only when no file is there yet.
        /// </summary>
        private static void CreateReferenceTexts()
        {           
            string path = "C:/Hybrid/Data/TesteTraducao(QueimeDepoisDeLer).txt";  
            string txt = Resources.Teste;
            SaveFile(path, txt);
        }
        /// <summary>
        /// Never overwrites: if the path exists, the existing content stays. File.CreateText throws
        /// if the directory does not exist.
        /// </summary>
        private static void SaveFile(string path, string txt)
        {
            if (File.Exists(path)) return;
            using (StreamWriter writer = File.CreateText(path))
            {
                // WriteLine adds a line terminator after txt, so the file always ends with a
                // newline.
                writer.WriteLine(txt);
            }
        }


    }
}
