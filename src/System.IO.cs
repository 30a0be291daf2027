/*
 * Exposes the static file operations of System.IO.File through an instance interface, so callers
 * can hold the file system as an ordinary object. IFile declares members whose names, parameters
 * and return types match File's methods. FileProxy implements each one by passing its arguments
 * unchanged to the same-named File method and returning the result. FileProxy holds no state, so
 * one instance can be shared, and calls need no order beyond what the file system itself requires.
 */
using System;
using System.IO;
using System.Text;
using System.Security.AccessControl;

namespace Jolt.GeneratedTypes.System.IO
{
    #region IFile
    
    /// <summary>
    /// Code written against this interface instead of the static File class can be handed FileProxy
    /// or any other implementation. Each stream or reader returned belongs to the caller, who must
    /// dispose it to release the file handle.
    /// </summary>
    public interface IFile
    {
        /// <summary>
        /// In FileProxy the reader decodes UTF-8, and the file must already exist; otherwise
        /// File.OpenText throws FileNotFoundException.
        /// </summary>
        StreamReader OpenText(string path);
        
        /// <summary>
        /// An existing file is truncated and written from the start; a missing file is created.
        /// </summary>
        StreamWriter CreateText(string path);
        
        /// <summary>
        /// Unlike OpenText, this creates the file when it is missing; writes always land after the
        /// existing content.
        /// </summary>
        StreamWriter AppendText(string path);
        
        /// <summary>
        /// This overload throws IOException when the destination already exists; use the next
        /// overload with overwrite set to true to replace it.
        /// </summary>
        void Copy(string sourceFileName, string destFileName);
        
        void Copy(string sourceFileName, string destFileName, bool overwrite);
        
        /// <summary>
        /// An existing file at the path is truncated to zero length, not appended to; the returned
        /// stream allows reading and writing.
        /// </summary>
        FileStream Create(string path);
        
        /// <summary>
        /// bufferSize sets the size of the FileStream's internal buffer; zero or a negative value
        /// makes File.Create throw.
        /// </summary>
        FileStream Create(string path, int bufferSize);
        
        FileStream Create(string path, int bufferSize, FileOptions options);
        
        FileStream Create(string path, int bufferSize, FileOptions options, FileSecurity fileSecurity);
        
        /// <summary>
        /// Deleting a file that does not exist is not an error in File.Delete; a missing parent
        /// directory is.
        /// </summary>
        void Delete(string path);
        
        void Decrypt(string path);
        
        void Encrypt(string path);
        
        /// <summary>
        /// File.Exists returns false instead of throwing for a null, empty or malformed path, or
        /// when access is denied. A false result therefore does not prove the file is absent.
        /// </summary>
        bool Exists(string path);
        
        /// <summary>
        /// The mode alone decides whether the file is created, truncated or appended to. For
        /// example, FileMode.Append positions the stream at the current end of the file.
        /// </summary>
        FileStream Open(string path, FileMode mode);
        
        FileStream Open(string path, FileMode mode, FileAccess access);
        
        FileStream Open(string path, FileMode mode, FileAccess access, FileShare share);
        
        /// <summary>
        /// Methods without the Utc suffix read and write local time; the Utc variants use
        /// Coordinated Universal Time, which does not shift with time-zone or daylight changes.
        /// </summary>
        void SetCreationTime(string path, DateTime creationTime);
        
        void SetCreationTimeUtc(string path, DateTime creationTimeUtc);
        
        DateTime GetCreationTime(string path);
        
        DateTime GetCreationTimeUtc(string path);
        
        void SetLastAccessTime(string path, DateTime lastAccessTime);
        
        void SetLastAccessTimeUtc(string path, DateTime lastAccessTimeUtc);
        
        DateTime GetLastAccessTime(string path);
        
        DateTime GetLastAccessTimeUtc(string path);
        
        void SetLastWriteTime(string path, DateTime lastWriteTime);
        
        void SetLastWriteTimeUtc(string path, DateTime lastWriteTimeUtc);
        
        DateTime GetLastWriteTime(string path);
        
        DateTime GetLastWriteTimeUtc(string path);
        
        /// <summary>
        /// The result is a flags value, so test a single attribute with a bitwise AND rather than
        /// equality.
        /// </summary>
        FileAttributes GetAttributes(string path);
        
        void SetAttributes(string path, FileAttributes fileAttributes);
        
        FileSecurity GetAccessControl(string path);
        
        FileSecurity GetAccessControl(string path, AccessControlSections includeSections);
        
        void SetAccessControl(string path, FileSecurity fileSecurity);
        
        /// <summary>
        /// The file is opened read-only and shared for reading, so other readers may open it at the
        /// same time but writers cannot.
        /// </summary>
        FileStream OpenRead(string path);
        
        /// <summary>
        /// OpenWrite uses FileMode.OpenOrCreate and does not truncate. Writing 10 bytes to a
        /// 100-byte file leaves bytes 10 to 99 in place.
        /// </summary>
        FileStream OpenWrite(string path);
        
        /// <summary>
        /// The encoding is detected from a byte order mark when present, with UTF-8 used otherwise.
        /// </summary>
        string ReadAllText(string path);
        
        string ReadAllText(string path, Encoding encoding);
        
        /// <summary>
        /// The whole file is replaced; a missing file is created.
        /// </summary>
        void WriteAllText(string path, string contents);
        
        void WriteAllText(string path, string contents, Encoding encoding);
        
        byte[] ReadAllBytes(string path);
        
        void WriteAllBytes(string path, byte[] bytes);
        
        /// <summary>
        /// Line terminators are stripped. A trailing newline at the end of the file does not add an
        /// empty final element.
        /// </summary>
        string[] ReadAllLines(string path);
        
        string[] ReadAllLines(string path, Encoding encoding);
        
        void WriteAllLines(string path, string[] contents);
        
        void WriteAllLines(string path, string[] contents, Encoding encoding);
        
        /// <summary>
        /// The file is created if missing, and the text is added after any existing content.
        /// </summary>
        void AppendAllText(string path, string contents);
        
        void AppendAllText(string path, string contents, Encoding encoding);
        
        /// <summary>
        /// File.Move throws IOException when the destination already exists.
        /// </summary>
        void Move(string sourceFileName, string destFileName);
        
        /// <summary>
        /// The destination must already exist. Passing null as the backup name replaces it without
        /// keeping a backup copy.
        /// </summary>
        void Replace(string sourceFileName, string destinationFileName, string destinationBackupFileName);
        
        void Replace(string sourceFileName, string destinationFileName, string destinationBackupFileName, bool ignoreMetadataErrors);
    }
    #endregion
    
    #region File
    
    /// <summary>
    /// Each method forwards directly to System.IO.File, so results and exceptions come straight
    /// from the framework with no checking or translation added here.
    /// </summary>
    public sealed class FileProxy : IFile
    {
        /// <summary>
        /// The global:: prefix is required here. Inside namespace Jolt.GeneratedTypes.System.IO, a
        /// bare System would resolve to Jolt.GeneratedTypes.System rather than the framework
        /// namespace.
        /// </summary>
        public global::System.IO.StreamReader OpenText(string path)
        {
            return global::System.IO.File.OpenText(path);
        }
        
        public global::System.IO.StreamWriter CreateText(string path)
        {
            return global::System.IO.File.CreateText(path);
        }
        
        public global::System.IO.StreamWriter AppendText(string path)
        {
            return global::System.IO.File.AppendText(path);
        }
        
        public void Copy(string sourceFileName, string destFileName)
        {
            global::System.IO.File.Copy(sourceFileName, destFileName);
        }
        
        public void Copy(string sourceFileName, string destFileName, bool overwrite)
        {
            global::System.IO.File.Copy(sourceFileName, destFileName, overwrite);
        }
        
        public global::System.IO.FileStream Create(string path)
        {
            return global::System.IO.File.Create(path);
        }
        
        public global::System.IO.FileStream Create(string path, int bufferSize)
        {
            return global::System.IO.File.Create(path, bufferSize);
        }
        
        public global::System.IO.FileStream Create(string path, int bufferSize, global::System.IO.FileOptions options)
        {
            return global::System.IO.File.Create(path, bufferSize, options);
        }
        
        public global::System.IO.FileStream Create(string path, int bufferSize, global::System.IO.FileOptions options, global::System.Security.AccessControl.FileSecurity fileSecurity)
        {
            // The security descriptor is applied as the file is created, rather than set by a
            // separate call afterward.
            return global::System.IO.File.Create(path, bufferSize, options, fileSecurity);
        }
        
        public void Delete(string path)
        {
            global::System.IO.File.Delete(path);
        }
        
        public void Decrypt(string path)
        {
            // File encryption depends on the operating system and file system; where they do not
            // support it, File.Decrypt and File.Encrypt throw instead of returning.
            global::System.IO.File.Decrypt(path);
        }
        
        public void Encrypt(string path)
        {
            global::System.IO.File.Encrypt(path);
        }
        
        public bool Exists(string path)
        {
            return global::System.IO.File.Exists(path);
        }
        
        public global::System.IO.FileStream Open(string path, global::System.IO.FileMode mode)
        {
            return global::System.IO.File.Open(path, mode);
        }
        
        public global::System.IO.FileStream Open(string path, global::System.IO.FileMode mode, global::System.IO.FileAccess access)
        {
            return global::System.IO.File.Open(path, mode, access);
        }
        
        public global::System.IO.FileStream Open(string path, global::System.IO.FileMode mode, global::System.IO.FileAccess access, global::System.IO.FileShare share)
        {
            return global::System.IO.File.Open(path, mode, access, share);
        }
        
        public void SetCreationTime(string path, global::System.DateTime creationTime)
        {
            global::System.IO.File.SetCreationTime(path, creationTime);
        }
        
        public void SetCreationTimeUtc(string path, global::System.DateTime creationTimeUtc)
        {
            global::System.IO.File.SetCreationTimeUtc(path, creationTimeUtc);
        }
        
        public global::System.DateTime GetCreationTime(string path)
        {
            // For a path that does not exist, File returns a fixed default time rather than
            // throwing, so check Exists first when that matters.
            return global::System.IO.File.GetCreationTime(path);
        }
        
        public global::System.DateTime GetCreationTimeUtc(string path)
        {
            return global::System.IO.File.GetCreationTimeUtc(path);
        }
        
        public void SetLastAccessTime(string path, global::System.DateTime lastAccessTime)
        {
            global::System.IO.File.SetLastAccessTime(path, lastAccessTime);
        }
        
        public void SetLastAccessTimeUtc(string path, global::System.DateTime lastAccessTimeUtc)
        {
            global::System.IO.File.SetLastAccessTimeUtc(path, lastAccessTimeUtc);
        }
        
        public global::System.DateTime GetLastAccessTime(string path)
        {
            return global::System.IO.File.GetLastAccessTime(path);
        }
        
        public global::System.DateTime GetLastAccessTimeUtc(string path)
        {
            return global::System.IO.File.GetLastAccessTimeUtc(path);
        }
        
        public void SetLastWriteTime(string path, global::System.DateTime lastWriteTime)
        {
            global::System.IO.File.SetLastWriteTime(path, lastWriteTime);
        }
        
        public void SetLastWriteTimeUtc(string path, global::System.DateTime lastWriteTimeUtc)
        {
            global::System.IO.File.SetLastWriteTimeUtc(path, lastWriteTimeUtc);
        }
        
        public global::System.DateTime GetLastWriteTime(string path)
        {
            return global::System.IO.File.GetLastWriteTime(path);
        }
        
        public global::System.DateTime GetLastWriteTimeUtc(string path)
        {
            return global::System.IO.File.GetLastWriteTimeUtc(path);
        }
        
        public global::System.IO.FileAttributes GetAttributes(string path)
        {
            return global::System.IO.File.GetAttributes(path);
        }
        
        public void SetAttributes(string path, global::System.IO.FileAttributes fileAttributes)
        {
            // The value passed replaces the file's attributes as a whole. To add one flag, combine
            // it with the current GetAttributes result first.
            global::System.IO.File.SetAttributes(path, fileAttributes);
        }
        
        public global::System.Security.AccessControl.FileSecurity GetAccessControl(string path)
        {
            return global::System.IO.File.GetAccessControl(path);
        }
        
        public global::System.Security.AccessControl.FileSecurity GetAccessControl(string path, global::System.Security.AccessControl.AccessControlSections includeSections)
        {
            // includeSections limits which parts of the security descriptor are read, for example
            // only the access rules.
            return global::System.IO.File.GetAccessControl(path, includeSections);
        }
        
        public void SetAccessControl(string path, global::System.Security.AccessControl.FileSecurity fileSecurity)
        {
            // The descriptor is written to the file at once and replaces the sections it contains.
            global::System.IO.File.SetAccessControl(path, fileSecurity);
        }
        
        public global::System.IO.FileStream OpenRead(string path)
        {
            return global::System.IO.File.OpenRead(path);
        }
        
        public global::System.IO.FileStream OpenWrite(string path)
        {
            return global::System.IO.File.OpenWrite(path);
        }
        
        public string ReadAllText(string path)
        {
            return global::System.IO.File.ReadAllText(path);
        }
        
        public string ReadAllText(string path, global::System.Text.Encoding encoding)
        {
            return global::System.IO.File.ReadAllText(path, encoding);
        }
        
        public void WriteAllText(string path, string contents)
        {
            global::System.IO.File.WriteAllText(path, contents);
        }
        
        public void WriteAllText(string path, string contents, global::System.Text.Encoding encoding)
        {
            global::System.IO.File.WriteAllText(path, contents, encoding);
        }
        
        public byte[] ReadAllBytes(string path)
        {
            // The entire file is loaded into one array, so memory use grows with file size.
            return global::System.IO.File.ReadAllBytes(path);
        }
        
        public void WriteAllBytes(string path, byte[] bytes)
        {
            global::System.IO.File.WriteAllBytes(path, bytes);
        }
        
        public string[] ReadAllLines(string path)
        {
            return global::System.IO.File.ReadAllLines(path);
        }
        
        public string[] ReadAllLines(string path, global::System.Text.Encoding encoding)
        {
            return global::System.IO.File.ReadAllLines(path, encoding);
        }
        
        public void WriteAllLines(string path, string[] contents)
        {
            // Each element is written followed by a line terminator, so the file ends with a
            // newline.
            global::System.IO.File.WriteAllLines(path, contents);
        }
        
        public void WriteAllLines(string path, string[] contents, global::System.Text.Encoding encoding)
        {
            global::System.IO.File.WriteAllLines(path, contents, encoding);
        }
        
        public void AppendAllText(string path, string contents)
        {
            global::System.IO.File.AppendAllText(path, contents);
        }
        
        public void AppendAllText(string path, string contents, global::System.Text.Encoding encoding)
        {
            global::System.IO.File.AppendAllText(path, contents, encoding);
        }
        
        public void Move(string sourceFileName, string destFileName)
        {
            global::System.IO.File.Move(sourceFileName, destFileName);
        }
        
        public void Replace(string sourceFileName, string destinationFileName, string destinationBackupFileName)
        {
            global::System.IO.File.Replace(sourceFileName, destinationFileName, destinationBackupFileName);
        }

        public void Replace(string sourceFileName, string destinationFileName, string destinationBackupFileName, bool ignoreMetadataErrors)
        {
            // When ignoreMetadataErrors is true, the replace continues even if attributes or
            // access rules cannot be merged from the replaced file.
            global::System.IO.File.Replace(sourceFileName, destinationFileName, destinationBackupFileName, ignoreMetadataErrors);
        }
    }
    #endregion
}
