using System;
using System.Threading;
using System.Windows.Forms;
using lorveVio;

namespace example {
/// <summary>
/// Plays the WAV file named on the command line through Audio and prints what Audio reports.
/// </summary>
static class Program {
    [STAThread]
    static void Main(string[] args) {
        Audio audio = new Audio();
        audio.MediaVol = -20;
        audio.RenderMedia(args[0], true);
        // A file that could not be loaded leaves Audio stopped, with nothing to play.
        if (audio.MediaStatus != 3) {
            return;
        }
        Console.WriteLine("volume {0}, length {1} s = {2}", audio.MediaVol, audio.MediaDuration, audio.MediaDuration2);
        wait(1000);
        Console.WriteLine("playing: {0} ({1} s), status {2}", audio.MediaCurPos2, audio.MediaCurPos, audio.MediaStatus);
        audio.Pause();
        Console.WriteLine("paused: {0}, status {1}", audio.MediaCurPos2, audio.MediaStatus);
        audio.Seek(audio.MediaDuration - 1);
        Console.WriteLine("seek: {0}", audio.MediaCurPos2);
        audio.Play();
        while (audio.MediaStatus == 3) {
            wait(100);
        }
        Console.WriteLine("end of stream: {0}, status {1}", audio.MediaCurPos2, audio.MediaStatus);
        audio.CloseMedia();
        Console.WriteLine("closed: length {0} s, status {1}", audio.MediaDuration, audio.MediaStatus);
    }

    /// <summary>
    /// Lets time pass while the window handles its messages, the graph's notice among them.
    /// </summary>
    static void wait(int milliseconds) {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end) {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }
}
}
