using System;
using System.Collections;
using System.Management;
using System.Net;
using System.Text;
using System.Net.NetworkInformation;
using System.DirectoryServices;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

namespace CheReAd
{
    /// <summary>
    /// Wraps Active Directory, WMI, DNS, ping and Excel queries; most failures come back as text or
    /// empty lists rather than exceptions.
    /// </summary>
    class GetDomainInfo
    {
        // переменная для хранения объекта подключения
        private ManagementScope scope = new ManagementScope();
        // переменная для хранения строки запроса
        private ObjectQuery query = new ObjectQuery();
        // переменная для хранения объекта выборки данных
        private ManagementObjectSearcher searcher = new ManagementObjectSearcher();
        // переменные для хранения результатов
        string description;
        /// <summary>
        /// Shared result field for GetIP and GetPCName; each call overwrites it.
        /// </summary>
        string ret;
        // объект для записи ошибок
        ErrorRegister Err = new ErrorRegister();

        // список для хранения PC
        private ArrayList PCs = new ArrayList();

        /// <summary>
        /// Culture is captured once at construction; only an exact "ru-RU" name selects Russian
        /// messages.
        /// </summary>
        CultureInfo ci = Thread.CurrentThread.CurrentCulture;

        // получение списка ПК из AD
        public ArrayList GetPCList()
        {
            // создаём объект для поиска объектов службы
            DirectorySearcher Searcher = new DirectorySearcher();
            // устанавливаем фильтрацию на компьютеры
            Searcher.Filter = "(objectCategory=computer)";
            // задаём порядок сортировки - по возрастанию
            Searcher.Sort.Direction = SortDirection.Ascending;
            // устанавливаем, что сортировать будем по имени
            Searcher.Sort.PropertyName = "Name";

            try
            {
                // The server sorts by Name ascending, so the list comes back in that order.
                SearchResultCollection domainComputers = Searcher.FindAll();
                foreach (SearchResult domainComputer in domainComputers)
                {
                    DirectoryEntry domainComputerEntry = domainComputer.GetDirectoryEntry();
                    // Name is the relative name such as "CN=PC01"; dropping three characters
                    // leaves "PC01".
                    PCs.Add(domainComputerEntry.Name.Substring(3));
                    domainComputerEntry.Dispose();
                }
                domainComputers.Dispose();
                // PCs is a field, so each call appends to the same list; calling twice returns
                // every name twice.
                return PCs;
            }
            catch (Exception ex)
            {
                // On error the user is told and whatever was collected before the failure is
                // returned.
                MessageBox.Show(ex.Message);
                return PCs;
            }
            finally
            {
                Searcher.Dispose();
            }
        }

        // возвращает имя домена в котором находится данныый ПК(полное имя домена)
        public string GetDomainName()
        {
            string Domain = "";
            try
            {
                Domain = System.DirectoryServices.ActiveDirectory.Domain.GetCurrentDomain().ToString();
            }
            catch
            {
                // ".null." marks a machine outside a domain or a domain that cannot be reached.
                Domain = ".null.";
            }
            return Domain;
        }

        // возвращает имя домена в котором находится данныый ПК(shortname)
        public string GetShortDomainName()
        {
            // There is no catch here, so outside a domain the exception reaches the caller.
            // Example: "corp.example.local" becomes "corp".
            string Domain = System.DirectoryServices.ActiveDirectory.Domain.GetCurrentDomain().ToString();
            if (Domain.Contains("."))
            {
                int dot = Domain.IndexOf(".");
                Domain = Domain.Substring(0, dot);
            } 
            return Domain;
        }
        
        // чтение описания ПК
        public string GetPCDescription(string PCName, string Domain)
        {
            // подключение к удалённой машине учётной записью с правами администратора
            ConnectionOptions conn = new ConnectionOptions();
            ManagementScope managementScope = new ManagementScope();
            string tmpdomain = "";
            // если Domain - имя нашего домана, то конструируем подключение
            if (Domain == GetDomainName())
            {
                tmpdomain = GetDomainName();
            }
            else
            {
                tmpdomain = Domain;
            }
            // если это не наш компьютер
            if (PCName.ToLower() != Environment.MachineName.ToLower())
            {
                // Stored credentials and the NTLM authority are used only for remote machines; WMI
                // rejects explicit credentials on a local connection.
                conn.Username = CheReAd.Properties.Settings.Default.UserName;
                conn.Password = CheReAd.Properties.Settings.Default.UserPass;
                conn.Authority = "ntlmdomain:" + tmpdomain;
                managementScope = new ManagementScope(@"\\" + PCName + @"\root\CIMV2", conn);
                managementScope.Options.Impersonation = ImpersonationLevel.Impersonate;
            }
            else
            {
                // если это наш компьютер
                managementScope = new ManagementScope(@"\root\cimv2");
            }

            // Timeout for the lifetime of the connection to DCOM
            managementScope.Options.Timeout = TimeSpan.FromSeconds(10);

            // пробуем подключиться к удалённой WMI службе, чтоб не тратить на это время при каждом запросе
            try
            {
                // Connect gives up after the 10-second timeout set above; the catch turns that
                // into text.
                managementScope.Connect();
                // запрос описания компьютера через WMI
                var query = new ObjectQuery("SELECT Description FROM Win32_OperatingSystem");
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(managementScope, query);
                // If several rows arrive, the last one wins; an empty description is replaced with
                // a localized placeholder.
                foreach (ManagementObject result in searcher.Get())
                {
                    description = result["Description"].ToString();
                    if (description == "")
                    {
                        if (ci.Name == "ru-RU")
                        {
                            description = "Нет описания. ";
                        }
                        else
                        {
                            description = "No description. ";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors come back as the placeholder followed by the exception message, so
                // callers always get a string.
                if (ci.Name == "ru-RU")
                {
                    return "Нет описания. " + ex.Message;
                }
                else
                {
                    return "No description. " + ex.Message;
                }
            }
            // With no rows, the value left in the field by an earlier call is returned.
            return description;
        }

        // проверка доступности ПК. Метод "Пинг"
        public bool HasPower(string who)
        {
            Ping pingSender = new Ping();
            PingOptions options = new PingOptions();
            options.DontFragment = true;
            string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            byte[] buffer = Encoding.ASCII.GetBytes(data);
            // The wait is 10 milliseconds, so a host that answers slower counts as powered off.
            int timeout = 10;
            try
            {
                PingReply reply = pingSender.Send(who, timeout, buffer, options);
                if (reply.Status == IPStatus.Success)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Any exception, such as an unresolvable name, also means false.
                return false;
            }
        }
        
        // проверка ПК на мёртвость
        public bool isDeadPC(string PCName)
        {
            //Process the messages waiting in the message queue before resolving the name
            Application.DoEvents();

            //DNS can tell us whether it's a good name or not, if it's both a host name and IP address then it's a good name
            try
            {
                //resolve PCName to ipaddress
                IPHostEntry dns = null;
                IPAddress oIPAddress;

                // An IP is first reverse-resolved to a host name, then that name is resolved
                // forward; a failed reverse lookup throws and marks the PC dead.
                bool isIp = IPAddress.TryParse(PCName, out oIPAddress);

                if (isIp)
                {
                    PCName = Dns.GetHostEntry(PCName).HostName;
                    dns = Dns.GetHostEntry(PCName);
                }
                else
                {
                    dns = Dns.GetHostEntry(PCName);                     
                }
                //Get the address
                IPAddress[] adrlist = dns.AddressList;
                //Get the length, zero means no IP address
                if (adrlist.Length == 0)
                {
                    // A name that resolves to no address counts as dead, as does any DNS exception
                    // below.
                    return true;
                }
                else
                {
                    return false;
                }
                
                    
            }
            catch
            {
                return true;
            }

        }


        // получение IP адреса по имени ПК
        public string GetIP(string PCName)
        {
            try
            {
                //resolve PCName to ipaddress
                IPHostEntry dns=null;
                IPAddress oIPAddress;

                // This is the same lookup as isDeadPC; every failure yields the localized "No
                // data" text instead of an exception.
                bool isIp = IPAddress.TryParse(PCName, out oIPAddress);

                if (isIp)
                {
                    PCName = Dns.GetHostEntry(PCName).HostName;
                    dns = Dns.GetHostEntry(PCName);
                }
                else
                {
                    dns = Dns.GetHostEntry(PCName);
                }
                //Get the address
                IPAddress[] adrlist = dns.AddressList;
                //Get the length, zero means no IP address
                if (adrlist.Length == 0)
                {
                    if (ci.Name == "ru-RU")
                    {
                        ret = "Нет данных";
                    }
                    else
                    {
                        ret = "No data";
                    }
                }
                else
                {
                    // Only the last address in the list is kept.
                    foreach (IPAddress ip in adrlist)
                    {
                        ret = ip.ToString();
                    }
                }


            }
            catch
            {
                if (ci.Name == "ru-RU")
                {
                    ret = "Нет данных";
                }
                else
                {
                    ret = "No data";
                }
            }
            return ret;
        }

        // получение имени ПК по IP адресу
        public string GetPCName(string IPadr)
        {
            try
            {
                IPAddress oIPAddress;

                bool isIp = IPAddress.TryParse(IPadr, out oIPAddress);

                // Input that is not an IP is returned unchanged, without any lookup.
                if (!isIp)
                {
                    return IPadr;
                }

                // This is a reverse lookup, and the host name may be fully qualified.
                return Dns.GetHostEntry(IPadr).HostName;

            }
            catch
            {
                if (ci.Name == "ru-RU")
                {
                    ret = "Нет данных";
                }
                else
                {
                    ret = "No data";
                }
            }
            return ret;

        }

        // получение списка локальных пользователей ПК 
        public ArrayList GetLocalUserList(string PCName)
        {
            ArrayList ALUsers = new ArrayList();
            // подключение к удалённой машине учётной записью с правами администратора
            ConnectionOptions conn = new ConnectionOptions();
            // Credentials are set only for remote machines, since WMI refuses them on a local
            // connection. The authority always uses this machine's domain.
            if (PCName.ToLower() != Environment.MachineName.ToLower())
            {
                conn.Username = CheReAd.Properties.Settings.Default.UserName;
                conn.Password = CheReAd.Properties.Settings.Default.UserPass;
                conn.Authority = "ntlmdomain:" + GetDomainName();
            }
            // Unlike GetPCDescription, the local machine is also reached through its \\name path.
            ManagementScope managementScope = new ManagementScope(@"\\" + PCName + @"\root\CIMV2", conn);

            // Timeout for the lifetime of the connection to DCOM
            managementScope.Options.Timeout = TimeSpan.FromSeconds(10);

            // пробуем подключиться к удалённой WMI службе, чтоб не тратить на это время при каждом запросе
            try
            {
                managementScope.Connect();
                // создаём запрос, в котором фильтруем всех локальных пользователй ПК
                var query = new ObjectQuery("SELECT * FROM Win32_UserAccount where LocalAccount=true");
                // создаём объект для выборки данных и передаём в него объект подключения и строку запроса
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(managementScope, query);
                // выполняем запрос на получение выборки
                foreach (ManagementObject result in searcher.Get())
                {
                    string uname = result["Name"].ToString();
                    // добавляем в список
                    ALUsers.Add(uname);
                }
            }
            catch 
            {
                // On failure the names gathered so far are returned, possibly none.
                return ALUsers;
            }
            return ALUsers;
        }


        /// <summary>
        /// Retrieves a list of the group members of the level one groupname.
        /// </summary>
        /// <param name="targethost">The computer to check.</param>
        /// <param name="groupname">The name of the group to retrieve.</param>
        /// <param name="targetusername">The username to check the machine with.</param>
        /// <param name="targetpassword">The password to check the machine with.</param>
        /// <returns>A list of strings, one per member of the group, in the form "domain\username".</returns>
        public ArrayList GroupMembers(string targethost, string groupname, string targetusername, string targetpassword)
        {
            ArrayList ALGroupUser = new ArrayList();
            try
            {
                IPAddress oIPAddress;

                bool isIp = IPAddress.TryParse(targethost, out oIPAddress);

                if (isIp)
                {
                    // Local group members are keyed by the machine's short name, so an IP becomes
                    // its host name cut at the first dot: "pc01.corp.local" gives "pc01".
                    targethost = Dns.GetHostEntry(targethost).HostName;
                    int dot = targethost.IndexOf(".");
                    if (dot > 0)
                    {
                        targethost = targethost.Substring(0, dot);
                    }
                }


                ConnectionOptions connection = new ConnectionOptions();
                // Credentials are set only for a remote host; for the local one the current user
                // connects.
                if (targethost.ToLower() != System.Environment.MachineName.ToLower())
                {
                    connection.Username = targetusername;
                    connection.Password = targetpassword;
                }
                connection.Timeout = TimeSpan.FromSeconds(10);
                ManagementScope scope = new ManagementScope(@"\\" + targethost + @"\root\cimv2", connection);
                scope.Connect();

                StringBuilder sql = new StringBuilder();

                // Builds, for example: SELECT PartComponent FROM Win32_GroupUser WHERE
                // GroupComponent = "Win32_Group.Domain='PC01',Name='Administrators'"
                sql.Append("SELECT PartComponent FROM Win32_GroupUser WHERE GroupComponent = \"Win32_Group.Domain='");
                sql.Append(targethost);
                sql.Append("',Name='");
                sql.Append(groupname);
                sql.AppendLine("'\"");

                ObjectQuery query = new ObjectQuery(sql.ToString());
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                ManagementObjectCollection theusers = searcher.Get();
                foreach (ManagementObject user in theusers)
                {
                    //the path is based on the relative query, split it into the group, username parts.
                    ManagementPath path = new ManagementPath(user["PartComponent"].ToString());
                    // A relative path like Win32_UserAccount.Domain="CORP",Name="bob" splits into
                    // two parts; quotes become spaces and are trimmed, giving "CORP\bob".
                    string[] parse = path.RelativePath.Split(new char[] { ',' });
                    string domain = parse[0].Substring(parse[0].IndexOf("=") + 1).Replace("\"", " ").Trim() + "\\";
                    string username = parse[1].Substring(parse[1].IndexOf("=") + 1).Replace("\"", " ").Trim();
                    ALGroupUser.Add(domain+username);
                }
            }
            catch
            {
                // Any failure, including connect or lookup, returns the members read so far.
                return ALGroupUser;
            }

            return ALGroupUser;
        }

        

        // метод экспорта данных из таблицы в excel
        public void ExportToExcel(DataGridView grid)
        {
            Excel.ApplicationClass app = new Excel.ApplicationClass();
            Excel.XlReferenceStyle referenceStyle = app.ReferenceStyle;
            // Excel is shown at once and, on success, left open for the user; only the COM
            // reference is released.
            app.Visible = true;
            Excel.Workbook workbook = null;
            string path;
            path = Application.StartupPath + @"\Export.xlt";
            try
            {
                // The template must be Export.xlt next to the executable; if it fails to load,
                // Excel is closed and a localized exception is thrown.
                workbook = app.Workbooks.Add(path);
            }
            catch (Exception ex)
            {
                app.Quit();
                ReleaseExcel(app);
                if (ci.Name == "ru-RU")
                {
                    throw new System.Exception("Не удалось загрузить шаблон для экспорта " + path + "\n" + ex.Message + "\n\nДля решения проблемы создайте новый XLT файл 'Export.xlt' в папке с программой.");
                }
                else
                {
                    throw new System.Exception("Could not load the template for the export " + path + "\n" + ex.Message + "\n\nTo solve this problem, create a new XLT file 'Export.xlt' in the program folder .");
                }
            }
            Excel.Worksheet workSheet = workbook.Worksheets[1] as Excel.Worksheet;

            for (int i = 0; i < grid.Columns.Count; i++)
            {
                // Column index 4 is left out of the export; its Excel column stays empty because
                // the other columns keep their i + 1 position.
                if (i != 4)
                {
                    // добавляем строку с названиями столбцов
                    ((Excel.Range)workSheet.Cells[1, i + 1]).Value2 = grid.Columns[i].HeaderText;
                    // добавляем строки значений из таблицы
                    for (int j = 0; j < grid.Rows.Count; j++)
                    {
                        // Row 1 holds headers, so grid row j goes to Excel row j + 2; null cells
                        // stay blank and others are written as text.
                        object value = grid.Rows[j].Cells[i].Value;
                        if (value != null)
                        {
                            ((Excel.Range)workSheet.Cells[j + 2, i + 1]).Value2 = value.ToString();
                        }
                    }
                }
            }
            workSheet.Columns.EntireColumn.AutoFit();
            // Restores the reference style read when Excel was started.
            app.ReferenceStyle = referenceStyle;
            ReleaseExcel(app);
        }

        // "убиватель" excel
        private void ReleaseExcel(object excel)
        {
            if (System.Runtime.InteropServices.Marshal.IsComObject(excel))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
            }
            // Forces a garbage collection before returning, so released wrappers can be collected.
            GC.GetTotalMemory(true);
        }
    }
}
