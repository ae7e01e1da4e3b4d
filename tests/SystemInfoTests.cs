/*
 * Tests gFile, gFolder and gAutoStart against real machine state. xUnit builds a new
 * SystemInfoTests for each test, so every test gets its own empty temp directory, and Dispose
 * deletes that directory with its contents. AutoStartTests writes and removes a value under the
 * HKEY_LOCAL_MACHINE key named by gConfig.AUTORUN_ADDK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using Xunit;

using gSystemInfo;

namespace gccheck.Tests
{
    public class SystemInfoTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so separate instances and runs never
        /// share a directory.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "gccheck-" + Guid.NewGuid().ToString("N"));

        public SystemInfoTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Builds the expected lists as full paths in the given order, because Assert.Equal
        /// compares the lists item by item.
        /// </summary>
        List<string> InDir(params string[] names)
        {
            var list = new List<string>();
            foreach (string name in names) list.Add(Path.Combine(dir, name));
            return list;
        }

        [Fact]
        public void EachFileListingReturnsItsOwnKinds()
        {
            foreach (string name in new[] { "a.jpg", "b.cda", "c.avi", "d.mp3", "e.pdf", "f.wav", "g.xyz" })
            {
                File.WriteAllText(Path.Combine(dir, name), "");
            }
            var file = new gFile();

            Assert.Equal(InDir("a.jpg"), file.getPhotoName(dir));
            // f.wav is expected in both the audio and the media listings, so one file may belong
            // to more than one kind; g.xyz is expected in none.
            Assert.Equal(InDir("b.cda", "f.wav"), file.getAudioName(dir));
            Assert.Equal(InDir("c.avi"), file.getVideoName(dir));
            Assert.Equal(InDir("d.mp3", "f.wav"), file.getMediaName(dir));
            Assert.Equal(InDir("e.pdf"), file.getDocumentName(dir));
        }

        [Fact]
        public void FolderListingReturnsSubfoldersOnly()
        {
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "file.txt"), "");

            // Only "sub" is expected, so file.txt must be left out of the folder listing.
            Assert.Equal(InDir("sub"), new gFolder().getFolderName(dir));
        }
    }

    public class AutoStartTests
    {
        const string name = "gccheckTest";

        static object RunValue()
        {
            using (RegistryKey run = Registry.LocalMachine.OpenSubKey(gConfig.AUTORUN_ADDK))
            {
                return run.GetValue(name);
            }
        }

        [Fact]
        public void SetChangeAndCancelTheRunValue()
        {
            // CreateSubKey opens the key or creates it, and Close releases the handle, so the test
            // does not depend on the key already existing.
            Registry.LocalMachine.CreateSubKey(gConfig.AUTORUN_ADDK).Close();
            var autoStart = new gAutoStart(name, "/opt/a/gccheck.exe");

            // An empty string from setAutoStart counts as success; the second call shows that a
            // new path overwrites the old value.
            Assert.Equal("", autoStart.setAutoStart(name, "/opt/a/gccheck.exe"));
            Assert.Equal("/opt/a/gccheck.exe", RunValue());
            Assert.Equal("", autoStart.setAutoStart(name, "/opt/b/gccheck.exe"));
            Assert.Equal("/opt/b/gccheck.exe", RunValue());
            Assert.True(autoStart.cancelAutoStart(name));
            // GetValue returns null for a missing name, so this confirms that the value was
            // removed.
            Assert.Null(RunValue());
        }

        [Fact]
        public void WithoutRunKeyBothFail()
        {
            // Passing false stops DeleteSubKeyTree from throwing when the key is already absent.
            Registry.LocalMachine.DeleteSubKeyTree(gConfig.AUTORUN_ADDK, false);
            var autoStart = new gAutoStart(name, "/opt/a/gccheck.exe");

            Assert.NotEqual("", autoStart.setAutoStart(name, "/opt/a/gccheck.exe"));
            Assert.False(autoStart.cancelAutoStart(name));
        }
    }
}
