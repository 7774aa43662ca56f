/*
 * Loads bitmaps embedded in the entry assembly and caches them by the path given, so each resource
 * is decoded once and later requests return the same Bitmap object. SetBmpResOverride writes
 * straight into that cache, after which LoadBmpFromRes returns the supplied bitmap for that path
 * instead of the resource.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace TorvaRia
{
    public class AResourceLib
    {
        private static Dictionary<string, Bitmap> fCache = new Dictionary<string, Bitmap>();

        public static Bitmap LoadBmpFromRes(string pathUnderAssembly)
        {
            if (!fCache.ContainsKey(pathUnderAssembly))
            {
                // hard coded resource namespace prefix
                string fullPath = "TorvaRia." + pathUnderAssembly;

                // look for the resource name
                bool found = false;
                foreach (string resourceName in Assembly.GetEntryAssembly().GetManifestResourceNames())
                {
                    if (0 == resourceName.CompareTo(fullPath))
                    {
                        found = true;
                        using (Stream inStream = Assembly.GetEntryAssembly().GetManifestResourceStream(resourceName))
                        using (Bitmap streamBmp = new Bitmap(inStream))
                            fCache[pathUnderAssembly] = new Bitmap(streamBmp);

                        break;
                    }
                }
                // Thrown when no resource name matches exactly; nothing is cached in that case.
                if (!found) throw new Exception(String.Format("Resource {0} not found.", fullPath));
            }
            return fCache[pathUnderAssembly];
        }

        public static Bitmap LoadBmpFromAutoElementRes(string name)
        {
            return AResourceLib.LoadBmpFromRes("images.AutoElements." + name + ".png");
        }

        public static void SetBmpResOverride(string pathUnderAssembly, Bitmap bmp)
        {
            fCache[pathUnderAssembly] = bmp;
        }
    }
}
