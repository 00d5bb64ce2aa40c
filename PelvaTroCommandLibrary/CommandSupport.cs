namespace PelvaTro.CommandLibrary
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Diagnostics;
    using System.Text.RegularExpressions;
    using System.Net;
    
    /// <summary>
    /// Command Support class is a collection of helper methods that assist with program scope knowledge.
    /// </summary>
    public class CommandSupport
    {
        /// <summary>
        /// Win32 call that fills three byte counts for the given root; only the total free bytes is
        /// read in GetFreeDriveSpace.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint= "GetDiskFreeSpaceEx")]
        private static extern bool GetDiskFreeSpaceEx(string lpDirectoryName, out UInt64 lpFreeBytesAvailable, out UInt64 lpTotalNumberOfBytes, out UInt64 lpTotalNumberOfFreeBytes);
        
        /// <summary>
        /// Application name
        /// </summary>
        /// <returns></returns>
        public static string GetAppName()
        {
            // Names the process entry assembly, so the result is the host executable, not this
            // library.
            return Assembly.GetEntryAssembly().GetName().Name;
        }
        
        /// <summary>
        /// Current Application Path
        /// </summary>
        /// <returns></returns>
        public static string GetAppPath()
        {
            // Directory of the file holding this library, which can differ from the entry
            // executable's folder when the library is loaded from elsewhere.
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
        }
        
        /// <summary>
        /// Current Computer Name
        /// </summary>
        /// <returns></returns>
        public static string GetComputerName()
        {
            return Environment.MachineName;
        }
        
        /// <summary>
        /// Current Application version
        /// </summary>
        /// <returns></returns>
        public static string GetAppVersion()
        {
            // Reports the version of whichever assembly called this method, not this library's
            // version.
            return Assembly.GetCallingAssembly().GetName().Version.ToString();
        }
        /// <summary>
        /// Current Application Path referencing the executing assembly
        /// </summary>
        /// <returns></returns>
        public static string GetAssemblyPath()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
        }
        
        /// <summary>
        /// Returns first available value containing number characters.
        /// </summary>
        /// <param name="Value">String to test containing some numbers and some characters</param>
        /// <returns>Parsed numeric value</returns>
        public static int GetNumericValue(string Value)
        {
            string tempString;
            int i;
            // Spaces are dropped first, so "1 2x3" reads as 12. Only leading digits count: "12
            // 3abc4" gives 123.
            Value = Value.Replace(" ", "");
            tempString = "";

            for (i = 0; i < Value.Length; i++)
            {
                if (IsNumeric(Value.Substring(i, 1)))
                {
                    tempString = tempString + Value.Substring(i, 1);
                }
                else
                {
                    break;
                }

            }

            // An input with no leading digit leaves the string empty and Convert.ToInt32 throws
            // FormatException; more digits than fit in an int throw OverflowException.
            return Convert.ToInt32(tempString);
        }
        
        /// <summary>
        /// Returns a pure numeric string
        /// </summary>
        /// <param name="text">string to process</param>
        /// <returns>Numeric Value</returns>
        public static string NumbersOnly(string text)
        {
            char[] chars = text.ToCharArray();
            StringBuilder sb = new StringBuilder();

            foreach (char c in chars)
            {
                if (c >= '0' && c <= '9') sb.Append(c);
                if (c == '.') sb.Append(c);
                // Every '.' is kept, and a '-' only when nothing has been kept yet, so "a-1.2-3"
                // becomes "-1.23" and "x5-3" becomes "53".
                if (c == '-' && sb.Length == 0) sb.Append(c);
            }

            // Input with no kept character returns "0"; input of only "-" or "." returns that
            // character.
            return sb.Length > 0 ? sb.ToString() : "0";
        }
        
        /// <summary>
        /// Returns digits only from a piece of text
        /// </summary>
        /// <param name="text">text to process</param>
        /// <returns>digit string</returns>
        public static string DigitsOnly(string text)
        {
            char[] chars = text.ToCharArray();
            StringBuilder sb = new StringBuilder();

            foreach (char c in chars)
            {
                if (c >= '0' && c <= '9') sb.Append(c);
            }

            // Unlike NumbersOnly, no digits yields an empty string rather than "0".
            return sb.Length > 0 ? sb.ToString() : "";
        }
        
        /// <summary>
        /// Enumerate throughout an exception hierarchy to extract full output message of exception
        /// </summary>
        /// <param name="e">Exception to process</param>
        /// <param name="BreakApart">Make each error a seperate line</param>
        /// <returns>string</returns>
        public static string EnumerateException(Exception e, bool BreakApart)
        {
            string errmsg;
            Exception exc;

            if (e == null)
                return string.Empty;

            errmsg = "";
            exc = e;
            // With BreakApart each message ends in "\n\r"; otherwise each is preceded by a space,
            // so outer "A" with inner "B" gives "A\n\rB\n\r" or " A B".
            if (BreakApart)
                errmsg =  errmsg + exc.Message + "\n\r";
            else
                errmsg = errmsg + " " + exc.Message;

            // Follows InnerException until null, outermost message first.
            while (true)
            {
                exc = exc.InnerException;
                if (exc != null)
                {
                    if (BreakApart)
                        errmsg = errmsg + exc.Message + "\n\r";
                    else
                        errmsg = errmsg + " " + exc.Message;
                }
                else
                {
                    break;
                }
            }

            return errmsg;
        }
        
        /// <summary>
        /// Checks if an object is a valid date
        /// </summary>
        /// <param name="dt">Object</param>
        /// <returns>Boolean indicating success</returns>
        public static bool IsDate(object dt)
        {
            try
            {
                // Parses with the current culture's rules; a null argument throws inside the try
                // and so also returns false.
                DateTime.Parse(dt.ToString());
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Checks if a string is numeric
        /// </summary>
        /// <param name="Str">String to test if numeric</param>
        /// <returns>Boolean indicating success. </returns>
        public static bool IsNumeric(string Str)
        {
            if ((Str == null) || (Str.Length == 0)) return false;
            foreach (char Chr in Str)
            {
                // Char.IsNumber also accepts non-ASCII numerals and forms such as superscripts,
                // while a sign or decimal point fails the test.
                if (!Char.IsNumber(Chr)) return false;
            }
            return true;
        }
        
        /// <summary>
        /// Test if a string is a valid Email
        /// </summary>
        /// <param name="inputEmail">Email to test</param>
        /// <returns>Boolean</returns>
        public static bool IsEmail(string inputEmail)
        {
            string strRegex = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" +
            @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))" +
            @"([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";

            // Local part allows letters, digits, '_', '-' and '.'; the domain is either dotted
            // labels or a bracketed three-part numeric prefix, ending in 2 to 4 letters or 1 to 3
            // digits. A null input throws from IsMatch.
            Regex re = new Regex(strRegex);

            return re.IsMatch(inputEmail);
        }
        
        /// <summary>
        /// Check if a foler is valid, optionally create folder if found invalid.
        /// </summary>
        /// <param name="folder">Folder being tested</param>
        /// <param name="create">Create folder if it does not exist</param>
        /// <returns>Boolean indicating success.</returns>
        public static bool ValidateFolder(ref string folder, bool create)
        {
            bool retVal = false;

            // Trimming writes back through ref, so the caller's variable ends up trimmed even when
            // false is returned.
            folder = folder.Trim();

            // Check the string path for existence
            if (Directory.Exists(folder))
            {
                retVal = true;
            }
            else
            {
                // Create Directory if create flag is present
                if (create == true)
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(folder);
                        retVal = true;
                    }
                    catch
                    {
                        // Any creation failure, such as access denied or an invalid path, is
                        // reported as false rather than thrown.
                        retVal = false;
                    }
                }
            }
            
            return retVal;
        }
        
        /// <summary>
        /// Convert file to byte array
        /// </summary>
        /// <param name="filename">path of file to convert</param>
        /// <returns>byte array</returns>
        public static byte[] FileToByteArray(string filename)
        {
            return File.ReadAllBytes(filename);
        }
        
        /// <summary>
        /// Save byte array to file
        /// </summary>
        /// <param name="data">Array to save</param>
        /// <param name="filename">Path of file to save</param>
        public static void ByteArrayToFile(byte[] data, string filename)
        {
            File.WriteAllBytes(filename, data);
        }
        
        /// <summary>
        /// Convert stream to byte array
        /// </summary>
        /// <param name="stream">Stream to convert</param>
        /// <returns>Byte Array</returns>
        public static byte[] StreamToByteArray(Stream stream)
        {
            // Sized from Length, so the stream must support seeking; reading starts at the current
            // position.
            byte[] buffer = new byte[stream.Length];
            stream.Read(buffer, 0, (int)stream.Length);
            return buffer;
        }

        /// <summary>
        /// Convert byte array to a string.
        /// </summary>
        /// <param name="sourceArray">Array to convert</param>
        /// <returns>String</returns>
        public static string ByteArrayToString(byte[] sourceArray)
        {
            // ASCII decoding turns every byte above 0x7F into '?'.
            return(new ASCIIEncoding()).GetString(sourceArray);
        }
        
        /// <summary>
        /// Convert string to byte array
        /// </summary>
        /// <param name="sourceString">String to convert</param>
        /// <returns>Byte array</returns>
        public static byte[] StringToByteArray(string sourceString)
        {
            // Characters outside ASCII are encoded as '?' (0x3F).
            return (new ASCIIEncoding()).GetBytes(sourceString);
        }
        
        /// <summary>
        /// Convert a file's contents to a string
        /// </summary>
        /// <param name="Filename">File path</param>
        /// <returns>String</returns>
        public static string FileToString(string Filename)
        {
            return File.ReadAllText(Filename);
        }
        
        /// <summary>
        /// Convert a string to a file
        /// </summary>
        /// <param name="content">string content</param>
        /// <param name="Filename">path of file to save</param>
        /// <param name="append">if set to <c>true</c> [append].</param>
        public static void StringToFile(string content, string Filename, bool append)
        {
            FileInfo fi = new FileInfo(Filename);
            StreamWriter sw;

            if (!append)
            {
                // Without append the old file is deleted, so AppendText starts a new one; the net
                // effect is an overwrite.
                if (fi.Exists)
                    fi.Delete();
            }

            sw = fi.AppendText();
            sw.Write(content);
            sw.Flush();
            sw.Close();
            sw = null;
            fi = null;
        }
        
        /// <summary>
        /// Move File
        /// </summary>
        /// <param name="SourceFileFullname">Source path</param>
        /// <param name="DestFileFullname">Destination path</param>
        public static void MoveFile(string SourceFileFullname, string DestFileFullname)
        {
            // Defaults: 20-second lock wait with the steady-size check on.
            MoveFile(SourceFileFullname, DestFileFullname, 20, true);
        }
        
        /// <summary>
        /// Move a file with specific time out for file lock.
        /// </summary>
        /// <param name="SourceFileFullname">Source path</param>
        /// <param name="DestFileFullname">Destination path</param>
        /// <param name="FileLockTimeout">Time to wait for lock to release before handling exception</param>     
        public static void MoveFile(string SourceFileFullname, string DestFileFullname, int FileLockTimeout)
        {
            MoveFile(SourceFileFullname, DestFileFullname, FileLockTimeout, true);
        }
              
        /// <summary>
        /// Move a file with specific parameters including locking time out and file steady state check flag. Acceptable values are (Number of Seconds): less than 30 and (0) for immediate.
        /// </summary>
        /// <param name="SourceFileFullname">Source path</param>
        /// <param name="DestFileFullname">Destination path</param>
        /// <param name="FileLockTimeout">Amount of time to wait for file lock to release.</param>
        /// <param name="WaitforSteadyByteCount">if set to <c>true</c> [wait for steady byte count].</param>     
        public static void MoveFile(string SourceFileFullname, string DestFileFullname, int FileLockTimeout, bool WaitforSteadyByteCount)
        {
            bool Success = false;
            bool TimeoutOccurred = false;
            string ErrorMessage;
            int ExitTime;
            long FileSizeCheck;
         
            // Timeouts are in seconds; a negative value is treated as 0, meaning a single attempt.
            if (FileLockTimeout < 0)
                FileLockTimeout = 0;

            ErrorMessage = "";
            // Seconds become a TickCount deadline in milliseconds, e.g. 20 gives now + 20000.
            ExitTime = System.Environment.TickCount + FileLockTimeout * 1000;
            FileInfo fInfo = new FileInfo(SourceFileFullname);
            // Reading Length of a missing source throws FileNotFoundException here, before any
            // waiting.
            FileSizeCheck = fInfo.Length;

            // With a timeout of 0 the clock is not checked; the loop ends on success or the first
            // failed attempt. Otherwise failed attempts repeat without pause until the deadline
            // passes.
            while (!TimeoutOccurred && (FileLockTimeout == 0 || System.Environment.TickCount < ExitTime))
            {
                // FileInfo keeps the length it read first; Refresh reads the file's size now.
                fInfo.Refresh();
                if (fInfo.Length > FileSizeCheck)
                {
                    FileSizeCheck = fInfo.Length;
                    if (WaitforSteadyByteCount)
                        ExitTime = System.Environment.TickCount + (FileLockTimeout * 1000); // Increment exit time since there is traffic						
                }
                else
                {
                    try
                    {
                        // MoveTo will not replace an existing file, so the destination is deleted
                        // first; it stays deleted if the move then fails.
                        if (File.Exists(DestFileFullname))
                            File.Delete(DestFileFullname);

                        fInfo.MoveTo(DestFileFullname);
                        Success = true;
                    }
                    catch (Exception ex)
                    {
                        ErrorMessage = ex.Message;
                        Debug.WriteLine(ErrorMessage);
                        if (FileLockTimeout == 0)
                            TimeoutOccurred = true;
                    }
                    if (Success)
                        break;
                }
            }

            fInfo = null;

            // An exception is thrown only when an attempt recorded an error; if the window closed
            // with no attempt made, the method returns without moving.
            if (!Success)
            {
                if (ErrorMessage.Length > 0)
                    throw new Exception("File could not be moved. " + ErrorMessage);
            }
        }
        
        /// <summary>
        /// Copy a directory
        /// </summary>
        /// <param name="Src"></param>
        /// <param name="Dst"></param>
        public static void CopyDirectory(string Src, string Dst)
        {
            string[] Files;
            // Dst must be non-empty; a trailing separator is added so names can be appended
            // directly.
            if (Dst[Dst.Length - 1] != Path.DirectorySeparatorChar)
                    Dst += Path.DirectorySeparatorChar;
            
            if (!Directory.Exists(Dst)) 
                Directory.CreateDirectory(Dst);
            
            // Subdirectories are copied recursively and existing destination files are
            // overwritten.
            Files = Directory.GetFileSystemEntries(Src);
            foreach (string Element in Files)
            {
                // Sub directories
                if (Directory.Exists(Element))
                    CopyDirectory(Element, Dst + Path.GetFileName(Element));
                // Files in directory
                else
                    File.Copy(Element, Dst + Path.GetFileName(Element), true);
            }
        }
        
        /// <summary>
        /// Copy a file with default file lock timeout (20 seconds) and monitoring byte size for change
        /// </summary>
        /// <param name="SourceFileFullname">Source path</param>
        /// <param name="DestFileFullname">Destination path</param>
        /// <seealso cref="T:PelvaTro.CommandLibrary.CommandSupport.MoveFile(string sourceFileFullname, string destFileFullname, int fileLockTimeout, bool waitforBytecount)">
        public static void CopyFile(string SourceFileFullname, string DestFileFullname)
        {
            // Same defaults as MoveFile: 20 seconds with the steady-size check.
            CopyFile(SourceFileFullname, DestFileFullname, 20, true);
        }
        
        /// <summary>
        /// Copy file with custom lock timeout value and monitoring byte size for flag
        /// </summary>
        /// <param name="SourceFileFullname">Source path</param>
        /// <param name="DestFileFullname">Destination path</param>
        /// <param name="FileLockTimeout">The amount of time to wait for a lock relase</param>
        public static void CopyFile(string SourceFileFullname, string DestFileFullname, int FileLockTimeout)
        {
            CopyFile(SourceFileFullname, DestFileFullname, FileLockTimeout, true);
        }
        
        /// <summary>
        /// Copy a file with specific file locking and confirmations.
        /// Acceptable values are (Number of Seconds): less than 30, (0) for immediate.
        /// </summary>
        /// <param name="SourceFileFullname">Source path</param>
        /// <param name="DestFileFullname">Destination Path</param>
        /// <param name="FileLockTimeout">Amount of Seconds to fail if secondary confirmation enabled</param>
        /// <param name="WaitforSteadyByteCount">File Steady state requirement flag</param>
        public static void CopyFile(string SourceFileFullname, string DestFileFullname, int FileLockTimeout, bool WaitforSteadyByteCount)
        {
            bool Success = false;
            bool TimeoutOccurred = false;
            string ErrorMessage;
            int ExitTime;
            long FileSizeCheck;
            // Same retry rules as MoveFile: negative becomes 0, and 0 allows one attempt.
            if (FileLockTimeout < 0)
                FileLockTimeout = 0;

            ErrorMessage = "";
            ExitTime = System.Environment.TickCount + FileLockTimeout * 1000;
            FileInfo fInfo = new FileInfo(SourceFileFullname);
            FileSizeCheck = fInfo.Length;

            while (!TimeoutOccurred && (FileLockTimeout == 0 || System.Environment.TickCount < ExitTime))
            {
                fInfo.Refresh();
                if (fInfo.Length > FileSizeCheck)
                {
                    FileSizeCheck = fInfo.Length;
                    if (WaitforSteadyByteCount)
                        ExitTime = System.Environment.TickCount + (FileLockTimeout * 1000); // Increment exit time since there is traffic						
                }
                else
                {
                    try
                    {
                        // Overwrites an existing destination; the source is left in place.
                        fInfo.CopyTo(DestFileFullname, true);
                        Success = true;
                    }
                    catch (Exception ex)
                    {
                        ErrorMessage = ex.Message;
                        Debug.WriteLine(ErrorMessage);
                        if (FileLockTimeout == 0)
                            TimeoutOccurred = true;
                    }
                    if (Success)
                        break;
                }
            }

            fInfo = null;

            if (!Success)
            {
                // As with MoveFile, no exception when no attempt was made before the deadline.
                if (ErrorMessage.Length > 0)
                    throw new Exception("File could not be moved. " + ErrorMessage);
            }
        }
        
        /// <summary>
        /// Test if a file is released. (File Lock Evaluation)
        /// </summary>
        /// <param name="Filename">File to test</param>
        /// <returns>Boolean indicating success or failure.</returns>
        public static bool IsFileReleased(string Filename)
        {
            // Defaults to a 30-second window with the steady-size check.
            return IsFileReleased(Filename, 30, true);
        }
        
        /// <summary>
        /// Test is a file is released with additional instructions in delaying tolerance. (File locking evaluation);
        /// </summary>
        /// <param name="Filename">File to test</param>
        /// <param name="FileLockTimeout">Amount of seconds to test before declaring verdict. Maximum default of 30</param>
        /// <param name="WaitforSteadyByteCount">Must file be at a steady state before release</param>
        /// <returns>Bool</returns>
        public static bool IsFileReleased(string Filename, int FileLockTimeout, bool WaitforSteadyByteCount)
        {
            bool Success = false;
            bool TimeoutOccurred = false;

            int ExitTime;
            long FileSizeCheck;

            if (FileLockTimeout < 0)
                FileLockTimeout = 0;

            ExitTime = System.Environment.TickCount + FileLockTimeout * 1000;
            FileInfo fInfo = new FileInfo(Filename);
            // A missing file throws FileNotFoundException here instead of returning false.
            FileSizeCheck = fInfo.Length;

            while (!TimeoutOccurred && (FileLockTimeout == 0 || System.Environment.TickCount < ExitTime))
            {
                fInfo.Refresh();
                if (fInfo.Length > FileSizeCheck)
                {
                    FileSizeCheck = fInfo.Length;
                    if (WaitforSteadyByteCount)
                        ExitTime = System.Environment.TickCount + (FileLockTimeout * 1000); // Increment exit time since there is traffic						
                }
                else
                {
                    // Opening for write with FileShare.None succeeds only when no other handle is
                    // open on the file and it is writable, so a read-only file also counts as
                    // locked.
                    try
                    {
                        // Try an open the file to see if locked 
                        using (FileStream fs = new System.IO.FileStream
                              (Filename, FileMode.Open, FileAccess.Write, FileShare.None))
                        { }
                        Success = true;
                    }
                    catch
                    {
                        if (FileLockTimeout == 0)
                            TimeoutOccurred = true;
                        // A failed open is retried at once; with timeout 0 the first failure ends
                        // the loop.
                        continue;
                    }

                    // We have a success, so get out of the loop
                    if (Success)
                        break;
                }
            }

            fInfo = null;

            // False means the window closed without one successful exclusive open.
            return Success;
        }
        
        /// <summary>
        /// Save a file using year/month/day folder. format
        /// </summary>
        /// <param name="ParentFolder">Parent folder for date driven structure</param>
        /// <param name="Filename">File to store</param>
        /// <param name="Overwrite">overwrite if present</param>
        public static void StoreFile(string ParentFolder, string Filename, bool Overwrite)
        {
            string FilePath = ParentFolder;

            if (!Directory.Exists(FilePath))
                Directory.CreateDirectory(FilePath);

            // Day folders are named year.month.day without zero padding, so single-digit months
            // and days take one character.
            FilePath = FilePath + "\\" + System.DateTime.Now.Year.ToString() + "." + System.DateTime.Now.Month.ToString() + "." + System.DateTime.Now.Day.ToString();

            if (!Directory.Exists(FilePath))
                Directory.CreateDirectory(FilePath);

            FileInfo fi = new FileInfo(Filename);

            // When the file exists and Overwrite is false, nothing is copied and no error is
            // raised.
            if (System.IO.File.Exists(FilePath + "\\" + fi.Name))
            {
                if (Overwrite)
                {
                    // Clearing attributes lets a read-only copy be overwritten.
                    System.IO.File.SetAttributes(FilePath + "\\" + fi.Name, FileAttributes.Normal);
                    CopyFile(fi.FullName, FilePath + "\\" + fi.Name, 30, true);
                }
            }
            else
            {
                // Save new File
                CopyFile(fi.FullName, FilePath + "\\" + fi.Name, 30, true);
            }

        }
        
        /// <summary>
        /// Get an embedded resource stream from designated assembly
        /// </summary>
        /// <param name="asm">Assembly to extract</param>
        /// <param name="ResourceName">Resource Name</param>
        /// <returns>Stream</returns>
        public static Stream GetEmbeddedStream(Assembly asm, string ResourceName)
        {
            string ResourcePath = "";

            // Match is by suffix and the first name returned wins, so a short ResourceName can
            // match several resources and only the first is used.
            foreach (string ResName in asm.GetManifestResourceNames())
            {
                if (ResName.EndsWith(ResourceName))
                {
                    ResourcePath = ResName;
                    break;
                }
            }

            try
            {
                return asm.GetManifestResourceStream(ResourcePath);
            }
            catch (Exception ex)
            {
                throw new Exception("Could not retrieve embedded resource. " + ex.Message);
            }
        }
        
        /// <summary>
        /// Get Referenced Assembly
        /// </summary>
        /// <param name="AssemblyName">Name of the assembly without the path.</param>
        /// <returns></returns>
        public static string GetReferencedAssemblyPath(string AssemblyName)
        {
            FileVersionInfo fv = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

            var ev = AppDomain.CurrentDomain.Evidence;
            var sn = AppDomain.CurrentDomain.SetupInformation;

            AssemblyName[] an = Assembly.GetCallingAssembly().GetReferencedAssemblies();
            AppDomain eDomain = AppDomain.CreateDomain("Error Domain", ev, sn);

            foreach (AssemblyName an2 in an)
            {
                // Each reference of the calling assembly is loaded into the separate domain to
                // read its file location.
                var asm = eDomain.Load(an2);
                fv = FileVersionInfo.GetVersionInfo(asm.Location);
                // Compares the file name after the last backslash, extension included and
                // case-sensitive, e.g. "Foo.dll".
                if (fv.FileName.Substring(fv.FileName.LastIndexOf(@"\") + 1) == AssemblyName)
                {
                    AppDomain.Unload(eDomain);
                    return Path.GetDirectoryName(fv.FileName);
                }
            }

            // Empty string when no referenced assembly matches.
            AppDomain.Unload(eDomain);
            return "";
        }
        
        /// <summary>
        /// Clear contents of a folder with all sub directories
        /// </summary>
        /// <param name="folderPath">Folder to clear</param>
        /// <returns>Boolean indicating success</returns>
        public static bool ClearFolder(string folderPath)
        {
            // Files across all subfolders go first, then each subfolder with the folders inside
            // it; the folder itself is kept.
            foreach (string file in Directory.GetFiles(folderPath, "*.*", SearchOption.AllDirectories))
            {
                try
                {
                    File.Delete(file);
                }
                catch
                {
                    // The first failure returns false and leaves the remaining entries in place.
                    return false;
                }
            }
            foreach (string dir in Directory.GetDirectories(folderPath))
            {
                try
                {
                    Directory.Delete(dir, true);
                }
                catch
                {
                    return false;
                }
            }

            return true;
        }
        
        /// <summary>
        /// Return directory path without the file from a path statement
        /// </summary>
        /// <param name="path">Path to parse</param>
        /// <returns>Parsed directory</returns>
        public static string ParseDirectoryFromPath(string path)
        {
            // Drops the file name and one separator: "C:\data\log.txt" gives "C:\data", and
            // "C:\data\" gives "C:\data". A path with no separator, like "log.txt", throws
            // ArgumentOutOfRangeException.
            return path.Substring(0, path.Length - System.IO.Path.GetFileName(path).Length - 1);
        }

        /// <summary>
        /// System time offset
        /// </summary>
        /// <returns></returns>
        public static string GetGMTOffset()
        {
            // Offset at the current moment, so daylight saving is included; formatted as a
            // TimeSpan, e.g. "-05:00:00".
            return TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).ToString();
        }
        
        /// <summary>
        /// Get current framework version
        /// </summary>
        /// <returns></returns>
        public static string GetFrameworkVersion()
        {
            return Environment.Version.ToString();
        }
        
        /// <summary>
        /// Get ip address of machine
        /// </summary>
        /// <returns></returns>
        public static string GetIPAddress()
        {
            // Takes the first address DNS returns for the machine name, which may be IPv4 or IPv6.
            return Dns.GetHostEntry(Environment.MachineName).AddressList[0].ToString();
        }
        
        /// <summary>
        /// Get available ram of the system
        /// </summary>
        /// <returns></returns>
        public static string GetAvailableRam()
        {
            using (PerformanceCounter ramCounter = new PerformanceCounter("Memory", "Available MBytes"))
            {
                // Available MBytes is an instantaneous counter, so the first NextValue already
                // holds the current figure, in megabytes.
                return ramCounter.NextValue().ToString();
            }
        }
        
        /// <summary>
        /// Get the OS version from the executing machine
        /// </summary>
        /// <returns></returns>
        public static string GetOSVersion()
        {
            OperatingSystem os = Environment.OSVersion;
            Version vs = os.Version;

            return vs.Major + "." + vs.Minor + "." + vs.Build + "." + vs.Revision;
        }

        /// <summary>
        /// Get the free space of the drive in mb
        /// </summary>
        /// <param name="DriveLetter">The drive to get information from</param>
        /// <returns></returns>
        public static long GetFreeDriveSpace(string DriveLetter)
        {
            UInt64 FreeBytesAvailable;
            UInt64 TotalNumberOfBytes;
            UInt64 TotalNumberOfFreeBytes;

            // DriveLetter is the bare letter and ":\" is appended, so "C" queries "C:\". The
            // result is total free bytes in decimal megabytes, ignoring per-user quotas:
            // 250,000,000,000 bytes gives 250000.
            bool success = GetDiskFreeSpaceEx(DriveLetter + @":\", out FreeBytesAvailable, out TotalNumberOfBytes, out TotalNumberOfFreeBytes);
            if (!success)
                throw new Exception("Could not read the free space of drive " + DriveLetter + ".");

            //return the convert value
            return (long)TotalNumberOfFreeBytes / 1000000;
        }

        /// <summary>
        /// Get a specific component object by its assigned id
        /// </summary>
        /// <param name="assignedId">The assigned id to search for</param>
        /// <param name="instances">List container to search in</param>
        /// <returns></returns>
        public static object GetComponentObjectInstance(int assignedId, List<ComponentInstance> instances)
        {
            // First instance with a matching id wins; null when none matches, including for an
            // empty list.
            foreach (ComponentInstance instance in instances)
            {
                if (instance.InstanceId == assignedId)
                    return instance.ObjectInstance;
            }

            return null;
        }

        /// <summary>
        /// Map a value like the Arduino.
        ///  // map the sensor range (four options):
        // ex: 'long int sensorMin = map(sensorMin, 0xD7, 0x20D7, 0, 10000);'
        // ex: 'long int sensorMin = map(sensorMin, 0x104, 0x20D7, 0, 10000);'
        // ex: 'long int sensorMin = map(sensorMin, 663, 8406, 0, 10000);'
        // ex: 'long int sensorMin = map(sensorMin, 260, 8406, 0, 10000);'        
        /// </summary>
        /// <param name="x"></param>
        /// <param name="in_min"></param>
        /// <param name="in_max"></param>
        /// <param name="out_min"></param>
        /// <param name="out_max"></param>
        /// <returns></returns>
        public static long Map(long x, long in_min, long in_max, long out_min, long out_max)
        {
            // Integer maths: multiply before divide, the quotient truncates toward zero, and x
            // outside the input range is not clamped. 500 in 0 to 1000 mapped to 0 to 100 gives
            // 50; 5 in 0 to 3 mapped to 0 to 10 gives 16. Equal in_min and in_max throw
            // DivideByZeroException.
            long valueOut = (x - in_min) * (out_max - out_min) / (in_max - in_min) + out_min;

            Debug.WriteLine(valueOut);

            return valueOut;
        }
    }
}
