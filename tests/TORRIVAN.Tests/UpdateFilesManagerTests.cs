/*
 * Checks how UpdateFilesManager downloads firmware files from a local HTTP server and answers
 * lookups by device signature. Each test first creates an UpdateServer, which gives the manager an
 * empty data folder and a server address, so every manager starts with nothing downloaded.
 * Expected versions and files are read from the served index.json, so the first test follows
 * whatever entries it lists.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using Xunit;

namespace TORRIVAN.Tests
{
    [Collection("serial")]
    public class UpdateFilesManagerTests
    {
        [Fact]
        public void CheckForUpdatesStoresFileAndVersionPerSignature()
        {
            using (var server = new UpdateServer())
            {
                var manager = new UpdateFilesManager();
                // Before any download, lastUpdate throws FileNotFoundException instead of
                // returning a default date, and lookups give an empty version and no file.
                Assert.Throws<FileNotFoundException>(() => manager.lastUpdate());
                Assert.Equal("", manager.getUpdateVersion("1E-95-0F"));
                Assert.False(manager.fileForSignatureExists("1E-95-0F"));

                manager.downloadFiles();

                var index = JObject.Parse(File.ReadAllText(Path.Combine(UpdateServer.Folder, "index.json")));
                foreach (var device in index.Properties())
                {
                    Assert.True(manager.fileForSignatureExists(device.Name));
                    Assert.Equal((string)device.Value["version"], manager.getUpdateVersion(device.Name));
                    string path = manager.getUpdateFilePath(device.Name);
                    // Each stored file must sit inside the fresh folder that this test's
                    // UpdateServer set up, and its text must match the served file.
                    Assert.StartsWith(server.AppData, path);
                    Assert.Equal(File.ReadAllText(Path.Combine(UpdateServer.Folder, (string)device.Value["file"])), File.ReadAllText(path));
                }
                Assert.False(manager.fileForSignatureExists("1E-00-00"));
                Assert.Equal("", manager.getUpdateFilePath("1E-00-00"));
                Assert.InRange(manager.lastUpdate(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));

                // A second instance, as MainForm and UpdaterForm each have, answers from the folder.
                Assert.Equal("3.3", new UpdateFilesManager().getUpdateVersion("1E-95-16"));
            }
        }

        [Fact]
        public void ChosenFileWinsUntilCleared()
        {
            using (var server = new UpdateServer())
            {
                var manager = new UpdateFilesManager();
                manager.downloadFiles();
                string downloaded = manager.getUpdateFilePath("1E-95-0F");

                // A manual path wins for every signature, even the empty one, and need not exist
                // on disk for the lookup to return it.
                manager.setManualSelectedFilePath("/tmp/chosen.hex");
                Assert.Equal("/tmp/chosen.hex", manager.getUpdateFilePath("1E-95-0F"));
                Assert.Equal("/tmp/chosen.hex", manager.getUpdateFilePath(""));

                manager.setManualSelectedFilePath("");
                Assert.Equal(downloaded, manager.getUpdateFilePath("1E-95-0F"));
            }
        }

        [Fact]
        public void DownloadWithoutServerThrowsAndLeavesNothing()
        {
            using (var server = new UpdateServer(start: false))
            {
                var manager = new UpdateFilesManager();
                // The setting points at a just-freed port with nothing listening, so the download
                // fails; the test checks only that some exception is thrown.
                Assert.ThrowsAny<Exception>(() => manager.downloadFiles());
                Assert.Throws<FileNotFoundException>(() => manager.lastUpdate());
                Assert.False(manager.fileForSignatureExists("1E-95-0F"));
            }
        }
    }
}
