// Stand-in for a Windows domain: the domain that the directory, WMI and ADSI stand-ins answer from.
// It is described in an XML file, domain.xml beside the program unless CHEREAD_DOMAIN_FILE names
// another; every change the stand-ins make is written back to that file.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;

namespace CheReAd.Stubs
{
    internal static class DomainFile
    {
        internal static string FileName
        {
            get
            {
                return Environment.GetEnvironmentVariable("CHEREAD_DOMAIN_FILE")
                    ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "domain.xml");
            }
        }

        // throws when there is no file, as outside a domain
        internal static XmlDocument Load()
        {
            var doc = new XmlDocument();
            doc.Load(FileName);
            return doc;
        }

        internal static void Save(XmlDocument doc)
        {
            doc.Save(FileName);
        }

        // the domain's short (NetBIOS) name: GALNEREL for GALNEREL.local
        internal static string ShortName(XmlDocument doc)
        {
            return doc.DocumentElement.GetAttribute("name").Split('.')[0];
        }

        internal static bool IsDomain(XmlDocument doc, string name)
        {
            return Same(name, ShortName(doc)) || Same(name, doc.DocumentElement.GetAttribute("name"));
        }

        // a computer by its name or its IP address, or null
        internal static XmlElement Computer(XmlDocument doc, string host)
        {
            foreach (XmlElement computer in doc.DocumentElement.SelectNodes("computer"))
            {
                if (Same(computer.GetAttribute("name"), host) || computer.GetAttribute("ip") == host)
                {
                    return computer;
                }
            }
            return null;
        }

        // the domain, or a computer by its name or IP address; null when it is neither
        internal static XmlElement Container(XmlDocument doc, string host)
        {
            return IsDomain(doc, host) ? doc.DocumentElement : Computer(doc, host);
        }

        // a user or group element of a domain or computer, or null
        internal static XmlElement Account(XmlElement container, string name, string schemaClass)
        {
            foreach (XmlElement account in container.ChildNodes.OfType<XmlElement>())
            {
                if ((schemaClass == null ? account.Name != "computer" : Same(account.Name, schemaClass)) && Same(account.GetAttribute("name"), name))
                {
                    return account;
                }
            }
            return null;
        }

        internal static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        internal static COMException Error(string message, uint hresult)
        {
            return new COMException(message + string.Format(" (Exception from HRESULT: 0x{0:X8})", hresult), unchecked((int)hresult));
        }
    }
}
