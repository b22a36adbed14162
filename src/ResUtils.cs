/*
 * Reads an embedded text resource from this assembly by file name, prefixing the namespace-based
 * resource path and returning the whole content.
 */
using System.IO;
using System.Reflection;

namespace Talderia.PrivacyProtectionTool
{
    public class ResUtils
    {
        public string GetResourceTextFile(string fileName)
        {
            string result = string.Empty;
            var assembly = GetType().Assembly;
            string pathFormat = "Talderia.PrivacyProtectionTool.resources.{0}";
            string path = string.Format(pathFormat, fileName);
            // A name with no matching resource gives a null stream, and the StreamReader
            // constructor then throws ArgumentNullException.
            using (Stream stream = assembly.GetManifestResourceStream(path))
            {
                using (StreamReader sr = new StreamReader(stream))
                {
                    result = sr.ReadToEnd();
                }
            }
            return result;
        }
    }
}
