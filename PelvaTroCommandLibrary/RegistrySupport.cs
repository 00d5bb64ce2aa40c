/*
 * Wraps the Windows registry in static helpers that accept either a full path such as
 * "HKEY_CURRENT_USER\Software\App" or a root kind plus a subpath. Each string overload splits the
 * path with GetKeyType and StripKeyType, then forwards to the overload taking a RegistyKeyType,
 * where GetRootKey picks the matching Registry root. Composite operations are built from the
 * simpler ones: MoveKey is a recursive CopyKey followed by DeleteKey, RenameKey is a MoveKey
 * within the same parent, and RenameValue is a typed SetValue followed by DeleteValue. Most
 * helpers open and release their own handle, but GetKey, CreateKey, CopyKey, MoveKey and RenameKey
 * return an open key that the caller must close.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace PelvaTro.CommandLibrary
{
    public class RegistrySupport
    {
        /// <summary>
        /// Opens the key writable without creating it, so a missing key yields null.
        /// </summary>
        public static RegistryKey GetKey(string KeyPath)
        {
            return GetKey(KeyPath, false);
        }

        /// <summary>
        /// Splits the full path into root kind and subpath, then opens it writable and optionally
        /// creates it.
        /// </summary>
        public static RegistryKey GetKey(string KeyPath, bool Create)
        {
            RegistyKeyType KeyType = GetKeyType(KeyPath);
            string SubKeyPath = StripKeyType(KeyType, KeyPath);
            return GetKey(KeyType, SubKeyPath, Create);
        }

        public static RegistryKey GetKey(RegistyKeyType KeyType, string KeySubPath)
        {
            return GetKey(KeyType, KeySubPath, false);
        }

        public static RegistryKey GetKey(RegistyKeyType KeyType, string KeySubPath, bool Create)
        {
            // The key is opened writable so the returned handle can be used for SetValue or
            // DeleteValue by the caller.
            RegistryKey rk = GetRootKey(KeyType).OpenSubKey(KeySubPath, true);
            // Creation is attempted only when the open fails and Create is set; otherwise the null
            // from OpenSubKey is returned unchanged.
            if ((rk == null) && (Create))
                rk = CreateKey(KeyType, KeySubPath);
            return rk;
        }

        /// <summary>
        /// Returns the immediate subkey names of the key at the full path, or null when it does not
        /// exist.
        /// </summary>
        public static string[] ListKeys(string KeyPath)
        {
            RegistyKeyType KeyType = GetKeyType(KeyPath);
            string SubKeyPath = StripKeyType(KeyType, KeyPath);
            return ListKeys(KeyType, SubKeyPath);
        }

        public static string[] ListKeys(RegistyKeyType KeyType, string KeySubPath)
        {
            string[] names = null;
            // Opened read-only, since only the names are read; a missing key leaves names null
            // rather than throwing, which DeleteSubKeys relies on.
            RegistryKey key = GetRootKey(KeyType).OpenSubKey(KeySubPath);
            if (key != null)
            {
                names = key.GetSubKeyNames();
                key.Close();
            }
            return names;
        }

        /// <summary>
        /// Creates the key at the full path, or opens it if present, without writing a default
        /// value.
        /// </summary>
        public static RegistryKey CreateKey(string KeyPath)
        {
            return CreateKey(KeyPath, null);
        }

        public static RegistryKey CreateKey(string KeyPath, object KeyDefaultValue)
        {
            RegistyKeyType KeyType = GetKeyType(KeyPath);
            string SubKeyPath = StripKeyType(KeyType, KeyPath);
            return CreateKey(KeyType, SubKeyPath, KeyDefaultValue);
        }


        public static RegistryKey CreateKey(RegistyKeyType KeyType, string KeySubPath)
        {
            return CreateKey(KeyType, KeySubPath, null);
        }

        /// <summary>
        /// An existing key is opened writable rather than recreated. A non-null default is written
        /// through SetValue as the key's default (unnamed) string value.
        /// </summary>
        public static RegistryKey CreateKey(RegistyKeyType KeyType, string KeySubPath, object KeyDefaultValue)
        {
            // Trying OpenSubKey first means an existing key and its contents are kept and simply
            // returned writable.
            RegistryKey rk = GetRootKey(KeyType).OpenSubKey(KeySubPath, true);
            if (rk == null)
                rk = GetRootKey(KeyType).CreateSubKey(KeySubPath);
            // The default value goes through SetValue, which opens and closes its own handle, so
            // the handle returned here is a separate one owned by the caller.
            if (KeyDefaultValue != null)
                SetValue(KeyType, KeySubPath, "", KeyDefaultValue);
            return rk;
        }

        /// <summary>
        /// Renames the last segment of the key at the full path, keeping its parent.
        /// </summary>
        public static RegistryKey RenameKey(string KeyPath, string NewKeyName)
        {
            RegistyKeyType KeyType = GetKeyType(KeyPath);
            string SubKeyPath = StripKeyType(KeyType, KeyPath);
            return RenameKey(KeyType, SubKeyPath, NewKeyName);
        }

        public static RegistryKey RenameKey(RegistyKeyType KeyType, string KeySubPath, string NewKeyName)
        {
            RegistryKey rk = GetKey(KeyType, KeySubPath);
            try
            {
                // The new subpath keeps everything up to and including the last backslash; for
                // example "Software\Old" renamed to "New" gives "Software\New", and "Old" with no
                // backslash gives just "New".
                string NewKeySubPath = "";

                if (KeySubPath.LastIndexOf("\\") > -1)
                {
                    NewKeySubPath = KeySubPath.Substring(0, KeySubPath.LastIndexOf("\\") + 1) + NewKeyName;
                }
                else
                {
                    NewKeySubPath = NewKeyName;
                }

                // Moving is a recursive copy plus delete, so the renamed key must not already
                // exist, or CopyKey throws before anything changes.
                return MoveKey(KeyType, KeySubPath, KeyType, NewKeySubPath);
            }
            finally
            {
                if (rk != null)
                    rk.Dispose();
            }
        }

        /// <summary>
        /// Non-recursive copy between two full paths, which may lie under different roots; only the
        /// key's own values are copied.
        /// </summary>
        public static RegistryKey CopyKey(string KeyPath, string NewKeyPath)
        {
            RegistyKeyType KeyType = GetKeyType(KeyPath);
            string SubKeyPath = StripKeyType(KeyType, KeyPath);

            RegistyKeyType NewKeyType = GetKeyType(NewKeyPath);
            string NewSubKeyPath = StripKeyType(NewKeyType, NewKeyPath);

            return CopyKey(KeyType, SubKeyPath, NewKeyType, NewSubKeyPath);
        }

        /// <summary>
        /// Same as above but lets the caller choose whether subkeys are copied too.
        /// </summary>
        public static RegistryKey CopyKey(string KeyPath, string NewKeyPath, bool Recursive)
        {
            RegistyKeyType KeyType = GetKeyType(KeyPath);
            string SubKeyPath = StripKeyType(KeyType, KeyPath);

            RegistyKeyType NewKeyType = GetKeyType(NewKeyPath);
            string NewSubKeyPath = StripKeyType(NewKeyType, NewKeyPath);

            return CopyKey(KeyType, SubKeyPath, NewKeyType, NewSubKeyPath, Recursive);
        }

        public static RegistryKey CopyKey(RegistyKeyType KeyType, string KeySubPath, RegistyKeyType NewKeyType, string NewKeySubPath)
        {
            return CopyKey(KeyType, KeySubPath, NewKeyType, NewKeySubPath, false);
        }

        /// <summary>
        /// Copies the values of the source key into a new key, and with Recursive also copies every
        /// subkey depth-first under the same relative names. The source must exist and the
        /// destination must not exist yet, or the method throws before anything is written. Each
        /// value is written as stored, with the kind read from the source, so a DWord stays a DWord
        /// instead of becoming a string and an expandable string keeps its variables.
        /// </summary>
        public static RegistryKey CopyKey(RegistyKeyType KeyType, string KeySubPath, RegistyKeyType NewKeyType, string NewKeySubPath, bool Recursive)
        {
            // Both existence checks run before CreateKey, so a failed precondition leaves the
            // destination untouched.
            if (!KeyExists(KeyType, KeySubPath))
                throw new KeyNotFoundException("Key does not exist");
            if (KeyExists(NewKeyType, NewKeySubPath))
                throw new KeyNotFoundException("New Key already exists");

            RegistryKey nrk = CreateKey(NewKeyType, NewKeySubPath);
            string[] ValueNames = ListValues(KeyType, KeySubPath);
            // Each value is read with its stored kind and written back with that kind, using the
            // unexpanded form from GetStoredValue.
            foreach (string ValueName in ValueNames)
                SetValue(NewKeyType, NewKeySubPath, ValueName, GetStoredValue(KeyType, KeySubPath, ValueName), GetValueType(KeyType, KeySubPath, ValueName));
            if (Recursive)
            {
                string[] SubKeyNames = ListKeys(KeyType, KeySubPath);
                // ListKeys cannot return null here because the source was confirmed to exist
                // above.
                foreach (string KeyName in SubKeyNames)
                    CopyKey(KeyType,
                        KeySubPath + "\\" + KeyName,
                        NewKeyType,
                        NewKeySubPath + "\\" + KeyName, true).Close();
            }
            // Each nested call returns an open handle that is closed right away; only the
            // top-level handle goes back to the caller. For example, copying "A" with child "A\C"
            // to "B" creates "B" and then "B\C".
            return nrk;
        }

        public static RegistryKey MoveKey(string KeyPath, string NewKeyPath)
        {
            RegistyKeyType KeyType = GetKeyType(KeyPath);
            string SubKeyPath = StripKeyType(KeyType, KeyPath);

            RegistyKeyType NewKeyType = GetKeyType(NewKeyPath);
            string NewSubKeyPath = StripKeyType(NewKeyType, NewKeyPath);

            return MoveKey(KeyType, SubKeyPath, NewKeyType, NewSubKeyPath);
        }

        /// <summary>
        /// The source is deleted only after the recursive copy returns, so if the copy throws the
        /// source subtree is left in place.
        /// </summary>
        public static RegistryKey MoveKey(RegistyKeyType KeyType, string KeySubPath, RegistyKeyType NewKeyType, string NewKeySubPath)
        {
            RegistryKey nrk = CopyKey(KeyType, KeySubPath, NewKeyType, NewKeySubPath, true);
            DeleteKey(KeyType, KeySubPath);
            return nrk;
        }

        /// <summary>
        /// Removes the key at the full path together with all of its subkeys.
        /// </summary>
        public static void DeleteKey(string KeyPath)
        {
            RegistyKeyType KeyType = GetKeyType(KeyPath);
            string SubKeyPath = StripKeyType(KeyType, KeyPath);
            DeleteKey(KeyType, SubKeyPath);
        }

        public static void DeleteKey(RegistyKeyType KeyType, string KeySubPath)
        {
            using (RegistryKey rk = GetRootKey(KeyType))
            {
                // DeleteSubKeyTree removes the named key and everything below it in one call.
                rk.DeleteSubKeyTree(KeySubPath);
            }
        }

        /// <summary>
        /// Removes every subkey below the key at the full path while keeping the key itself and its
        /// values.
        /// </summary>
        public static void DeleteSubKeys(string KeyPath)
        {
            RegistyKeyType KeyType = GetKeyType(KeyPath);
            string SubKeyPath = StripKeyType(KeyType, KeyPath);
            DeleteSubKeys(KeyType, SubKeyPath);
        }

        /// <summary>
        /// Returns without doing anything when the key does not exist, because ListKeys then
        /// returns null.
        /// </summary>
        public static void DeleteSubKeys(RegistyKeyType KeyType, string KeySubPath)
        {
            RegistryKey rk = GetRootKey(KeyType);
            try
            {
                string[] names = ListKeys(KeyType, KeySubPath);
                if (names == null)
                    return;
                foreach (string key in names)
                    rk.DeleteSubKeyTree(KeySubPath + "\\" + key);
            }
            finally
            {
                if (rk != null)
                    rk.Dispose();
            }
        }

        public static RegistryValueKind GetValueType(string KeyPath, string ValueName)
        {
            RegistyKeyType KeyType = GetKeyType(KeyPath);
            string SubKeyPath = StripKeyType(KeyType, KeyPath);
            return GetValueType(KeyType, SubKeyPath, ValueName);
        }

        /// <summary>
        /// Returns the stored kind of a value, throwing KeyNotFoundException when the key itself is
        /// missing; CopyKey and RenameValue use it to preserve value types.
        /// </summary>
        public static RegistryValueKind GetValueType(RegistyKeyType KeyType, string KeySubPath, string ValueName)
        {
            RegistryKey rk = GetRootKey(KeyType).OpenSubKey(KeySubPath);
            try
            {
                if (rk == null)
                    throw new KeyNotFoundException("Key does not exist");
                return rk.GetValueKind(ValueName);
            }
            finally
            {
                if (rk != null)
                    rk.Dispose();
            }
        }

        /// <summary>
        /// Reads a value from the full path, returning DefaultValue when the key or the value is
        /// absent.
        /// </summary>
        public static object GetValue(string KeyPath, string ValueName, object DefaultValue)
        {
            RegistyKeyType KeyType = GetKeyType(KeyPath);
            string SubKeyPath = StripKeyType(KeyType, KeyPath);
            return GetValue(KeyType, SubKeyPath, ValueName, DefaultValue, false);
        }

        public static object GetValue(string KeyPath, string ValueName, object DefaultValue, bool Create)
        {
            RegistyKeyType KeyType = GetKeyType(KeyPath);
            string SubKeyPath = StripKeyType(KeyType, KeyPath);
            return GetValue(KeyType, SubKeyPath, ValueName, DefaultValue, Create);
        }

        public static object GetValue(RegistyKeyType KeyType, string KeySubPath, string ValueName, object DefaultValue)
        {
            return GetValue(KeyType, KeySubPath, ValueName, DefaultValue, false);
        }

        public static object GetValue(RegistyKeyType KeyType, string KeySubPath, string ValueName, object DefaultValue, bool Create)
        {
            // Opened read-only; a missing key short-circuits to DefaultValue instead of throwing.
            RegistryKey rk = GetRootKey(KeyType).OpenSubKey(KeySubPath);
            try
            {
                if (rk == null)
                {
                    return DefaultValue;
                }
                // GetValue on the key also falls back to DefaultValue when the value name is not
                // present.
                return rk.GetValue(ValueName, DefaultValue);
            }
            finally
            {
                if (rk != null)
                    rk.Dispose();
            }
        }

        /// <summary>
        /// The value as stored, for copying: an expandable string keeps its variables unexpanded.
        /// </summary>
        private static object GetStoredValue(RegistyKeyType KeyType, string KeySubPath, string ValueName)
        {
            // Opened read-only and released by the using block once the value has been read.
            using (RegistryKey rk = GetRootKey(KeyType).OpenSubKey(KeySubPath))
            {
                // An absent value reads back as an empty string.
                return rk.GetValue(ValueName, "", RegistryValueOptions.DoNotExpandEnvironmentNames);
            }
        }

        public static string[] ListValues(string KeyPath)
        {
            RegistyKeyType KeyType = GetKeyType(KeyPath);
            string SubKeyPath = StripKeyType(KeyType, KeyPath);
            return ListValues(KeyType, SubKeyPath);
        }

        /// <summary>
        /// Returns the value names of the key, or null when the key does not exist; DeleteValues
        /// and ValueExists both treat null as nothing to do.
        /// </summary>
        public static string[] ListValues(RegistyKeyType KeyType, string KeySubPath)
        {
            RegistryKey rk = GetRootKey(KeyType).OpenSubKey(KeySubPath);
            try
            {
                if (rk == null)
                {
                    return null;
                }
                return rk.GetValueNames();
            }
            finally
            {
                if (rk != null)
                    rk.Dispose();
            }
        }

        public static void DeleteValue(string KeyPath, string ValueName)
        {
            RegistyKeyType KeyType = GetKeyType(KeyPath);
            string SubKeyPath = StripKeyType(KeyType, KeyPath);
            DeleteValue(KeyType, SubKeyPath, ValueName);
        }

        /// <summary>
        /// A missing key is ignored, and passing false to DeleteValue means a missing value is
        /// ignored too, so deleting something absent is a no-op.
        /// </summary>
        public static void DeleteValue(RegistyKeyType KeyType, string KeySubPath, string ValueName)
        {
            RegistryKey rk = GetRootKey(KeyType).OpenSubKey(KeySubPath, true);
            try
            {
                if (rk == null)
                    return;
                rk.DeleteValue(ValueName, false);
                rk.Close();
            }
            finally
            {
                if (rk != null)
                    rk.Dispose();
            }
        }

        public static void DeleteValues(string KeyPath)
        {
            RegistyKeyType KeyType = GetKeyType(KeyPath);
            string SubKeyPath = StripKeyType(KeyType, KeyPath);
            DeleteValues(KeyType, SubKeyPath);
        }

        /// <summary>
        /// Every value name listed at the start is deleted one by one, each deletion reopening the
        /// key; subkeys are not touched.
        /// </summary>
        public static void DeleteValues(RegistyKeyType KeyType, string KeySubPath)
        {
            string[] ValueNames = ListValues(KeyType, KeySubPath);
            if (ValueNames == null)
                return;
            foreach (string ValueName in ValueNames)
                DeleteValue(KeyType, KeySubPath, ValueName);
        }

        /// <summary>
        /// Both overloads without a kind write the value as RegistryValueKind.String.
        /// </summary>
        public static void SetValue(string KeyPath, string ValueName, object Value)
        {
            RegistyKeyType KeyType = GetKeyType(KeyPath);
            string SubKeyPath = StripKeyType(KeyType, KeyPath);
            SetValue(KeyType, SubKeyPath, ValueName, Value, RegistryValueKind.String);
        }

        public static void SetValue(RegistyKeyType KeyType, string KeySubPath, string ValueName, object Value)
        {
            SetValue(KeyType, KeySubPath, ValueName, Value, RegistryValueKind.String);
        }

        public static void SetValue(RegistyKeyType KeyType, string KeySubPath, string ValueName, object Value, RegistryValueKind ValueKind)
        {
            // Passing true to GetKey creates the key if it is missing, so writing a value also
            // builds the key path it lives in.
            RegistryKey rk = GetKey(KeyType, KeySubPath, true);
            if (rk == null)
                rk = CreateKey(KeyType, KeySubPath);
            try
            {
                // The value is written under the requested kind; the handle is closed in the
                // finally block whether or not the write succeeds.
                rk.SetValue(ValueName, Value, ValueKind);
            }
            finally
            {
                rk.Close();
            }
        }

        public static void RenameValue(string KeyPath, string OldValueName, string NewValueName)
        {
            RegistyKeyType KeyType = GetKeyType(KeyPath);
            string SubKeyPath = StripKeyType(KeyType, KeyPath);
            RenameValue(KeyType, SubKeyPath, OldValueName, NewValueName);
        }

        /// <summary>
        /// Both the key and the old value must exist, otherwise KeyNotFoundException is thrown
        /// before any change.
        /// </summary>
        public static void RenameValue(RegistyKeyType KeyType, string KeySubPath, string OldValueName, string NewValueName)
        {
            if (!KeyExists(KeyType, KeySubPath))
                throw new KeyNotFoundException("Key does not exist");
            if (!ValueExists(KeyType, KeySubPath, OldValueName))
                throw new KeyNotFoundException("Value does not exist");
            object Value = GetStoredValue(KeyType, KeySubPath, OldValueName);
            // Reading the stored value and its kind keeps binary, numeric, multi-string and
            // expandable string values in their stored form under the new name.
            RegistryValueKind ValueKind = GetValueType(KeyType, KeySubPath, OldValueName);
            // The new name is written before the old one is deleted, so a failed write leaves the
            // original value in place.
            SetValue(KeyType, KeySubPath, NewValueName, Value, ValueKind);
            DeleteValue(KeyType, KeySubPath, OldValueName);
        }

        public static bool ValueExists(string KeyPath, string ValueName)
        {
            RegistyKeyType KeyType = GetKeyType(KeyPath);
            string SubKeyPath = StripKeyType(KeyType, KeyPath);
            return ValueExists(KeyType, SubKeyPath, ValueName);
        }

        /// <summary>
        /// Compares names after upper-casing both sides, so "Path" matches a stored "PATH"; a
        /// missing key yields false.
        /// </summary>
        public static bool ValueExists(RegistyKeyType KeyType, string KeySubPath, string ValueName)
        {
            string UCValueName = ValueName.ToUpper();
            string[] ValueNames = ListValues(KeyType, KeySubPath);
            if (ValueNames == null)
                return false;
            foreach (string VN in ValueNames)
            {
                if (VN.ToUpper() == UCValueName)
                    return true;
            }
            return false;
        }

        public static bool KeyExists(string KeyPath)
        {
            RegistyKeyType KeyType = GetKeyType(KeyPath);
            string SubKeyPath = StripKeyType(KeyType, KeyPath);
            return KeyExists(KeyType, SubKeyPath);
        }

        /// <summary>
        /// Opens read-only just to test for existence and disposes the handle straight away.
        /// </summary>
        public static bool KeyExists(RegistyKeyType KeyType, string KeySubPath)
        {
            using (RegistryKey rk = GetRootKey(KeyType).OpenSubKey(KeySubPath))
            {
                return (rk != null);
            }
        }

        // Key support
        private static RegistyKeyType GetKeyType(string Path)
        {
            // An empty path is rejected up front with the same message as a path with no known
            // root.
            if (Path.Length == 0)
                throw new Exception("Path does not contain a root key");
            // Upper-casing the path makes root matching case-insensitive, since each enum name is
            // compared as a prefix of the upper-cased path.
            String UCPath = Path.ToUpper();
            foreach (string name in Enum.GetNames(typeof(RegistyKeyType)))
                if (UCPath.StartsWith(name))
                    return (RegistyKeyType)Enum.Parse(typeof(RegistyKeyType), name);
            throw new Exception("Path does not contain a root key");
        }

        /// <summary>
        /// Drops the root name plus one separator character; for example
        /// "HKEY_CURRENT_USER\Software\X" has a root name of 17 characters, so the substring starts
        /// at 18 and gives "Software\X".
        /// </summary>
        private static string StripKeyType(RegistyKeyType KeyType, string Path)
        {
            string RootStr = Enum.GetName(typeof(RegistyKeyType), KeyType);
            return Path.Substring(RootStr.Length + 1);
        }

        /// <summary>
        /// Maps each handled root kind to the corresponding static Registry key; a kind outside the
        /// switch leaves the result null.
        /// </summary>
        private static RegistryKey GetRootKey(RegistyKeyType KeyType)
        {
            RegistryKey rk = null;
            switch (KeyType)
            {
                case RegistyKeyType.HKEY_CLASSES_ROOT:
                    rk = Registry.ClassesRoot;
                    break;
                case RegistyKeyType.HKEY_CURRENT_CONFIG:
                    rk = Registry.CurrentConfig;
                    break;
                case RegistyKeyType.HKEY_CURRENT_USER:
                    rk = Registry.CurrentUser;
                    break;
                case RegistyKeyType.HKEY_LOCAL_MACHINE:
                    rk = Registry.LocalMachine;
                    break;
                case RegistyKeyType.HKEY_USERS:
                    rk = Registry.Users;
                    break;
            }
            return rk;
        }


    }
}
