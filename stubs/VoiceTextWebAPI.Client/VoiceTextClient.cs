// Stand-in for the VoiceTextWebAPI.Client package and the VoiceText Web API, which can't be had
// here: it speaks the text on this machine with espeak-ng and sox instead of calling the service.
namespace VoiceTextWebAPI.Client
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Threading.Tasks;

    public enum Speaker { Show, Haruka, Hikari, Takeru, Santa, Bear }

    public enum Emotion { Normal, Happiness, Anger, Sadness }

    public enum EmotionLevel { Low, Middle, High }

    public enum Format { WAV }

    public class VoiceTextClient
    {
        // espeak-ng voice variants, one a speaker in the order of Speaker.
        private static readonly string[] VARIANTS = { "m3", "f2", "f4", "m2", "m1", "m6" };
        // Pitch and speed shifts in percent of each emotion at its lowest level, in the order of Emotion.
        private static readonly int[] EMOTION_PITCH = { 0, 10, -5, -10 };
        private static readonly int[] EMOTION_SPEED = { 0, 10, 15, -15 };

        public string APIKey { get; set; }
        public Speaker Speaker { get; set; }
        public Emotion Emotion { get; set; }
        public EmotionLevel EmotionLevel { get; set; }
        public int Volume { get; set; } = 100;
        public int Speed { get; set; } = 100;
        public int Pitch { get; set; } = 100;
        public Format Format { get; set; }

        /// <summary>
        /// Returns a 16-bit mono PCM WAV at 16 kHz with a 44-byte header, or fails as the service
        /// refuses a request.
        /// </summary>
        public Task<byte[]> GetVoiceAsync(string text)
        {
            return Task.Run(() =>
            {
                if (string.IsNullOrEmpty(this.APIKey)) throw new ArgumentException("no API key");
                if (string.IsNullOrEmpty(text)) throw new ArgumentException("no text");
                if (this.Speed < 50 || this.Speed > 400) throw new ArgumentOutOfRangeException("Speed");
                if (this.Pitch < 50 || this.Pitch > 200) throw new ArgumentOutOfRangeException("Pitch");
                if (this.Volume < 50 || this.Volume > 200) throw new ArgumentOutOfRangeException("Volume");
                int strength = (int)this.EmotionLevel + 1;
                int pitch = this.Pitch + EMOTION_PITCH[(int)this.Emotion] * strength;
                int speed = this.Speed + EMOTION_SPEED[(int)this.Emotion] * strength;
                string textFile = Path.GetTempFileName();
                string spoken = textFile + ".22k.wav";
                string result = textFile + ".16k.wav";
                try
                {
                    File.WriteAllText(textFile, text, new UTF8Encoding(false));
                    Run("espeak-ng", string.Format("-v ja+{0} -s {1} -p {2} -a {3} -b 1 -f \"{4}\" -w \"{5}\"",
                        VARIANTS[(int)this.Speaker], 175 * speed / 100, Math.Min(99, 50 * pitch / 100), this.Volume, textFile, spoken));
                    Run("sox", string.Format("-D \"{0}\" -r 16000 -b 16 -c 1 -e signed-integer \"{1}\"", spoken, result));
                    return File.ReadAllBytes(result);
                }
                finally
                {
                    File.Delete(textFile);
                    File.Delete(spoken);
                    File.Delete(result);
                }
            });
        }

        private static void Run(string program, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardError = true };
            using (Process process = Process.Start(info))
            {
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException(program + " failed: " + error);
                }
            }
        }
    }
}
