using System;
using System.Drawing;
using System.IO;
using FirmwareUpgradeTool.Properties;

namespace FirmwareUpgradeTool
{
    class Files
    {
        private static string PicsFolderName = "pic";
        private static string TextsFolderName = "Texts";
   
        /// <summary>
        /// Pictures are read from the "pic" folder next to the executable, so they can be swapped
        /// without rebuilding.
        /// </summary>
        public static Image getLoginImage()
        {
            String pathname = AppDomain.CurrentDomain.BaseDirectory + PicsFolderName + "\\" + Resources.PicNameLogin;
            return getImage(pathname);
        }

        public static Image getSystemWithAccessoriesImage()
        {
            String pathname = AppDomain.CurrentDomain.BaseDirectory + PicsFolderName + "\\" + Resources.PicNameSystemWithAccessories;
            return getImage(pathname);
        }

        public static Image getPanelMainScreenImage()
        {
            String pathname = AppDomain.CurrentDomain.BaseDirectory + PicsFolderName + "\\" + Resources.PicNamePanelMainScreen;
            return getImage(pathname);
        }

        /// <summary>
        /// A missing file falls back to the embedded placeholder image instead of throwing.
        /// </summary>
        private static Image getImage(String a_fileName)
        {
            if (File.Exists(a_fileName))
                return Image.FromFile(a_fileName);
            else
                return Resources.image_not_found;
        }

    }
}
