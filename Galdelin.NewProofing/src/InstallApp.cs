/*
 * Registers the app package described by the AppxManifest.xml next to the executable, in
 * development mode. Before registering, it rewrites the manifest so the package identity name ends
 * with a suffix derived from the current user name, adds a packageQuery restricted capability, and
 * saves the file. It then waits for the asynchronous registration to finish. It prints done or
 * failed and exits with code 0 or -1.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Security.Principal;
using System.Threading;
using System.Xml;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Reflection;

class InstallApp
{
    /// <summary>
    /// Hashes the UTF-16 bytes of the input with MD5 and keeps only the first five bytes, each
    /// formatted as two lowercase hex digits. The result is always ten characters, which matches
    /// the ten-digit pattern and the eleven characters (dot plus suffix) removed in Main.
    /// </summary>
    public static string CreateMD5(string input)
    {
        // Use input string to calculate MD5 hash
        using (MD5 md5 = MD5.Create())
        {
            byte[] inputBytes = System.Text.Encoding.Unicode.GetBytes(input);
            byte[] hashBytes = md5.ComputeHash(inputBytes);

            // Convert the byte array to hexadecimal string
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 5; i++)
            {
                sb.Append(hashBytes[i].ToString("x2"));
            }
            return sb.ToString();
        }
    }

    public static void Main(string[] args)
    {
        Console.Write("Registering universal app...");
        try
        {
            Windows.Management.Deployment.PackageManager packageManager =
                new Windows.Management.Deployment.PackageManager();
            XmlDocument appxManifestXmlDoc = new XmlDocument();
            string manifestPath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "AppxManifest.xml");
            appxManifestXmlDoc.Load(manifestPath);

            string Identity = appxManifestXmlDoc.DocumentElement.SelectSingleNode("//*[local-name()='Identity']").Attributes["Name"].Value;
            string md5 = CreateMD5(Environment.UserName);
            // The suffix check keeps reruns for the same user from appending it twice, another
            // user's suffix is replaced, and the capability is added only when missing.
            if (!Identity.EndsWith("." + md5))
            {
                XmlAttribute IdentityAttr = appxManifestXmlDoc.DocumentElement.SelectSingleNode("//*[local-name()='Identity']").Attributes["Name"];
                XmlNode existingCap = appxManifestXmlDoc.DocumentElement.SelectSingleNode("//*[local-name()='Capability' and @Name='packageQuery']");
                // The existing capability marks a manifest this code already edited. Only then is
                // a trailing dot plus ten hex digits treated as an old suffix. For example,
                // "App.0123456789" becomes "App" before the new suffix is appended.
                if (existingCap != null && Regex.IsMatch(Identity, "\\.[0-9a-f]{10}$"))
                {
                    IdentityAttr.Value = Identity.Substring(0, Identity.Length - 11);
                }
                IdentityAttr.Value += "." + md5;

                // Add packageQuery capability
                // http://stackoverflow.com/questions/8538135/how-to-add-or-modify-nodes-in-xmldocument
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml("<rescap:Capability xmlns:rescap=\"http://schemas.microsoft.com/appx/manifest/foundation/windows10/restrictedcapabilities\" Name=\"packageQuery\"/>");

                XmlNode capabilities = appxManifestXmlDoc.DocumentElement.SelectSingleNode("//*[local-name()='Capabilities']");

                // The node was built in a separate XmlDocument, so it must be imported into the
                // manifest's document before it can be inserted.
                XmlNode newNode = capabilities.OwnerDocument.ImportNode(xmldoc.DocumentElement, true);

                if (existingCap == null)
                {
                    capabilities.PrependChild(newNode);
                }

                // Save manifest for multiple local users on same machine
                appxManifestXmlDoc.Save(manifestPath);
            }


            ManualResetEvent opCompletedEvent = new ManualResetEvent(false);

            string appxManifestLocation = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\AppxManifest.xml";

            Uri manifestUri = new Uri(appxManifestLocation);

            // A Uri built from a rooted file path is absolute, so this only rejects a path that
            // did not resolve to a full location.
            if (!manifestUri.IsAbsoluteUri)
            {
                throw new FormatException("The current path is somehow invalid?!");
            }

            var depOperation = packageManager.RegisterPackageAsync(
                manifestUri,
                null,
                Windows.Management.Deployment.DeploymentOptions.DevelopmentMode
                );

            // The handler only signals the event. The status checks below read the outcome from
            // the operation itself.
            depOperation.Completed = (depProgress, status) => { opCompletedEvent.Set(); };

            // The code waits only while the operation still reports Started. If registration
            // already finished, the wait is skipped instead of blocking on an event that might
            // never be set.
            if (depOperation.Status == Windows.Foundation.AsyncStatus.Started)
            {
                opCompletedEvent.WaitOne();
            }

            if (depOperation.Status == Windows.Foundation.AsyncStatus.Error)
            {
                // On Error, the deployment result's ErrorText becomes the exception message, which
                // the catch block prints.
                throw new Exception(depOperation.GetResults().ErrorText);
            }

            Console.ForegroundColor = ConsoleColor.Green;
            Console.WriteLine("done!");
            Console.ForegroundColor = ConsoleColor.Gray;

            Environment.Exit(0);
        }
        catch (Exception exc)
        {
            Console.ForegroundColor = ConsoleColor.Red;
            Console.WriteLine("failed!");
            Console.ForegroundColor = ConsoleColor.Gray;
            Console.WriteLine(exc.Message);

            // Any exception in loading, editing, saving or registering ends here with exit code
            // -1.
            Environment.Exit(-1);
        }
    }
}
