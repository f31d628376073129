// Stand-in for the application server, which can't be had: it answers the loader's SOAP 1.1
// calls (actions under http://tempuri.org/) on 127.0.0.1 and the port given on its command line.
// It serves packages from packages/<name>/ (package.txt holds Version, MainModule, WelcomeMessage
// and Open; files/ holds the package's files) and checks users.txt (one "name password" a line).
// Usage: AppServer.exe <port> [data folder, by default the program's own folder]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

namespace AppServer
{
    static class Program
    {
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Tempuri = "http://tempuri.org/";
        const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        static string DataFolder;

        static void Main(string[] args)
        {
            DataFolder = args.Length > 1 ? args[1] : AppDomain.CurrentDomain.BaseDirectory;
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:{0}/", args[0]);

            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                }
            }
        }

        static void Answer(HttpListenerContext context)
        {
            var request = new XmlDocument();
            request.Load(context.Request.InputStream);
            var ns = new XmlNamespaceManager(request.NameTable);
            ns.AddNamespace("s", Soap);
            var call = (XmlElement)request.SelectSingleNode("/s:Envelope/s:Body/*", ns);
            Func<string, string> field = name => call.ChildNodes.OfType<XmlElement>().Where(x => x.LocalName == name).Select(x => x.InnerText).FirstOrDefault() ?? "";

            var reply = new StringBuilder();
            using (var xml = XmlWriter.Create(reply, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                xml.WriteStartElement("s", "Envelope", Soap);
                xml.WriteStartElement("s", "Body", Soap);
                xml.WriteStartElement(call.LocalName + "Response", Tempuri);
                switch (call.LocalName)
                {
                    case "PreDownloadApplicationFromVersion":
                    case "DownloadApplicationFromVersion":
                        xml.WriteStartElement(call.LocalName + "Result", Tempuri);
                        xml.WriteAttributeString("xmlns", "t", null, Tempuri);
                        string result = WritePackageResult(xml, call.LocalName == "DownloadApplicationFromVersion",
                            field("Application"), field("User"), field("Password"), field("CurrentVersion"));
                        xml.WriteEndElement();
                        Console.WriteLine("{0} {1} user '{2}': {3}", call.LocalName, field("Application"), field("User"), result);
                        break;
                    case "Audit":
                        string line = string.Format("{0:s} {1} {2} {3}\\{4}: {5}", DateTime.Now, field("Application"), field("User"), field("ComputerDomain"), field("ComputerName"), field("Content"));
                        File.AppendAllText(Path.Combine(DataFolder, "audit.log"), line + Environment.NewLine);
                        Console.WriteLine("Audit {0}", line);
                        break;
                    default:
                        Console.WriteLine(call.LocalName);
                        break;
                }
                xml.WriteEndDocument();
            }

            var bytes = Encoding.UTF8.GetBytes(reply.ToString());
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Writes the xsi:type and members of an ApplicationPackageResult; returns the type's short name.
        /// </summary>
        static string WritePackageResult(XmlWriter xml, bool download, string application, string user, string password, string currentVersion)
        {
            var folder = Path.Combine(DataFolder, "packages", application);
            var info = File.Exists(Path.Combine(folder, "package.txt"))
                ? File.ReadAllLines(Path.Combine(folder, "package.txt")).Where(x => x.Contains('=')).ToDictionary(x => x.Substring(0, x.IndexOf('=')), x => x.Substring(x.IndexOf('=') + 1))
                : null;

            string error = null;
            if (application.Length == 0 || info == null)
                error = string.Format("Unknown application '{0}'.", application);
            else if (!(user.Length == 0 && password.Length == 0 && info.ContainsKey("Open") && bool.Parse(info["Open"])) && !Users().Contains(user + " " + password))
                error = "Invalid credentials.";

            string type = error != null ? "Failure" : !download && currentVersion == info["Version"] ? "Success_UpToDate" : "Success_DownloadRequired";
            xml.WriteAttributeString("xsi", "type", Xsi, "t:ApplicationPackageResult_" + type);
            if (error != null)
            {
                xml.WriteElementString("Error", Tempuri, error);
                return error;
            }

            xml.WriteElementString("WelcomeMessage", Tempuri, info["WelcomeMessage"]);
            if (type == "Success_DownloadRequired")
            {
                if (download)
                {
                    xml.WriteStartElement("Files", Tempuri);
                    foreach (var file in Directory.GetFiles(Path.Combine(folder, "files")))
                    {
                        xml.WriteStartElement("FileContainer", Tempuri);
                        xml.WriteElementString("FileName", Tempuri, Path.GetFileName(file));
                        xml.WriteElementString("FileData", Tempuri, Convert.ToBase64String(File.ReadAllBytes(file)));
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                }
                xml.WriteElementString("MainModule", Tempuri, info["MainModule"]);
                xml.WriteElementString("Version", Tempuri, info["Version"]);
                if (download)
                    xml.WriteElementString("Cacheable", Tempuri, "true");
            }
            return type;
        }

        static HashSet<string> Users()
        {
            return new HashSet<string>(File.ReadAllLines(Path.Combine(DataFolder, "users.txt")).Select(x => x.Trim()));
        }
    }
}
