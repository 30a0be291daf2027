/*
 * Runs IFile members through a FileProxy against real files and checks that their effects show up
 * when read back. xUnit builds a new instance of the class for each test, so the constructor gives
 * each test its own empty random folder under the temp path, and Dispose deletes it with
 * everything in it. PathOf places every file inside that folder. Most tests write through one
 * member and read through another, so a pass shows the pair agrees. Windows-only members are
 * instead compared against System.IO.File through Outcome.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Text;
using Jolt.GeneratedTypes.System.IO;
using Xunit;

namespace Jolt.GeneratedTypes.Tests
{
    /// <summary>
    /// Every test goes through IFile, handed a FileProxy, on files in a temporary folder that this
    /// class makes and removes.
    /// </summary>
    public sealed class FileProxyTests : IDisposable
    {
        /// <summary>
        /// Writes no byte order mark, so text read back in the wrong encoding shows.
        /// </summary>
        private static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");

        private readonly IFile file = new FileProxy();
        /// <summary>
        /// A random name per instance keeps tests from sharing or colliding on files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public FileProxyTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // Recursive, so files a test leaves behind do not stop the delete.
            Directory.Delete(folder, true);
        }

        private string PathOf(string name)
        {
            return Path.Combine(folder, name);
        }

        [Fact]
        public void TextStreams()
        {
            string path = PathOf("a.txt");
            // CreateText starts the file empty and AppendText adds to its end, so the read below
            // expects both lines in order.
            using (StreamWriter writer = file.CreateText(path)) { writer.WriteLine("one"); }
            using (StreamWriter writer = file.AppendText(path)) { writer.WriteLine("two"); }

            using (StreamReader reader = file.OpenText(path))
            {
                // WriteLine ends each line with the writer's default newline, Environment.NewLine,
                // so the expected text is built the same way.
                Assert.Equal("one" + Environment.NewLine + "two" + Environment.NewLine, reader.ReadToEnd());
            }
        }

        [Fact]
        public void WholeFileText()
        {
            string path = PathOf("a.txt");
            file.WriteAllText(path, "one");
            file.AppendAllText(path, "two");
            Assert.Equal("onetwo", file.ReadAllText(path));

            // This overwrites "onetwo" rather than adding to it, so the read below sees only the
            // two Latin-1 characters.
            file.WriteAllText(path, "é", Latin1);
            file.AppendAllText(path, "ü", Latin1);
            // Both sides use Latin1, so the round trip only holds if the encoding argument reaches
            // the underlying call on every one of the three members.
            Assert.Equal("éü", file.ReadAllText(path, Latin1));

            // Reading a missing file must raise FileNotFoundException, not return empty text.
            Assert.Throws<FileNotFoundException>(() => file.ReadAllText(PathOf("missing.txt")));
        }

        [Fact]
        public void Lines()
        {
            string path = PathOf("a.txt");
            file.WriteAllLines(path, new[] { "one", "two" });
            Assert.Equal(new[] { "one", "two" }, file.ReadAllLines(path));

            file.WriteAllLines(path, new[] { "é", "ü" }, Latin1);
            Assert.Equal(new[] { "é", "ü" }, file.ReadAllLines(path, Latin1));
        }

        [Fact]
        public void BytesOverwriteLongerFile()
        {
            string path = PathOf("a.bin");
            file.WriteAllBytes(path, new byte[] { 1, 2, 3, 4 });
            // The second write is shorter than the first, so this checks that the file is
            // truncated: the result is 9, 8 and not 9, 8, 3, 4.
            file.WriteAllBytes(path, new byte[] { 9, 8 });
            Assert.Equal(new byte[] { 9, 8 }, file.ReadAllBytes(path));
        }

        [Fact]
        public void CreateOverloads()
        {
            using (FileStream stream = file.Create(PathOf("1"))) { Assert.True(stream.CanWrite); }
            using (FileStream stream = file.Create(PathOf("2"), 512)) { Assert.True(stream.CanWrite); }
            using (FileStream stream = file.Create(PathOf("3"), 512, FileOptions.None)) { Assert.True(stream.CanWrite); }
            // This overload also takes a FileSecurity object, here an empty one.
            using (FileStream stream = file.Create(PathOf("4"), 512, FileOptions.None, new FileSecurity()))
            {
                Assert.True(stream.CanWrite);
            }
        }

        [Fact]
        public void OpenOverloads()
        {
            string path = PathOf("a.bin");
            // FileMode.Create makes the file and writes one byte, giving [1].
            using (FileStream stream = file.Open(path, FileMode.Create)) { stream.WriteByte(1); }
            // Append positions at the end, giving [1, 2].
            using (FileStream stream = file.Open(path, FileMode.Append, FileAccess.Write)) { stream.WriteByte(2); }
            using (FileStream stream = file.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Assert.False(stream.CanWrite);
                // Length is 2 here, which shows Append did not overwrite.
                Assert.Equal(2, stream.Length);
            }
            // OpenWrite starts at position 0 without truncating, so the file becomes [3, 2].
            using (FileStream stream = file.OpenWrite(path)) { stream.WriteByte(3); }
            using (FileStream stream = file.OpenRead(path))
            {
                Assert.False(stream.CanWrite);
                // The first byte is 3, which shows OpenWrite replaced byte 1 in place.
                Assert.Equal(3, stream.ReadByte());
            }

            // CreateNew must fail because the file already exists.
            Assert.Throws<IOException>(() => file.Open(path, FileMode.CreateNew));
        }

        [Fact]
        public void CopyKeepsSourceAndOverwritesOnlyWhenAsked()
        {
            string source = PathOf("source.txt"), destination = PathOf("destination.txt");
            file.WriteAllText(source, "source");
            file.Copy(source, destination);
            Assert.Equal("source", file.ReadAllText(destination));
            Assert.True(file.Exists(source));

            file.WriteAllText(destination, "old");
            // Without the overwrite flag, copying onto an existing file raises IOException and
            // leaves "old" in place. With true on the next line it succeeds.
            Assert.Throws<IOException>(() => file.Copy(source, destination));
            file.Copy(source, destination, true);
            Assert.Equal("source", file.ReadAllText(destination));
        }

        [Fact]
        public void MoveLeavesOnlyDestination()
        {
            string source = PathOf("source.txt"), destination = PathOf("destination.txt");
            file.WriteAllText(source, "source");
            file.Move(source, destination);
            Assert.False(file.Exists(source));
            Assert.Equal("source", file.ReadAllText(destination));
        }

        [Fact]
        public void ReplaceConsumesSourceAndKeepsBackup()
        {
            string source = PathOf("source.txt"), destination = PathOf("destination.txt"), backup = PathOf("backup.txt");
            file.WriteAllText(source, "new");
            file.WriteAllText(destination, "old");
            file.Replace(source, destination, backup);
            Assert.False(file.Exists(source));
            Assert.Equal("new", file.ReadAllText(destination));
            Assert.Equal("old", file.ReadAllText(backup));

            file.WriteAllText(source, "newer");
            // With a null backup path and metadata errors ignored, the old destination is dropped
            // rather than saved anywhere.
            file.Replace(source, destination, null, true);
            Assert.False(file.Exists(source));
            Assert.Equal("newer", file.ReadAllText(destination));
        }

        [Fact]
        public void DeleteAndExists()
        {
            string path = PathOf("a.txt");
            // Writing empty text still creates the file, so Exists reports true.
            file.WriteAllText(path, "");
            Assert.True(file.Exists(path));
            file.Delete(path);
            Assert.False(file.Exists(path));
        }

        [Fact]
        public void Times()
        {
            string path = PathOf("a.txt");
            file.WriteAllText(path, "");
            // DateTime equality compares ticks only, so the Local value is checked through the
            // local getters and the Utc value through the Utc getters.
            DateTime local = new DateTime(2001, 2, 3, 4, 5, 6, DateTimeKind.Local);
            DateTime utc = new DateTime(2002, 3, 4, 5, 6, 7, DateTimeKind.Utc);

            file.SetLastWriteTime(path, local);
            Assert.Equal(local, file.GetLastWriteTime(path));
            file.SetLastWriteTimeUtc(path, utc);
            Assert.Equal(utc, file.GetLastWriteTimeUtc(path));

            file.SetLastAccessTime(path, local);
            Assert.Equal(local, file.GetLastAccessTime(path));
            file.SetLastAccessTimeUtc(path, utc);
            Assert.Equal(utc, file.GetLastAccessTimeUtc(path));

            file.SetCreationTime(path, local);
            // Creation times are compared with what System.IO.File reports for the same path, not
            // with the value just set. This test therefore checks only that the proxy and File
            // agree.
            Assert.Equal(global::System.IO.File.GetCreationTime(path), file.GetCreationTime(path));
            file.SetCreationTimeUtc(path, utc);
            Assert.Equal(global::System.IO.File.GetCreationTimeUtc(path), file.GetCreationTimeUtc(path));
        }

        [Fact]
        public void Attributes()
        {
            string path = PathOf("a.txt");
            file.WriteAllText(path, "");
            file.SetAttributes(path, FileAttributes.ReadOnly);
            Assert.True((file.GetAttributes(path) & FileAttributes.ReadOnly) != 0);
            // Setting Normal clears ReadOnly. Leaving the file read-only could make the recursive
            // delete in Dispose fail on Windows.
            file.SetAttributes(path, FileAttributes.Normal);
            Assert.True((file.GetAttributes(path) & FileAttributes.ReadOnly) == 0);
        }

        /// <summary>
        /// These features are Windows-only, so each is called through System.IO.File and through the
        /// proxy on the same file, and the two outcomes must match.
        /// </summary>
        [Fact]
        public void AccessControlAndEncryptionMatchFile()
        {
            string path = PathOf("a.txt");
            file.WriteAllText(path, "");
            FileSecurity security = new FileSecurity();

            // Each pair of Outcome strings matches when both calls throw the same exception type,
            // or when both return security with the same access rules.
            Assert.Equal(Outcome(() => global::System.IO.File.GetAccessControl(path)), Outcome(() => file.GetAccessControl(path)));
            Assert.Equal(
                Outcome(() => global::System.IO.File.GetAccessControl(path, AccessControlSections.Access)),
                Outcome(() => file.GetAccessControl(path, AccessControlSections.Access)));
            // These lambdas return null, so a call that completes yields "returned".
            Assert.Equal(
                Outcome(() => { global::System.IO.File.SetAccessControl(path, security); return null; }),
                Outcome(() => { file.SetAccessControl(path, security); return null; }));
            Assert.Equal(
                Outcome(() => { global::System.IO.File.Encrypt(path); return null; }),
                Outcome(() => { file.Encrypt(path); return null; }));
            Assert.Equal(
                Outcome(() => { global::System.IO.File.Decrypt(path); return null; }),
                Outcome(() => { file.Decrypt(path); return null; }));
        }

        /// <summary>
        /// The exception type a call throws, else its result: a file's security as its access rules
        /// in SDDL form, anything else as "returned".
        /// </summary>
        private static string Outcome(Func<object> call)
        {
            try
            {
                // A result that is not a FileSecurity becomes null through as, and so also counts
                // as "returned".
                FileSecurity security = call() as FileSecurity;
                return security == null ? "returned" : security.GetSecurityDescriptorSddlForm(AccessControlSections.Access);
            }
            catch (Exception e)
            {
                // Only the type name is kept, because messages may differ between the two calls.
                return e.GetType().FullName;
            }
        }
    }
}
