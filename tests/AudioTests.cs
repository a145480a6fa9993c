/*
 * Drives Audio through loading, playback, seeking, volume, end of stream, load failure and
 * closing, against a silent wav written fresh for each test. Each test gets its own instance, so
 * the file is created in the constructor and removed in Dispose. Playback checks let real time
 * pass through wait, which keeps handling window messages while the clock runs.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lorveVio;
using NAudio.Wave;
using Xunit;

public class AudioTests : IDisposable {
    private readonly string wav = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".wav");
    private readonly Audio audio = new Audio();

    public AudioTests() {
        // 3.5 s of silence: 8000 samples of one byte a second.
        using (WaveFileWriter writer = new WaveFileWriter(wav, new WaveFormat(8000, 8, 1))) {
            writer.Write(new byte[28000], 0, 28000);
        }
    }

    /// <summary>
    /// Audio is released before the wav it may have loaded is deleted.
    /// </summary>
    public void Dispose() {
        audio.Dispose();
        File.Delete(wav);
    }

    /// <summary>Lets time pass while the window handles its messages.</summary>
    private static void wait(int milliseconds) {
        // Short sleeps alternate with DoEvents so window messages keep being handled while time
        // passes.
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end) {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    [Fact]
    public void RenderMediaGivesTheLengthAndPlaysOnlyWhenAsked() {
        audio.RenderMedia(wav, false);
        // The wav holds 3.5 s and 3 is expected, so the duration counts whole seconds without
        // rounding up.
        Assert.Equal(3, audio.MediaDuration);
        Assert.Equal("00:00:03", audio.MediaDuration2);
        Assert.Equal(1, audio.MediaStatus);
        audio.RenderMedia(wav, true);
        Assert.Equal(3, audio.MediaStatus);
    }

    [Fact]
    public void PlayPauseStopAndSeekMoveTheClock() {
        audio.RenderMedia(wav, false);
        audio.Play();
        audio.Seek(1);
        wait(1100);
        Assert.Equal(3, audio.MediaStatus);
        // Seeking to 1 s and then playing for about 1.1 s puts the clock at 2.
        Assert.Equal(2, audio.MediaCurPos);
        Assert.Equal("00:00:02", audio.MediaCurPos2);
        audio.Pause();
        wait(1100);
        Assert.Equal(2, audio.MediaStatus);
        // While paused, the clock stays at 2 even after another 1.1 s.
        Assert.Equal(2, audio.MediaCurPos);
        audio.Stop();
        Assert.Equal(1, audio.MediaStatus);
        Assert.Equal(0, audio.MediaCurPos);
    }

    [Fact]
    public void MediaVolReachesTheGraphWithinItsRange() {
        audio.MediaVol = -20;
        audio.RenderMedia(wav, false);
        // The private volMedia field is read so the test sees the value the graph itself holds;
        // MediaVol -20 gives -1000 and -40 gives -2000, fifty graph units per step.
        QuartzTypeLib.IBasicAudio graph = (QuartzTypeLib.IBasicAudio)typeof(Audio).GetField("volMedia", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(audio);
        Assert.Equal(-1000, graph.Volume);
        audio.MediaVol = -40;
        Assert.Equal(-2000, graph.Volume);
        // Above full volume is held at full volume, and later loads still work.
        audio.MediaVol = 20;
        Assert.Equal(0, audio.MediaVol);
        audio.RenderMedia(wav, true);
        Assert.Equal(3, audio.MediaStatus);
    }

    [Fact]
    public void EndOfStreamRewindsAndStops() {
        audio.RenderMedia(wav, false);
        audio.Seek(3);
        audio.Play();
        Assert.Equal(3, audio.MediaStatus);
        // Polls at most 100 times 50 ms, about 5 s, for playback from the 3 s mark to reach the
        // end.
        for (int i = 0; i < 100 && audio.MediaStatus == 3; i++) {
            wait(50);
        }
        Assert.Equal(1, audio.MediaStatus);
        Assert.Equal(0, audio.MediaCurPos);
    }

    [Fact]
    public void AFileThatCannotBeLoadedShowsTheErrorAndClearsTheState() {
        audio.RenderMedia(wav, true);
        string shown = null;
        // The watcher is armed before the load, since the error box is modal and the call does not
        // return until it closes.
        FormWordTests.whenShown(f => f.GetType().Name == "MessageBoxForm", f => {
            shown = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            f.Close();
        });
        audio.RenderMedia(wav + ".missing", true);
        Assert.Equal("Error loding media file!", shown);
        Assert.Equal(1, audio.MediaStatus);
        Assert.Equal(0, audio.MediaDuration);
        Assert.Equal(0, audio.MediaCurPos);
    }

    [Fact]
    public void CloseMediaClearsTheState() {
        audio.RenderMedia(wav, true);
        audio.Seek(2);
        audio.CloseMedia();
        Assert.Equal(1, audio.MediaStatus);
        Assert.Equal("00:00:00", audio.MediaDuration2);
        Assert.Equal("00:00:00", audio.MediaCurPos2);
    }
}
