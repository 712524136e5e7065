/*
 * Supplies the pictures and texts the wizard shows, read from folders beside the executable. Each
 * image getter joins the base directory, the "pic" folder and a file name held in resources.
 * getImage falls back to a built-in not-found picture when that file is absent. getText loads the
 * whole texts file into a static dictionary on its first successful call and answers later calls
 * from memory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using FirmwareUpgradeTool.Properties;

namespace FirmwareUpgradeTool
{
    class Files
    {
        private static string PicsFolderName = "pic";
        private static string TextsFolderName = "Texts";
        private static string TextsFileName = "WizardTexts.txt";
        /// <summary>
        /// Null until one read of the texts file has fully succeeded; after that every lookup uses
        /// it.
        /// </summary>
        private static Dictionary<String, String> m_Texts;
   
        public static Image getLoginImage()
        {
            String pathname = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, PicsFolderName, Resources.PicNameLogin);
            return getImage(pathname);
        }

        public static Image getSystemWithAccessoriesImage()
        {
            String pathname = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, PicsFolderName, Resources.PicNameSystemWithAccessories);
            return getImage(pathname);
        }

        public static Image getPanelMainScreenImage()
        {
            String pathname = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, PicsFolderName, Resources.PicNamePanelMainScreen);
            return getImage(pathname);
        }

        /// <summary>
        /// Texts are read once from the "Texts" folder next to the executable, where each line of
        /// the texts file holds a key, an equals sign and the text.
        /// </summary>
        public static String getText(String a_Key)
        {
            if (m_Texts == null)
            {
                Dictionary<String, String> texts = new Dictionary<String, String>();
                String pathname = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, TextsFolderName, TextsFileName);
                foreach (String line in File.ReadAllLines(pathname))
                {
                    int separator = line.IndexOf('=');
                    // Only the first '=' splits, so "Title=A=B" stores "A=B". Lines with no '=' or
                    // beginning with '=' are skipped, and a repeated key keeps its last text.
                    if (separator > 0)
                        texts[line.Substring(0, separator)] = line.Substring(separator + 1);
                }
                // Assigned only after the loop, so a read that throws leaves the cache null and
                // the next call tries again.
                m_Texts = texts;
            }
            // A key absent from the file makes the indexer throw KeyNotFoundException.
            return m_Texts[a_Key];
        }

        private static Image getImage(String a_fileName)
        {
            if (File.Exists(a_fileName))
                return Image.FromFile(a_fileName);
            else
                return Resources.image_not_found;
        }

    }
}
