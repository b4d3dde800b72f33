// Stand-in for System.Management (WMI on the domain's computers), used where no Windows domain can
// be had. Only the members that CheReAd calls are declared; they answer from the domain file
// (DomainFile.cs): Win32_OperatingSystem, Win32_UserAccount and Win32_GroupUser.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using CheReAd.Stubs;

namespace System.Management
{
    public enum ImpersonationLevel { Impersonate }

    public class ConnectionOptions
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string Authority { get; set; }
        public ImpersonationLevel Impersonation { get; set; }
        /// <summary>
        /// Authority, Impersonation and Timeout are stored but never read here, while
        /// System.Management uses them when it opens the connection.
        /// </summary>
        public TimeSpan Timeout { get; set; }
    }

    public class ManagementScope
    {
        private readonly string host;
        internal XmlElement Computer;

        public ManagementScope() : this(@"\root\cimv2") { }

        public ManagementScope(string path) : this(path, null) { }

        // \\host\root\cimv2, or \root\cimv2 for this machine
        public ManagementScope(string path, ConnectionOptions options)
        {
            host = path.StartsWith(@"\\") ? path.Substring(2).Split('\\')[0] : Environment.MachineName;
            Options = options ?? new ConnectionOptions();
        }

        public ConnectionOptions Options { get; }

        public void Connect()
        {
            XmlDocument doc = DomainFile.Load();
            Computer = DomainFile.Computer(doc, host);
            if (Computer == null || Computer.GetAttribute("wmi") == "false")
            {
                throw DomainFile.Error("The RPC server is unavailable.", 0x800706BA);
            }
            if (!string.IsNullOrEmpty(Options.Username))
            {
                XmlElement user = DomainFile.Account(doc.DocumentElement, Options.Username.Split('\\').Last(), "user");
                if (user == null || user.GetAttribute("password") != (Options.Password ?? ""))
                {
                    throw new UnauthorizedAccessException("Access is denied. (Exception from HRESULT: 0x80070005 (E_ACCESSDENIED))");
                }
            }
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery() { }
        public ObjectQuery(string query) { QueryString = query; }
        public string QueryString { get; set; }
    }

    public class ManagementObjectSearcher
    {
        private readonly ManagementScope scope;
        private readonly ObjectQuery query;

        public ManagementObjectSearcher() { }

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query) { this.scope = scope; this.query = query; }

        public ManagementObjectCollection Get()
        {
            if (scope.Computer == null) scope.Connect();
            XmlElement computer = scope.Computer;
            string pcname = computer.GetAttribute("name");
            var found = new List<ManagementObject>();
            // Only these three classes are answered, and any other query throws
            // NotSupportedException where WMI would run it. WHERE clauses are ignored, except that
            // the group name in Name='...' is read for Win32_GroupUser.
            string wmiClass = Regex.Match(query.QueryString, @"FROM\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
            if (wmiClass == "Win32_OperatingSystem")
            {
                found.Add(new ManagementObject { ["Description"] = computer.GetAttribute("description") });
            }
            else if (wmiClass == "Win32_UserAccount")
            {
                foreach (XmlElement user in computer.SelectNodes("user"))
                {
                    found.Add(new ManagementObject { ["Name"] = user.GetAttribute("name") });
                }
            }
            else if (wmiClass == "Win32_GroupUser")
            {
                string group = Regex.Match(query.QueryString, @"Name='([^']*)'").Groups[1].Value;
                XmlElement members = DomainFile.Account(computer, group, "group");
                foreach (XmlElement member in members == null ? new XmlElement[0] : members.SelectNodes("member").OfType<XmlElement>())
                {
                    string[] key = member.InnerText.Split('\\');
                    XmlElement container = DomainFile.Container(computer.OwnerDocument, key[0]);
                    XmlElement account = container == null ? null : DomainFile.Account(container, key[1], null);
                    string memberClass = account != null && account.Name == "group" ? "Win32_Group" : "Win32_UserAccount";
                    found.Add(new ManagementObject { ["PartComponent"] = string.Format("\\\\{0}\\root\\cimv2:{1}.Domain=\"{2}\",Name=\"{3}\"", pcname, memberClass, key[0], key[1]) });
                }
            }
            else
            {
                throw new NotSupportedException(query.QueryString);
            }
            return new ManagementObjectCollection(found);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;
        internal ManagementObjectCollection(List<ManagementObject> objects) { this.objects = objects; }
        public IEnumerator GetEnumerator() { return objects.GetEnumerator(); }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        public object this[string propertyName]
        {
            // An unknown property name throws KeyNotFoundException here, whereas System.Management
            // throws ManagementException.
            get { return properties[propertyName]; }
            internal set { properties[propertyName] = value; }
        }
    }

    public class ManagementPath
    {
        private readonly string path;
        public ManagementPath(string path) { this.path = path; }
        public string RelativePath { get { return path.Substring(path.IndexOf(':') + 1); } }
    }
}
