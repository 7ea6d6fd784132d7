/*
 * Tests Updater.Run in a fresh temp directory, with the test class as the SDK, its version URL
 * naming a local file called version, and the states it reports collected in order.
 */
using LauncherCore;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Xunit;

public class UpdaterTests : ISDK {
    public string Name => "test";
    public void OnStateEvent(STATE state, object extra) {}
    public string GetLaunchArgs() => "";
    public string GetVersionURL() => "version";

    List<STATE> Run() {
        var seen = new List<STATE>();
        Updater.Run(this, "true", (state, extra) => { lock (seen) seen.Add(state); }).Wait();
        return seen;
    }

    [Fact]
    public void UpdatesOnlyForNewVersionThenStartsGame() {
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        using (var zip = ZipFile.Open("update.zip", ZipArchiveMode.Create)) zip.CreateEntry("game.dat");
        File.WriteAllText("version", "2.0 update.zip");
        Assert.Contains(STATE.START, Run());
        Assert.True(File.Exists("game.dat"));
        File.Delete("update.zip");
        // With update.zip deleted, test.ver still matches 2.0, so no download is attempted and the
        // game starts again.
        Assert.Contains(STATE.START, Run());
        File.WriteAllText("version", "3.0 update.zip");
        // Version 3.0 needs the deleted zip, so the run fails right after CHECK, with no UPDATE or
        // START.
        Assert.Equal(new[] { STATE.CHECK, STATE.ERROR }, Run());
    }
}
