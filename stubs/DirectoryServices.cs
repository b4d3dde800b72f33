// Stand-in for System.DirectoryServices (the domain's directory and the ADSI WinNT:// provider),
// used where no Windows domain can be had. Only the members that CheReAd calls are declared; they
// answer from the domain file (DomainFile.cs) and write every change back to it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using CheReAd.Stubs;

namespace System.DirectoryServices.ActiveDirectory
{
    public class Domain
    {
        private readonly string name;
        private Domain(string name) { this.name = name; }

        public static Domain GetCurrentDomain()
        {
            try
            {
                return new Domain(DomainFile.Load().DocumentElement.GetAttribute("name"));
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Current security context is not associated with an Active Directory domain or forest.", ex);
            }
        }

        public override string ToString() { return name; }
    }
}

namespace System.DirectoryServices
{
    /// <summary>
    /// Only Ascending exists here, while the library's SortDirection also has Descending.
    /// </summary>
    public enum SortDirection { Ascending }

    public class SortOption
    {
        public SortDirection Direction { get; set; }
        public string PropertyName { get; set; }
    }

    public class DirectorySearcher : IDisposable
    {
        public string Filter { get; set; }
        public SortOption Sort { get; } = new SortOption();

        // only the domain's computers are kept in the directory
        public SearchResultCollection FindAll()
        {
            // Any filter but the computer category throws NotSupportedException here, while the
            // library's searcher runs any LDAP filter; results are always ordered by name,
            // whatever Sort holds.
            if (Filter != "(objectCategory=computer)") throw new NotSupportedException(Filter);
            var names = DomainFile.Load().DocumentElement.SelectNodes("computer").OfType<XmlElement>().Select(c => c.GetAttribute("name"));
            return new SearchResultCollection(names.OrderBy(n => n, StringComparer.OrdinalIgnoreCase).Select(n => new SearchResult("CN=" + n)).ToList());
        }

        public void Dispose() { }
    }

    public class SearchResultCollection : IEnumerable, IDisposable
    {
        private readonly List<SearchResult> results;
        internal SearchResultCollection(List<SearchResult> results) { this.results = results; }
        public IEnumerator GetEnumerator() { return results.GetEnumerator(); }
        public void Dispose() { }
    }

    public class SearchResult
    {
        private readonly string name;
        internal SearchResult(string name) { this.name = name; }
        public DirectoryEntry GetDirectoryEntry() { return new DirectoryEntry { name = name }; }
    }

    // WinNT://host,computer  WinNT://host/name[,class]  WinNT://DOMAIN[/name[,class]]
    public class DirectoryEntry : IDisposable
    {
        private XmlDocument doc;
        private XmlElement node;
        internal string name;

        public DirectoryEntry() { }

        public DirectoryEntry(string path) { Path = path; }

        public DirectoryEntry(object adsObject)
        {
            var entry = (DirectoryEntry)adsObject;
            Path = entry.Path; doc = entry.doc; node = entry.node; name = entry.name;
        }

        internal DirectoryEntry(XmlDocument doc, XmlElement node, string path) { this.doc = doc; this.node = node; Path = path; }

        public string Path { get; private set; }
        public string Name { get { return name ?? Node.GetAttribute("name"); } }
        public DirectoryEntries Children { get { return new DirectoryEntries(this); } }

        // binds on first use, as ADSI does
        internal XmlElement Node
        {
            get
            {
                if (node == null)
                {
                    doc = DomainFile.Load();
                    string[] parts = Path.Substring("WinNT://".Length).Split(',')[0].Split('/');
                    string schemaClass = Path.Contains(",") ? Path.Substring(Path.IndexOf(',') + 1) : null;
                    node = DomainFile.Container(doc, parts[0]);
                    if (node == null) throw DomainFile.Error("The network path was not found.", 0x80070035);
                    if (parts.Length > 1)
                    {
                        node = DomainFile.Account(node, parts[1], schemaClass);
                        if (node == null) throw NotFound(schemaClass);
                    }
                }
                return node;
            }
        }

        internal static Exception NotFound(string schemaClass)
        {
            if (DomainFile.Same(schemaClass, "group")) return DomainFile.Error("The group name could not be found.", 0x800708AC);
            return DomainFile.Error("The user name could not be found.", 0x800708AD);
        }

        // "DOMAIN\name" or "COMPUTER\name": how a group keeps its members
        internal string MemberKey()
        {
            var container = (XmlElement)Node.ParentNode;
            string scope = container == doc.DocumentElement ? DomainFile.ShortName(doc) : container.GetAttribute("name");
            return scope + "\\" + Node.GetAttribute("name");
        }

        public object Invoke(string methodName, params object[] args)
        {
            XmlElement entry = Node;
            switch (methodName)
            {
                case "SetPassword":
                    entry.SetAttribute("password", (string)args[0]);
                    DomainFile.Save(doc);
                    return null;
                case "Get":
                    // Get here returns only an integer parsed from the stored attribute, while the
                    // library returns the property in its own type.
                    return int.Parse(entry.GetAttribute(args[0].ToString().ToLowerInvariant()));
                case "Put":
                    entry.SetAttribute(args[0].ToString().ToLowerInvariant(), args[1].ToString());
                    return null;
                case "members":
                    return entry.SelectNodes("member").OfType<XmlElement>().Select(m => new DirectoryEntry("WinNT://" + m.InnerText.Replace('\\', '/'))).ToList();
                case "Add":
                case "Remove":
                    string key = new DirectoryEntry((string)args[0]).MemberKey();
                    XmlElement member = entry.SelectNodes("member").OfType<XmlElement>().FirstOrDefault(m => DomainFile.Same(m.InnerText, key));
                    if (methodName == "Add")
                    {
                        if (member != null) throw new TargetInvocationException(DomainFile.Error("The specified account name is already a member of the group.", 0x80070562));
                        entry.AppendChild(doc.CreateElement("member")).InnerText = key;
                    }
                    else
                    {
                        if (member == null) throw new TargetInvocationException(DomainFile.Error("The specified account name is not a member of the group.", 0x80070561));
                        entry.RemoveChild(member);
                    }
                    DomainFile.Save(doc);
                    return null;
                default:
                    throw new TargetInvocationException(DomainFile.Error("Unknown name.", 0x80020006));
            }
        }

        public void CommitChanges()
        {
            if (doc != null) DomainFile.Save(doc);
        }

        /// <summary>
        /// Close and Dispose do nothing here, while the library's release the bound ADSI object.
        /// </summary>
        public void Close() { }

        public void Dispose() { }
    }

    public class DirectoryEntries
    {
        private readonly DirectoryEntry parent;
        internal DirectoryEntries(DirectoryEntry parent) { this.parent = parent; }

        private DirectoryEntry Child(XmlElement node)
        {
            string host = parent.Path.Substring("WinNT://".Length).Split(',')[0];
            return new DirectoryEntry(node.OwnerDocument, node, "WinNT://" + host + "/" + node.GetAttribute("name"));
        }

        public DirectoryEntry Find(string name, string schemaClassName)
        {
            XmlElement node = DomainFile.Account(parent.Node, name, schemaClassName);
            if (node == null) throw DirectoryEntry.NotFound(schemaClassName);
            return Child(node);
        }

        public DirectoryEntry Add(string name, string schemaClassName)
        {
            XmlElement node = parent.Node.OwnerDocument.CreateElement(schemaClassName.ToLowerInvariant());
            node.SetAttribute("name", name);
            return Child((XmlElement)parent.Node.AppendChild(node));
        }

        // as Windows does, a deleted account leaves the groups that held it
        public void Remove(DirectoryEntry entry)
        {
            string key = entry.MemberKey();
            foreach (XmlElement member in parent.Node.OwnerDocument.SelectNodes("//member").OfType<XmlElement>().Where(m => DomainFile.Same(m.InnerText, key)).ToList())
            {
                member.ParentNode.RemoveChild(member);
            }
            parent.Node.RemoveChild(entry.Node);
            DomainFile.Save(parent.Node.OwnerDocument);
        }
    }
}
