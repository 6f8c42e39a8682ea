namespace WindowsFormsApplication1.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    public class Form1Tests : IDisposable
    {
        // One folder, made anew for each test and left in place: Mono's file dialog opens in the
        // folder it showed last, and hangs when that folder is gone.
        private readonly string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "work");
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// The timer ticks on the UI thread, so it fires only while messages are pumped, inside
        /// Click's loop or a modal dialog's own loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };
        private Form1 form;
        private string chosenFile;

        public Form1Tests()
        {
            if (Directory.Exists(this.folder))
            {
                Directory.Delete(this.folder, true);
            }
            Directory.CreateDirectory(Path.Combine(this.folder, "param"));
            // Relative paths such as param/VOICETEXT.DAT and the output files resolve inside the
            // work folder.
            Environment.CurrentDirectory = this.folder;
            this.answerer.Tick += delegate { this.Answer(); };
            this.answerer.Start();
        }

        public void Dispose()
        {
            this.answerer.Dispose();
            this.form?.Dispose();
        }

        // Closes each message box and file dialog as a user would, noting the message it showed.
        private void Answer()
        {
            // ToList takes a snapshot, since closing a form changes OpenForms during the loop.
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != this.form && f.Visible).ToList())
            {
                // Mono's message box draws its text itself and keeps it in this field.
                FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    this.messages.Add((string)text.GetValue(open));
                    open.Close();
                }
                else if (this.chosenFile != null)
                {
                    // The file dialog's editable combo is its name box; chosenFile is cleared so a
                    // later dialog is not answered with the same file.
                    AllControls(open).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = this.chosenFile;
                    this.chosenFile = null;
                    ((Button)open.AcceptButton).PerformClick();
                }
            }
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            // Each control comes before its children, at any depth.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }

        private void Start()
        {
            this.form = new Form1();
            this.form.Show();
            Application.DoEvents();
        }

        private T Get<T>(string name) where T : Control
        {
            // A name that matches no control throws here.
            return (T)this.form.Controls.Find(name, true)[0];
        }

        private void Set(string name, string text)
        {
            this.Get<Control>(name).Text = text;
        }

        private int Field(string name)
        {
            // A field that does not exist gives a NullReferenceException.
            return (int)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this.form);
        }

        private void Click(string button, Func<bool> done = null)
        {
            // Only messages that arrive after this click end the wait.
            int seen = this.messages.Count;
            this.Get<Button>(button).PerformClick();
            Stopwatch clock = Stopwatch.StartNew();
            // A timeout returns quietly and leaves the assertions to fail.
            while (!(done ?? (() => this.messages.Count > seen))() && clock.Elapsed.TotalSeconds < 30)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private void Convert(string key, string text, string path)
        {
            this.Set("textKey", key);
            this.Set("textText", text);
            this.Set("textPath", path);
            this.Click("button1");
        }

        [Fact]
        public void FirstRunShowsTheDefaults()
        {
            this.Start();
            Assert.True(this.Get<RadioButton>("radioSpeaker1").Checked);
            Assert.True(this.Get<RadioButton>("radioEmotion1").Checked);
            Assert.Equal(new[] { "80", "100", "200", "250", "result.wav", "ここに変換する文字列を入力してください。", "" },
                new[] { "textSpeed", "textPitch", "textVolume", "textOffset", "textPath", "textText", "textKey" }.Select(n => this.Get<TextBox>(n).Text));
        }

        [Fact]
        public void StartRestoresTheSavedSettings()
        {
            // Fields are zero-based speaker, zero-based emotion, level, speed, pitch, volume,
            // offset and play, so 2 checks radioSpeaker3.
            File.WriteAllText(@"param/VOICETEXT.DAT", "2,3,1,90,110,150,300,1");
            File.WriteAllText(@"param/API_KEY.DAT", "key");
            File.WriteAllText(@"param/RESULT_PATH.DAT", "out.wav");
            File.WriteAllText(@"param/LAST_TEXT.DAT", "こんにちは");
            this.Start();
            Assert.True(this.Get<RadioButton>("radioSpeaker3").Checked);
            Assert.True(this.Get<RadioButton>("radioEmotion4").Checked);
            Assert.True(this.Get<CheckBox>("checkPlay").Checked);
            Assert.Equal(new[] { "1", "90", "110", "150", "300", "out.wav", "こんにちは", "key" },
                new[] { "textLevel", "textSpeed", "textPitch", "textVolume", "textOffset", "textPath", "textText", "textKey" }.Select(n => this.Get<TextBox>(n).Text));
        }

        [Fact]
        public void AShortSettingsLineFallsBackToTheDefaults()
        {
            // A line with four of the eight fields is dropped whole, so speaker and emotion also
            // stay at their defaults.
            File.WriteAllText(@"param/VOICETEXT.DAT", "2,3,1,90");
            this.Start();
            Assert.True(this.Get<RadioButton>("radioSpeaker1").Checked);
            Assert.True(this.Get<RadioButton>("radioEmotion1").Checked);
            Assert.Equal(new[] { "80", "100", "200", "250" }, new[] { "textSpeed", "textPitch", "textVolume", "textOffset" }.Select(n => this.Get<TextBox>(n).Text));
        }

        [Fact]
        public void ConvertWritesTheVoiceAfterTheOffsetSilence()
        {
            this.Start();
            this.Convert("key", "こんにちは", "voice.wav");
            this.Set("textOffset", "0");
            this.Convert("key", "こんにちは", "plain.wav");
            Assert.Equal(new[] { "音声ファイル変換に成功しました。", "音声ファイル変換に成功しました。" }, this.messages);
            byte[] voice = File.ReadAllBytes("voice.wav"), plain = File.ReadAllBytes("plain.wav");
            // Byte rate at offset 28 is 16000 Hz × 2 bytes × 1 channel = 32000.
            Assert.Equal(32000, BitConverter.ToInt32(plain, 28));
            // The default offset of 250 ms at 32000 bytes a second adds 8000 bytes of silence.
            Assert.Equal(plain.Length + 8000, voice.Length);
            // The RIFF size at offset 4 counts everything after its first 8 bytes.
            Assert.Equal(voice.Length - 8, BitConverter.ToInt32(voice, 4));
            Assert.Equal(voice.Length - 8 - 0x76, BitConverter.ToInt32(voice, 40));
            // The 8000 bytes after the 44-byte header are all zero samples.
            Assert.True(voice.Skip(44).Take(8000).All(b => b == 0));
            // The voice follows the silence byte for byte as it came without an offset.
            Assert.Equal(plain.Skip(44), voice.Skip(44 + 8000));
        }

        [Fact]
        public void PlayAfterConversionHandsTheFileOnInsteadOfReporting()
        {
            this.Start();
            this.Get<CheckBox>("checkPlay").Checked = true;
            this.Convert("key", "こんにちは", "voice.wav");
            Assert.True(new FileInfo("voice.wav").Length > 1000);
            Assert.DoesNotContain("音声ファイル変換に成功しました。", this.messages);
        }

        [Theory]
        [InlineData("", "こんにちは", "voice.wav", "APIキーが入力されていません。", false)]
        [InlineData("key", "", "voice.wav", "WEBサイトに正しくアクセスできません。", false)]
        [InlineData("key", "こんにちは", "missing/voice.wav", "音声ファイルへの書き込みが失敗しました。", false)]
        [InlineData("key", " ", "voice.wav", "音声ファイル変換に失敗しました。", true)]
        public void ConvertReportsEachFailure(string key, string text, string path, string message, bool written)
        {
            this.Start();
            this.Convert(key, text, path);
            Assert.StartsWith(message, Assert.Single(this.messages));
            Assert.Equal(written, File.Exists(path));
        }

        /// <summary>
        /// Speaker 1 sends no emotion or level whatever is checked; the rows also show level 5 sent
        /// as 2, -1 as 0, and volume 300 as 200.
        /// </summary>
        [Theory]
        [InlineData("radioSpeaker1", "radioEmotion3", "2", "200", 0, 0, 200)]
        [InlineData("radioSpeaker2", "radioEmotion1", "2", "200", 0, 0, 200)]
        [InlineData("radioSpeaker4", "radioEmotion3", "5", "300", 2, 2, 200)]
        [InlineData("radioSpeaker6", "radioEmotion2", "-1", "50", 1, 0, 50)]
        public void ConvertSendsEmotionAndLevelOnlyForOtherSpeakers(string speaker, string emotion, string level, string volume, int sentEmotion, int sentLevel, int sentVolume)
        {
            this.Start();
            this.Get<RadioButton>(speaker).Checked = true;
            this.Get<RadioButton>(emotion).Checked = true;
            this.Set("textLevel", level);
            this.Set("textVolume", volume);
            // Empty text makes the request fail, so only the values Form1 stored for it are
            // compared.
            this.Convert("key", "", "voice.wav");
            Assert.Equal(new[] { sentEmotion, sentLevel, sentVolume }, new[] { this.Field("emotion"), this.Field("level"), this.Field("volume") });
        }

        [Fact]
        public void CsvBatchConvertsRowByRow()
        {
            File.WriteAllText("rows.csv", "こんにちは,one.wav\r\nさようなら,two.wav\r\n", Encoding.GetEncoding("shift_jis"));
            this.Start();
            this.Set("textKey", "key");
            this.chosenFile = Path.GetFullPath("rows.csv");
            // Loading fills the boxes from the first row, and the wait ends on the path, since no
            // message is shown.
            this.Click("button2", () => this.Get<TextBox>("textPath").Text == "one.wav");
            Assert.Equal("こんにちは", this.Get<TextBox>("textText").Text);
            this.Click("button1", () => this.Get<TextBox>("textPath").Text == "two.wav");
            Assert.Equal("さようなら", this.Get<TextBox>("textText").Text);
            // A click after the last row reports the end of the file.
            this.Click("button1");
            Assert.Equal(new[] { "CSVファイルの読込が終了しました。" }, this.messages);
            Assert.True(File.Exists("one.wav") && File.Exists("two.wav"));
        }

        [Fact]
        public void LoadingAnotherCsvClosesTheFirst()
        {
            File.WriteAllText("first.csv", "こんにちは,one.wav\r\nさようなら,two.wav\r\n", Encoding.GetEncoding("shift_jis"));
            File.WriteAllText("second.csv", "おはよう,three.wav\r\n", Encoding.GetEncoding("shift_jis"));
            this.Start();
            this.chosenFile = Path.GetFullPath("first.csv");
            this.Click("button2", () => this.Get<TextBox>("textPath").Text == "one.wav");
            this.chosenFile = Path.GetFullPath("second.csv");
            this.Click("button2", () => this.Get<TextBox>("textPath").Text == "three.wav");
            // Opening with FileShare.None throws if Form1 still holds the first file open.
            new FileStream("first.csv", FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }

        [Fact]
        public void CsvRowWithoutACommaEndsTheBatch()
        {
            File.WriteAllText("rows.csv", "こんにちは\r\n", Encoding.GetEncoding("shift_jis"));
            this.Start();
            this.chosenFile = Path.GetFullPath("rows.csv");
            this.Click("button2");
            Assert.StartsWith("CSVファイルの記述が間違っています。", Assert.Single(this.messages));
        }

        [Fact]
        public void ClosingSavesTheSettingsAndKeepsFilesOfEmptyBoxes()
        {
            File.WriteAllText(@"param/API_KEY.DAT", "old key");
            this.Start();
            this.Get<RadioButton>("radioSpeaker2").Checked = true;
            this.Set("textLevel", "1");
            this.Set("textKey", "");
            this.Set("textPath", "out.wav");
            this.Set("textText", "こんにちは");
            this.form.Close();
            Assert.Equal("0,0,1,80,100,200,250,0", File.ReadAllText(@"param/VOICETEXT.DAT"));
            // An empty key box leaves the saved key file as it was.
            Assert.Equal("old key", File.ReadAllText(@"param/API_KEY.DAT"));
            Assert.Equal("out.wav", File.ReadAllText(@"param/RESULT_PATH.DAT"));
            Assert.Equal("こんにちは", File.ReadAllText(@"param/LAST_TEXT.DAT"));
        }
    }
}
