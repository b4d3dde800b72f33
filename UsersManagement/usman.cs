/*
 * Manages local Windows user accounts and groups on a named computer through the WinNT directory
 * provider. Each operation other than GetLocalMachineEntry opens the computer entry through that
 * method, usually checks existence with UserExist or GroupExist, and makes its change with ADSI
 * calls through Invoke or the Children collection. It then commits where needed and closes the
 * entries it opened. Results come back as strings rather than exceptions: the success text, the
 * failed text, a not-found text, or the message of a caught exception. Composite operations such
 * as CreateUser and ModifyUser call the single-step methods in a fixed order and go on only while
 * each step returns the success text, so the caller sees the first failing step's text.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Security;
using System.Security.Principal;
using System.DirectoryServices;
using System.Resources;
using System.Globalization;
using System.ComponentModel;

namespace UsersManagement {
    /// <summary>
    /// All members used by the operations are static and keep no state between calls, so every call
    /// is independent and reopens its own directory entries by computer name.
    /// </summary>
    public class usman {
        #region Private Fields
        System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// Status text returned on success. Methods in this class chain steps by comparing results
        /// with this string by value, so any other returned text, including an exception message,
        /// stops the chain.
        /// </summary>
        static string _operationSuccess = "success";
        /// <summary>
        /// Default result, left in place when the computer entry cannot be obtained or when a
        /// branch sets no other status.
        /// </summary>
        static string _operationFailed = "failed";
        /// <summary>
        /// The not-found texts below are joined with a space by AddUserToGroup, RemoveUserFromGroup
        /// and the local administrator methods in the branches where they do not report which
        /// lookup failed.
        /// </summary>
        static string _operationUserNotExist = "User not found";
        static string _operationGroupNotExist = "Group not found";
        #endregion

        #region Get local machine entry
        public static DirectoryEntry GetLocalMachineEntry(string PCname) {
            DirectoryEntry CompLocalMachineEntry = null;
            try {
                string PCNameUri = "WinNT://" + PCname + ",computer";
                CompLocalMachineEntry = new DirectoryEntry(PCNameUri);
            } catch {
                CompLocalMachineEntry = null;
            }

            return CompLocalMachineEntry;
        }
        #endregion

        #region Check user exist
        /// <summary>
        /// Reports whether a local user account of that name exists on the computer; any lookup
        /// error, including a connection failure, is reported as false.
        /// </summary>
        public static bool UserExist(string userIdentity, string PCname) {
            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);
            bool userIsExist = false;

            if (CompLocalMachineEntry != null) {
                try {
                    // Children.Find throws when no child of that name and class exists, so the
                    // catch below is the not-found path and a missing user yields false rather
                    // than an exception.
                    if (CompLocalMachineEntry.Children.Find(userIdentity, "user") != null) {
                        userIsExist = true;
                    }
                } catch {
                    userIsExist = false;
                }
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();
            return userIsExist;
        }
        #endregion

        #region Check group exist
        /// <summary>
        /// Same check as UserExist but against the group schema class, so a user and a group with
        /// the same name are told apart.
        /// </summary>
        public static bool GroupExist(string groupIdentity, string PCname) {
            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);
            bool groupIsExist = false;

            if (CompLocalMachineEntry != null) {
                try {
                    if (CompLocalMachineEntry.Children.Find(groupIdentity, "group") != null) {
                        groupIsExist = true;
                    }
                } catch {
                    groupIsExist = false;
                }
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();
            return groupIsExist;
        }
        #endregion

        #region Create group and add user to group
        /// <summary>
        /// Creates a new local group and puts an existing user into it. The user must already
        /// exist, or the user-not-found text is returned before anything is created. The membership
        /// step runs only when CreateGroup reports success, which happens only when the group did
        /// not exist beforehand.
        /// </summary>
        public static string CreateGroupAndAddUserToGroup(string groupIdentity, string groupDescription, string userIdentity, string PCname) {
            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);
            string operationStatus = _operationFailed;

            if (CompLocalMachineEntry != null) {
                if (UserExist(userIdentity, PCname)) {
                    operationStatus = CreateGroup(groupIdentity, groupDescription, PCname);

                    if (operationStatus == _operationSuccess) {
                        // Re-checks that the new group can be found before looking it up, so a
                        // group not visible after creation yields the group-not-found text rather
                        // than a Find exception.
                        if (GroupExist(groupIdentity, PCname)) {
                            try {
                                DirectoryEntry newGroup = CompLocalMachineEntry.Children.Find(groupIdentity, "group");
                                DirectoryEntry newUser = CompLocalMachineEntry.Children.Find(userIdentity, "user");

                                // The ADSI Add method takes the member's ADsPath, so the user's
                                // full WinNT path is passed rather than its plain name.
                                newGroup.Invoke("Add", new object[] { newUser.Path });
                                newGroup.CommitChanges();
                                operationStatus = _operationSuccess;

                                newGroup.Close();
                                newGroup.Dispose();
                                newUser.Close();
                                newUser.Dispose();
                            } catch (Exception ex) {
                                // Any failure in the lookups, Add or commit is returned as the
                                // exception's own message, which callers treat as a non-success
                                // status.
                                operationStatus = ex.Message;
                            }
                        } else {
                            operationStatus = _operationGroupNotExist;
                        }
                    }
                } else {
                    operationStatus = _operationUserNotExist;
                }
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();
            return operationStatus;
        }
        #endregion

        #region Create group
        /// <summary>
        /// Creates a local group and optionally sets its description. An existing group is left
        /// untouched, and the group-not-found text is returned for it, which
        /// CreateGroupAndAddUserToGroup treats as non-success.
        /// </summary>
        public static string CreateGroup(string groupIdentity, string groupDescription, string PCname) {
            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);
            string operationStatus = _operationFailed;

            if (CompLocalMachineEntry != null) {
                if (GroupExist(groupIdentity, PCname) == false) {
                    try {
                        DirectoryEntry newGroup = CompLocalMachineEntry.Children.Add(groupIdentity, "group");
                        // The new child is committed through the parent computer entry before its
                        // description is written, so the group already exists if setting the
                        // description then throws.
                        CompLocalMachineEntry.CommitChanges();
                        operationStatus = _operationSuccess;

                        // The description is written only when it has non-whitespace text, so for
                        // "  " the group gets none. A null description throws here, and its
                        // message becomes the status after the group was already created.
                        if (groupDescription.Trim() != "") {
                            newGroup.Invoke("Put", new object[] { "Description", groupDescription });
                            newGroup.CommitChanges();
                            operationStatus = _operationSuccess;
                        }

                        newGroup.Close();
                        newGroup.Dispose();
                    } catch (Exception ex) {
                        operationStatus = ex.Message;
                    }
                } else {
                    operationStatus = _operationGroupNotExist;
                }
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();
            return operationStatus;
        }
        #endregion

        #region Add user to group
        /// <summary>
        /// Adds an existing local user to an existing local group. Both must exist; if either is
        /// missing the combined not-found text is returned, and it does not say which one was
        /// missing.
        /// </summary>
        public static string AddUserToGroup(string userIdentity, string groupIdentity, string PCname) {
            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);
            string operationStatus = _operationFailed;

            if (CompLocalMachineEntry != null) {
                if (UserExist(userIdentity, PCname) && GroupExist(groupIdentity, PCname)) {

                    try {
                        DirectoryEntry group = CompLocalMachineEntry.Children.Find(groupIdentity, "group");
                        DirectoryEntry user = CompLocalMachineEntry.Children.Find(userIdentity, "user");

                        // Membership is added by the user's ADsPath and persisted with
                        // CommitChanges on the group entry.
                        group.Invoke("Add", new object[] { user.Path });
                        group.CommitChanges();
                        operationStatus = _operationSuccess;

                        group.Close();
                        group.Dispose();

                        user.Close();
                        user.Dispose();
                    } catch (Exception ex) {
                        operationStatus = ex.Message;
                    }
                } else {
                    operationStatus = _operationGroupNotExist + " " + _operationUserNotExist;
                }
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();
            return operationStatus;
        }
        #endregion

        #region Remove user from group
        /// <summary>
        /// Reverse of AddUserToGroup: removes the user's ADsPath from the group's members. Here the
        /// combined not-found text lists the user first.
        /// </summary>
        public static string RemoveUserFromGroup(string userIdentity, string groupIdentity, string PCname) {
            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);
            string operationStatus = _operationFailed;

            if (CompLocalMachineEntry != null) {
                if (UserExist(userIdentity, PCname) && GroupExist(groupIdentity, PCname)) {
                    DirectoryEntry user = CompLocalMachineEntry.Children.Find(userIdentity, "user");
                    DirectoryEntry group = CompLocalMachineEntry.Children.Find(groupIdentity, "group");

                    try {
                        // Remove takes the same ADsPath form that Add used, so the member is
                        // matched by its full path.
                        group.Invoke("Remove", new object[] { user.Path });
                        group.CommitChanges();
                        operationStatus = _operationSuccess;

                        group.Close();
                        group.Dispose();
                        user.Close();
                        user.Dispose();
                    } catch (Exception ex) {
                        operationStatus = ex.Message;
                    }
                } else {
                    operationStatus = _operationUserNotExist + " " + _operationGroupNotExist;
                }
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();
            return operationStatus;
        }
        #endregion

        #region Delete group
        /// <summary>
        /// Deletes a local group by removing its child entry from the computer entry and committing
        /// through the parent.
        /// </summary>
        public static string DeleteGroup(string groupIdentity, string PCname) {
            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);
            string operationStatus = _operationFailed;

            if (CompLocalMachineEntry != null) {
                if (GroupExist(groupIdentity, PCname)) {
                    try {
                        DirectoryEntry group = CompLocalMachineEntry.Children.Find(groupIdentity, "group");
                        CompLocalMachineEntry.Children.Remove(group);
                        CompLocalMachineEntry.CommitChanges();

                        operationStatus = _operationSuccess;

                        group.Close();
                        group.Dispose();
                    } catch (Exception ex) {
                        operationStatus = ex.Message;
                    }
                } else {
                    operationStatus = _operationGroupNotExist;
                }
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();
            return operationStatus;
        }
        #endregion

        #region Get group members
        /// <summary>
        /// Lists a local group's members into the out parameter as names each followed by a
        /// semicolon. A group holding Administrator and Guest yields "Administrator;Guest;", and an
        /// empty group yields an empty string with the success status. The out value starts empty,
        /// so a missing group or unreachable computer leaves the caller an empty string.
        /// </summary>
        public static string GetGroupMembers(string groupIdentity, out string groupMembers, string PCname) {
            groupMembers = string.Empty;
            string operationStatus = _operationFailed;

            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);

            if (CompLocalMachineEntry != null) {
                if (GroupExist(groupIdentity, PCname)) {
                    try {
                        DirectoryEntry group = CompLocalMachineEntry.Children.Find(groupIdentity, "group");
                        // The ADSI members method returns native member objects rather than
                        // DirectoryEntry instances, so each one is wrapped in a DirectoryEntry
                        // below to read its Name.
                        Object members = group.Invoke("members", null);

                        foreach (object member in (IEnumerable)members) {
                            DirectoryEntry memb = new DirectoryEntry(member);
                            // Every name gets a trailing separator, so splitting the result on ';'
                            // gives one empty last element.
                            groupMembers += memb.Name + ";";

                            memb.Close();
                            memb.Dispose();
                        }
                        operationStatus = _operationSuccess;

                        group.Close();
                        group.Dispose();
                    } catch (Exception ex) {
                        operationStatus = ex.Message;
                    }
                } else {
                    operationStatus = _operationGroupNotExist;
                }
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();
            return operationStatus;

        }
        #endregion

        #region Create user
        /// <summary>
        /// Creates a local user and then sets it up in a fixed order: password, description,
        /// account flags, then the default group if one is given. Each step runs only while the
        /// previous one returned the success text, so the first failing step's text is returned. By
        /// then the account is already committed and remains in place. If the user already exists,
        /// nothing is changed and success is returned.
        /// </summary>
        public static string CreateUser(string userIdentity, string userPassword, string userDescription, bool accountActive, bool cannotChangePassword, bool passwordNeverExpires, string defaultGroup, string PCname) {
            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);
            string operationStatus = _operationFailed;

            if (CompLocalMachineEntry != null) {
                if (UserExist(userIdentity, PCname) == false) {
                    try {
                        DirectoryEntry user = CompLocalMachineEntry.Children.Add(userIdentity, "user");
                        // The account is committed before its password is set. The entry is then
                        // closed because each later step looks the user up again by name.
                        CompLocalMachineEntry.CommitChanges();

                        user.Close();
                        user.Dispose();

                        operationStatus = SetUserPassword(userIdentity, userPassword, PCname);

                        if (operationStatus == _operationSuccess) {
                            operationStatus = SetUserDescription(userIdentity, userDescription, PCname);
                            if (operationStatus == _operationSuccess) {
                                operationStatus = SetUserFlags(userIdentity, cannotChangePassword, passwordNeverExpires, accountActive, PCname);
                                if (operationStatus == _operationSuccess) {
                                    // A blank or whitespace-only default group skips the
                                    // membership step and keeps the flags step's success. A null
                                    // value throws here, and its message is returned.
                                    if (defaultGroup.Trim() != "") {
                                        operationStatus = AddUserToGroup(userIdentity, defaultGroup, PCname);
                                    }
                                }
                            }
                        }
                    } catch (Exception ex) {
                        operationStatus = ex.Message;
                    }
                } else {
                    operationStatus = _operationSuccess;
                }
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();
            return operationStatus;
        }
        #endregion

        #region Enable / disable user
        /// <summary>
        /// Turns a user account on or off by changing only the disable bit in its current userFlags
        /// and keeping every other bit. SetUserFlags, by contrast, rewrites the whole value.
        /// </summary>
        public static string EnableDisableUser(string userIdentity, bool accountActive, string PCname) {
            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);
            string operationStatus = _operationFailed;

            if (CompLocalMachineEntry != null) {
                if (UserExist(userIdentity, PCname)) {
                    try {
                        DirectoryEntry user = CompLocalMachineEntry.Children.Find(userIdentity, "user");
                        const int ADS_USER_FLAG_ACCOUNT_DISABLE = 0x0002;

                        int newFlags = (int)user.Invoke("Get", new object[] { "userFlags" });
                        // Clearing the bit first and setting it only for an inactive account makes
                        // the result independent of the current state. With current flags 0x10203,
                        // the value becomes 0x10201 when enabling and stays 0x10203 when
                        // disabling.
                        newFlags = newFlags & ~ADS_USER_FLAG_ACCOUNT_DISABLE;

                        if (!accountActive) {
                            newFlags = newFlags | ADS_USER_FLAG_ACCOUNT_DISABLE;
                        }
                        user.Invoke("Put", new object[] { "userFlags", newFlags });
                        user.CommitChanges();

                        operationStatus = _operationSuccess;

                        user.Close();
                        user.Dispose();
                    } catch (Exception ex) {
                        operationStatus = ex.Message;
                    }
                } else {
                    operationStatus = _operationUserNotExist;
                }
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();
            return operationStatus;

        }
        #endregion

        #region Set user password
        /// <summary>
        /// Sets a user's password through the ADSI SetPassword method, which takes only the new
        /// password, so the old one is not needed.
        /// </summary>
        public static string SetUserPassword(string userIdentity, string newPassword, string PCname) {
            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);
            string operationStatus = _operationFailed;

            if (CompLocalMachineEntry != null) {
                if (UserExist(userIdentity, PCname)) {
                    try {
                        DirectoryEntry user = CompLocalMachineEntry.Children.Find(userIdentity, "user");
                        user.Invoke("SetPassword", new object[] { newPassword });
                        user.CommitChanges();

                        operationStatus = _operationSuccess;

                        user.Close();
                        user.Dispose();
                    } catch (Exception ex) {
                        operationStatus = ex.Message;
                    }
                } else {
                    operationStatus = _operationUserNotExist;
                }
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();
            return operationStatus;
        }
        #endregion

        #region Set user description
        /// <summary>
        /// Writes the given text as the user's Description property. ModifyUser calls this on every
        /// run, so there the description is always rewritten.
        /// </summary>
        public static string SetUserDescription(string userIdentity, string userDescription, string PCname) {
            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);
            string operationStatus = _operationFailed;

            if (CompLocalMachineEntry != null) {
                if (UserExist(userIdentity, PCname)) {
                    try {
                        DirectoryEntry user = CompLocalMachineEntry.Children.Find(userIdentity, "user");
                        user.Invoke("Put", new object[] { "Description", userDescription });
                        user.CommitChanges();

                        operationStatus = _operationSuccess;

                        user.Close();
                        user.Dispose();

                    } catch (Exception ex) {
                        operationStatus = ex.Message;
                    }
                } else {
                    operationStatus = _operationUserNotExist;
                }
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();
            return operationStatus;
        }
        #endregion

        #region Change user password
        /// <summary>
        /// Delegates to SetUserPassword, which supplies the existence check and the error texts.
        /// The result stays at the failed text when the computer entry cannot be obtained.
        /// </summary>
        public static string ChangeUserPassword(string userIdentity, string newUserPassword, string PCname) {
            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);
            string operationStatus = _operationFailed;

            if (CompLocalMachineEntry != null) {
                operationStatus = SetUserPassword(userIdentity, newUserPassword, PCname);
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();

            return operationStatus;

        }
        #endregion

        #region Move user to users group
        /// <summary>
        /// Moves a user from one local group to another, but only when isGroupChanged is set and
        /// the two names differ. The user is added to the new group first and removed from the old
        /// one only after that succeeds. A failure in either step therefore never leaves the user
        /// out of the old group without being in the new one. When no move is requested the result
        /// stays at the failed text, whereas ModifyUser treats that case as success.
        /// </summary>
        public static string MoveUserToUsersGroup(string userIdentity, bool isGroupChanged, string newGroup, string oldGroup, string PCname) {
            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);
            string operationStatus = _operationFailed;

            if (CompLocalMachineEntry != null) {
                // The != comparison is ordinal and case-sensitive, so names that differ only in
                // case count as different groups and trigger the move.
                if (isGroupChanged && oldGroup != newGroup) {
                    operationStatus = AddUserToGroup(userIdentity, newGroup, PCname);
                    if (operationStatus == _operationSuccess) {
                        operationStatus = RemoveUserFromGroup(userIdentity, oldGroup, PCname);
                    }
                }
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();

            return operationStatus;

        }
        #endregion

        #region Modify user
        /// <summary>
        /// Applies changes to an existing user in order: optional password, optional group move,
        /// description, then flags. The status starts as success so that skipped optional steps do
        /// not count as failures. Each later step runs only while the status is still success.
        /// </summary>
        public static string ModifyUser(string userIdentity, bool changeUserPassword, string newUserPassword, string userDescription, bool accountActive, bool cannotChangePassword, bool passwordNeverExpires,
            bool isGroupChanged, string newGroup, string oldGroup, string PCname) {

            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);
            string operationStatus = _operationFailed;

            if (CompLocalMachineEntry != null) {
                operationStatus = _operationSuccess;
                if (changeUserPassword) {
                    operationStatus = SetUserPassword(userIdentity, newUserPassword, PCname);
                }
                if (operationStatus == _operationSuccess) {
                    if (isGroupChanged && oldGroup != newGroup) {
                        operationStatus = AddUserToGroup(userIdentity, newGroup, PCname);
                        if (operationStatus == _operationSuccess) {
                            operationStatus = RemoveUserFromGroup(userIdentity, oldGroup, PCname);
                        }
                    }
                    if (operationStatus == _operationSuccess) {
                        // Description and flags are written on every call, not only when they
                        // changed, so callers must pass the values they want to keep.
                        operationStatus = SetUserDescription(userIdentity, userDescription, PCname);
                        if (operationStatus == _operationSuccess) {
                            operationStatus = SetUserFlags(userIdentity, cannotChangePassword, passwordNeverExpires, accountActive, PCname);
                        }
                    }
                }
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();
            return operationStatus;
        }
        #endregion

        #region Set user flags
        /// <summary>
        /// Replaces the whole userFlags value with one built from scratch: the normal-account bit
        /// plus the bits chosen by the three arguments. Any other bits the account had are dropped,
        /// unlike EnableDisableUser, which keeps them.
        /// </summary>
        public static string SetUserFlags(string userIdentity, bool cannotChangePassword, bool passwordNeverExpires, bool accountActive, string PCname) {
            string operationStatus = _operationFailed;
            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);

            if (CompLocalMachineEntry != null) {
                if (UserExist(userIdentity, PCname)) {
                    DirectoryEntry user = CompLocalMachineEntry.Children.Find(userIdentity, "user");
                    const int ADS_USER_FLAG_CAN_NOT_CHANGE_PASSWORD = 0x40;
                    const int ADS_USER_FLAG_DONT_EXPIRE_PASSWD = 0x10000;
                    const int ADS_USER_FLAG_ACCOUNT_DISABLE = 0x0002;
                    const int ADS_USER_FLAG_NORMAL_ACCOUNT = 0X200;

                    int flags = ADS_USER_FLAG_NORMAL_ACCOUNT;

                    // The three branches give the same result as setting each bit on its own. For
                    // example, cannotChangePassword true, passwordNeverExpires false and
                    // accountActive false give 0x200 | 0x40 | 0x2 = 0x242.
                    if (cannotChangePassword && passwordNeverExpires) {
                        flags = flags | ADS_USER_FLAG_DONT_EXPIRE_PASSWD | ADS_USER_FLAG_CAN_NOT_CHANGE_PASSWORD;
                    } else if (cannotChangePassword) {
                        flags = flags | ADS_USER_FLAG_CAN_NOT_CHANGE_PASSWORD;
                    }
                    else if(passwordNeverExpires) {
                        flags = flags | ADS_USER_FLAG_DONT_EXPIRE_PASSWD;
                    }

                    if (!accountActive) {
                        flags = flags | ADS_USER_FLAG_ACCOUNT_DISABLE;
                    }

                    try {
                        user.Invoke("Put", new object[] { "userFlags", flags });
                        user.CommitChanges();

                        operationStatus = _operationSuccess;

                        user.Close();
                        user.Dispose();
                    } catch (Exception ex) {
                        operationStatus = ex.Message;
                    }
                } else {
                    operationStatus = _operationUserNotExist;
                }
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();


            return operationStatus;
        }
        #endregion

        #region Delete user
        /// <summary>
        /// Deletes a local user, after confirming it exists, by removing its entry from the
        /// computer's Children collection.
        /// </summary>
        public static string DeleteUser(string userIdentity, string PCname) {
            string operationStatus = _operationFailed;

            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);
            if (CompLocalMachineEntry != null) {
                if (UserExist(userIdentity, PCname)) {
                    try {
                        DirectoryEntry entry = CompLocalMachineEntry.Children.Find(userIdentity, "user");
                        CompLocalMachineEntry.Children.Remove(entry);

                        operationStatus = _operationSuccess;

                        entry.Close();
                        entry.Dispose();
                    } catch (Exception ex) {
                        operationStatus = ex.Message;
                    }
                } else {
                    operationStatus = _operationUserNotExist;
                }
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();
            return operationStatus;

        }
        #endregion

        #region Manage local administrators
        /// <summary>
        /// Removes a domain account from a local group by building both WinNT paths directly
        /// instead of looking them up. No existence check is made, so a missing user or group shows
        /// up as the caught exception, reported as the failed text, a period and the message.
        /// </summary>
        public static string RemoveDomainUserFromLocalGroup(string userIdentity, string groupIdentity, string PCname) {
            DirectoryEntry localGroup;
            DirectoryEntry domainUser;
            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);
            string operationStatus = _operationFailed;

            if (CompLocalMachineEntry != null) {
                localGroup = new DirectoryEntry("WinNT://" + PCname + "/" + groupIdentity + ",group");
                // The user's path uses a fixed domain segment, so only accounts of that domain can
                // be named through userIdentity.
                domainUser = new DirectoryEntry("WinNT://GALNEREL/" + userIdentity + ",user");

                try {
                    localGroup.Invoke("Remove", new object[] { domainUser.Path });
                    localGroup.CommitChanges();
                    operationStatus = _operationSuccess;

                } catch (Exception ex) {
                    operationStatus = _operationFailed + ". " + ex.Message;
                }

                localGroup.Close();
                domainUser.Close();
            } else {
                // This not-found text is returned only when the computer entry could not be
                // obtained, not when the user or group is missing.
                operationStatus = _operationUserNotExist + " " + _operationGroupNotExist;
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();
            return operationStatus;
        }

        /// <summary>
        /// Adds an account or a group from the named domain to a local group. The isGroup flag
        /// chooses whether the domain lookup searches the User or the Group class, and the member
        /// is added by its domain ADsPath. A missing local group gives the plain failed text; a
        /// failed domain lookup or Add gives the failed text followed by the exception message.
        /// </summary>
        public static string AddUserToAdmins(string userIdentity, string groupIdentity, string PCname, string domain, bool isGroup) {
            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);
            string operationStatus = _operationFailed;

            if (CompLocalMachineEntry != null) {
                if (GroupExist(groupIdentity, PCname)) {
                    try {
                        DirectoryEntry dom = new DirectoryEntry(string.Format("WinNT://{0}", domain));
                        DirectoryEntry newMember = new DirectoryEntry();
                        if (!isGroup) {
                            newMember = dom.Children.Find(userIdentity, "User");
                        } else {
                            newMember = dom.Children.Find(userIdentity, "Group");
                        }

                        // A second computer entry is opened here for the group lookup instead of
                        // reusing CompLocalMachineEntry; both are built from the same computer
                        // name.
                        DirectoryEntry computer = new DirectoryEntry("WinNT://" + PCname + ",Computer");
                        DirectoryEntry localGroup = computer.Children.Find(groupIdentity, "group");
                        localGroup.Invoke("Add", new object[] { newMember.Path });
                        localGroup.CommitChanges();

                        operationStatus = _operationSuccess;

                        computer.Close();
                        localGroup.Close();
                    } catch (Exception ex) {
                        operationStatus = _operationFailed + ". " + ex.Message;
                    }
                } else {
                    operationStatus = _operationFailed;
                }
            } else {
                operationStatus = _operationUserNotExist + " " + _operationGroupNotExist;
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();
            return operationStatus;
        }

        /// <summary>
        /// Removes a local user from a local group, using its own computer entry inside a using
        /// block. When the user or group does not exist, the result stays at the plain failed text.
        /// The combined not-found text is returned only when the computer entry cannot be obtained.
        /// </summary>
        public static string RemoveUserFromAdmins(string userIdentity, string groupIdentity, string PCname) {
            DirectoryEntry CompLocalMachineEntry = GetLocalMachineEntry(PCname);
            string operationStatus = _operationFailed;

            if (CompLocalMachineEntry != null) {
                if (UserExist(userIdentity, PCname) && GroupExist(groupIdentity, PCname)) {
                    string PCNameUri = string.Format("WinNT://{0},computer", PCname);
                    using (DirectoryEntry CompLocalEntry = new DirectoryEntry(PCNameUri)) {
                        DirectoryEntry localAdminGroup = CompLocalEntry.Children.Find(groupIdentity, "group");
                        if (localAdminGroup != null) {
                            DirectoryEntry user = CompLocalEntry.Children.Find(userIdentity, "user");

                            try {
                                localAdminGroup.Invoke("Remove", new object[] { user.Path });
                                localAdminGroup.CommitChanges();

                                user.Dispose();

                                operationStatus = _operationSuccess;
                            } catch (Exception ex) {
                                operationStatus = _operationFailed + ". " + ex.Message;
                            }
                        }
                        localAdminGroup.Dispose();
                    }
                }
            } else {
                operationStatus = _operationUserNotExist + " " + _operationGroupNotExist;
            }
            CompLocalMachineEntry.Close();
            CompLocalMachineEntry.Dispose();
            return operationStatus;
        }
        #endregion
    }
}
