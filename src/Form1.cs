/*
 * A Windows Forms window that sends text to the VoiceText web API and saves the returned WAV
 * audio. It can pad the start of the audio with silence and can step through a CSV of text and
 * output-path rows. The constructor restores settings and the last inputs from files under
 * .\param. The convert button reads the controls into fields and calls CallVoiceText, which writes
 * the file and, in CSV mode, loads the next row. Closing the window writes the settings back in
 * the same comma-separated layout the constructor parses.
 */
namespace WindowsFormsApplication1
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using VoiceTextWebAPI.Client;

    public class Form1 : Form
    {
        private IContainer components = null;
        private static string MESSAGE_HEADER = "VoiceTextMaker";
        /// <summary>
        /// Relative paths, so they resolve against the process's current directory, not the
        /// executable's folder.
        /// </summary>
        private static string PARAMETER_FILE = @".\param\VOICETEXT.DAT";
        private static string API_KEY_FILE = @".\param\API_KEY.DAT";
        private static string RESULT_PATH_FILE = @".\param\RESULT_PATH.DAT";
        private static string LAST_TEXT_FILE = @".\param\LAST_TEXT.DAT";
        private Button button1;
        private Label label1;
        private TextBox textText;
        private Label label2;
        private TextBox textPath;
        /// <summary>
        /// Non-null only while a CSV batch is in progress; CallVoiceText checks it to decide
        /// whether to load the next row after a conversion.
        /// </summary>
        private StreamReader csv_file;
        private int speaker;
        private int emotion;
        /// <summary>
        /// These defaults match the values the constructor's catch block writes into the text
        /// boxes.
        /// </summary>
        private int level = 1;
        private int speed = 80;
        private int pitch = 100;
        private int volume = 200;
        private int time_offset = 250;
        private RadioButton radioSpeaker1;
        private RadioButton radioSpeaker2;
        private RadioButton radioSpeaker3;
        private RadioButton radioSpeaker4;
        private RadioButton radioSpeaker5;
        private RadioButton radioSpeaker6;
        private Label label3;
        private TextBox textSpeed;
        private Label label4;
        private TextBox textPitch;
        private Label label5;
        private TextBox textVolume;
        private RadioButton radioEmotion1;
        private RadioButton radioEmotion2;
        private RadioButton radioEmotion3;
        private Label label6;
        private TextBox textLevel;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label7;
        private TextBox textKey;
        private Label label8;
        private RadioButton radioEmotion4;
        private Button button2;
        private Label label9;
        private TextBox textOffset;
        private Label label10;
        private CheckBox checkPlay;

        public Form1()
        {
            this.InitializeComponent();
            string str = null;
            try
            {
                int index;
                // The parameter file holds speaker, emotion, level, speed, pitch, volume, offset
                // and play flag, separated by commas. A missing comma makes IndexOf return -1, and
                // the Substring call throws, which sends control to the catch block.
                str = Encoding.Default.GetString(File.ReadAllBytes(PARAMETER_FILE));
                index = str.IndexOf(',');
                int.TryParse(str.Substring(0, index), out this.speaker);
                str = str.Substring(index + 1);
                index = str.IndexOf(',');
                int.TryParse(str.Substring(0, index), out this.emotion);
                str = str.Substring(index + 1);
                index = str.IndexOf(',');
                this.textLevel.Text = str.Substring(0, index);
                str = str.Substring(index + 1);
                index = str.IndexOf(',');
                this.textSpeed.Text = str.Substring(0, index);
                str = str.Substring(index + 1);
                index = str.IndexOf(',');
                this.textPitch.Text = str.Substring(0, index);
                str = str.Substring(index + 1);
                index = str.IndexOf(',');
                this.textVolume.Text = str.Substring(0, index);
                str = str.Substring(index + 1);
                index = str.IndexOf(',');
                this.textOffset.Text = str.Substring(0, index);
                str = str.Substring(index + 1);
                // The text after the seventh comma is the play flag; only exactly "1" ticks the
                // box, so a trailing newline leaves it unticked.
                if (str == "1")
                {
                    this.checkPlay.Checked = true;
                }
            }
            catch
            {
                // Fields assigned before the throw, such as textLevel or checkPlay, keep their
                // values; only these six are reset.
                this.speaker = 0;
                this.emotion = 0;
                this.textSpeed.Text = "80";
                this.textPitch.Text = "100";
                this.textVolume.Text = "200";
                this.textOffset.Text = "250";
            }
            // Any out-of-range index, including a failed parse that leaves 0, falls through to the
            // first radio button.
            if (this.speaker == 1)
            {
                this.radioSpeaker2.Checked = true;
            }
            else if (this.speaker == 2)
            {
                this.radioSpeaker3.Checked = true;
            }
            else if (this.speaker == 3)
            {
                this.radioSpeaker4.Checked = true;
            }
            else if (this.speaker == 4)
            {
                this.radioSpeaker5.Checked = true;
            }
            else if (this.speaker == 5)
            {
                this.radioSpeaker6.Checked = true;
            }
            else
            {
                this.radioSpeaker1.Checked = true;
            }
            if (this.emotion == 1)
            {
                this.radioEmotion2.Checked = true;
            }
            else if (this.emotion == 2)
            {
                this.radioEmotion3.Checked = true;
            }
            else if (this.emotion == 3)
            {
                this.radioEmotion4.Checked = true;
            }
            else
            {
                this.radioEmotion1.Checked = true;
            }
            // Emotion 0 forces level 0, whatever was stored in textLevel.
            if (this.emotion == 0)
            {
                this.level = 0;
            }
            else
            {
                int.TryParse(this.textLevel.Text, out this.level);
            }
            // A non-numeric box makes TryParse store 0 in the field.
            int.TryParse(this.textSpeed.Text, out this.speed);
            int.TryParse(this.textPitch.Text, out this.pitch);
            int.TryParse(this.textVolume.Text, out this.volume);
            int.TryParse(this.textOffset.Text, out this.time_offset);
            try
            {
                // An empty catch leaves the key box blank, and button1_Click then refuses to
                // convert.
                this.textKey.Text = Encoding.Default.GetString(File.ReadAllBytes(API_KEY_FILE));
            }
            catch
            {
            }
            try
            {
                this.textPath.Text = Encoding.Default.GetString(File.ReadAllBytes(RESULT_PATH_FILE));
            }
            catch
            {
                this.textPath.Text = "result.wav";
            }
            try
            {
                this.textText.Text = Encoding.Default.GetString(File.ReadAllBytes(LAST_TEXT_FILE));
            }
            catch
            {
                this.textText.Text = "ここに変換する文字列を入力してください。";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Refusing early avoids a web call that cannot succeed without a key.
            if (this.textKey.Text == "")
            {
                MessageBox.Show("APIキーが入力されていません。\nVoiceTextWebAPIの登録を行ってください。", MESSAGE_HEADER);
                return;
            }
            // Re-read on every click because CallVoiceText uses the field, not a parameter.
            // Non-numeric text gives 0, which turns off the silence padding.
            int.TryParse(this.textOffset.Text, out this.time_offset);
            if (this.radioSpeaker2.Checked)
            {
                this.speaker = 1;
            }
            else if (this.radioSpeaker3.Checked)
            {
                this.speaker = 2;
            }
            else if (this.radioSpeaker4.Checked)
            {
                this.speaker = 3;
            }
            else if (this.radioSpeaker5.Checked)
            {
                this.speaker = 4;
            }
            else if (this.radioSpeaker6.Checked)
            {
                this.speaker = 5;
            }
            else
            {
                this.speaker = 0;
            }
            // The first speaker gets no emotion or level, whatever the radios show.
            if (this.speaker != 0)
            {
                if (this.radioEmotion2.Checked)
                {
                    this.emotion = 1;
                }
                else if (this.radioEmotion3.Checked)
                {
                    this.emotion = 2;
                }
                else if (this.radioEmotion4.Checked)
                {
                    this.emotion = 3;
                }
                else
                {
                    this.emotion = 0;
                }
                int.TryParse(this.textLevel.Text, out this.level);
                // Level is clamped to 0..2. For example, "5" becomes 2 and "-1" becomes 0.
                if (this.emotion == 0)
                {
                    this.level = 0;
                }
                else if (this.level < 0)
                {
                    this.level = 0;
                }
                else if (this.level > 2)
                {
                    this.level = 2;
                }
            }
            else
            {
                this.emotion = 0;
                this.level = 0;
            }
            int.TryParse(this.textSpeed.Text, out this.speed);
            int.TryParse(this.textPitch.Text, out this.pitch);
            int.TryParse(this.textVolume.Text, out this.volume);
            // Only volume has an upper cap here; speed and pitch are passed unchecked.
            if (this.volume > 200)
            {
                this.volume = 200;
            }
            this.CallVoiceText(this.textText.Text, this.textPath.Text, this.textKey.Text, this.speaker, this.emotion, this.level, this.speed, this.pitch, this.volume);
        }

        /// <summary>
        /// async void, so the caller does not wait. It reads time_offset, csv_file and checkPlay
        /// after the await, so their state at completion decides the result.
        /// </summary>
        public async void CallVoiceText(string text, string file_path, string key, int speaker, int emotion, int level, int speed, int pitch, int volume)
        {
            VoiceTextClient client = new VoiceTextClient
            {
                APIKey = key,
                Speaker = (Speaker)speaker,
                Emotion = (Emotion)emotion,
                EmotionLevel = (EmotionLevel)level,
                Volume = volume,
                Speed = speed,
                Pitch = pitch,
                Format = VoiceTextWebAPI.Client.Format.WAV
            };
            try
            {
                byte[] voice = await client.GetVoiceAsync(text);
                try
                {
                    // Offsets bytes 28-31 and 40-43 are the byte-rate and data-size fields of the
                    // standard 44-byte WAV header; 4-7 is the RIFF size.
                    if (this.time_offset > 0)
                    {
                        int byte_rate = ((voice[28] | (voice[29] << 8)) | (voice[30] << 16)) | (voice[31] << 24);
                        // Milliseconds times bytes per second, divided by 1000. For example, 250
                        // ms at 32000 B/s gives 8000 zero bytes.
                        int silence_size = (this.time_offset * byte_rate) / 1000;
                        byte[] silence = new byte[silence_size];
                        // The RIFF size counts everything after its own 8-byte prefix, so it grows
                        // by the inserted silence.
                        int chunk_size = (voice.Length + silence_size) - 8;
                        voice[4] = (byte)(chunk_size & 0xff);
                        voice[5] = (byte)((chunk_size >> 8) & 0xff);
                        voice[6] = (byte)((chunk_size >> 16) & 0xff);
                        voice[7] = (byte)((chunk_size >> 24) & 0xff);
                        // The data-size field receives the new RIFF size less 0x76. With a
                        // 10044-byte response and 8000 bytes of silence, that is 18036 - 118 =
                        // 17918.
                        chunk_size -= 0x76;
                        voice[40] = (byte)(chunk_size & 0xff);
                        voice[41] = (byte)((chunk_size >> 8) & 0xff);
                        voice[42] = (byte)((chunk_size >> 16) & 0xff);
                        voice[43] = (byte)((chunk_size >> 24) & 0xff);
                        FileStream stream = File.Create(file_path);
                        // Writes the header, then the silence, then the original samples, so the
                        // silence plays first.
                        stream.Write(voice, 0, 44);
                        stream.Write(silence, 0, silence_size);
                        stream.Write(voice, 44, voice.Length - 44);
                        stream.Close();
                    }
                    else
                    {
                        File.WriteAllBytes(file_path, voice);
                    }
                    // The file is written before this size check, so a response of 1000 bytes or
                    // less still replaces the file at file_path.
                    if (voice.Length <= 1000)
                    {
                        MessageBox.Show("音声ファイル変換に失敗しました。", MESSAGE_HEADER);
                    }
                    else if (this.csv_file != null)
                    {
                        // In CSV mode a success only loads the next row into the boxes; the user
                        // presses convert again for each row.
                        this.read_csv();
                    }
                    else if (this.checkPlay.Checked)
                    {
                        // Starting a file path opens it with whatever program the shell has
                        // associated with .wav files.
                        Process.Start(file_path);
                    }
                    else
                    {
                        MessageBox.Show("音声ファイル変換に成功しました。", MESSAGE_HEADER);
                    }
                }
                catch
                {
                    // This inner catch also covers the header edits, so a response shorter than
                    // the header shows this message too.
                    MessageBox.Show("音声ファイルへの書き込みが失敗しました。\n" + file_path + "が書き込める状態かチェックしてください。", MESSAGE_HEADER);
                }
            }
            catch
            {
                // The outer catch covers failures of GetVoiceAsync, whatever their cause.
                MessageBox.Show("WEBサイトに正しくアクセスできません。\nAPIキーが間違っている可能性があります。", MESSAGE_HEADER);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "CSVファイル(*.csv)|*.csv";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Reads the CSV as Shift_JIS. The reader stays open across clicks and is
                    // closed when the rows run out, a row is malformed or another CSV is opened.
                    StreamReader old_file = this.csv_file;
                    // The new reader opens before the old one is closed, so a failed open leaves
                    // the previous batch untouched.
                    this.csv_file = new StreamReader(dialog.FileName, Encoding.GetEncoding("shift_jis"));
                    if (old_file != null)
                    {
                        old_file.Close();
                    }
                    if (this.csv_file != null)
                    {
                        // Loads the first row at once, so the next convert click processes it.
                        this.read_csv();
                    }
                }
                catch
                {
                    MessageBox.Show("CSVファイルが開けません。\n他のプログラムで開いていないか確認してください。", MESSAGE_HEADER);
                }
            }
        }

        private void read_csv()
        {
            string str;
            // ReadLine returns null at end of file, which skips to the close and the end-of-batch
            // message.
            if ((str = this.csv_file.ReadLine()) != null)
            {
                try
                {
                    // Splits at the first comma, so the text cannot contain a comma but the output
                    // path can. A row without a comma gives IndexOf -1, and Substring throws.
                    this.textText.Text = str.Substring(0, str.IndexOf(','));
                    this.textPath.Text = str.Substring(str.IndexOf(',') + 1);
                    return;
                }
                catch
                {
                    // Setting csv_file to null ends CSV mode, so later conversions fall back to
                    // the play or success branches.
                    this.csv_file.Close();
                    this.csv_file = null;
                    MessageBox.Show("CSVファイルの記述が間違っています。\n変換テキストと出力ファイル名をカンマで区切ってください。", MESSAGE_HEADER);
                    return;
                }
            }
            this.csv_file.Close();
            this.csv_file = null;
            MessageBox.Show("CSVファイルの読込が終了しました。", MESSAGE_HEADER);
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Empty boxes are not saved, so the previous file keeps its content.
            if(this.textKey.Text != "")
            { 
                byte[] BufferByte = Encoding.Default.GetBytes(this.textKey.Text);
                File.WriteAllBytes(API_KEY_FILE, BufferByte);
            }
            if (this.textPath.Text != "")
            {
                byte[] BufferByte = Encoding.Default.GetBytes(this.textPath.Text);
                File.WriteAllBytes(RESULT_PATH_FILE, BufferByte);
            }
            if (this.textText.Text != "")
            {
                byte[] BufferByte = Encoding.Default.GetBytes(this.textText.Text);
                File.WriteAllBytes(LAST_TEXT_FILE, BufferByte);
            }
            // The speaker and emotion saved are the last values computed by a conversion or loaded
            // at start, not the current radio state. The other fields are saved as raw box text,
            // in the order the constructor parses.
            string SaveData = this.speaker.ToString() + "," + this.emotion.ToString() + "," + this.textLevel.Text + "," + this.textSpeed.Text + "," + this.textPitch.Text + "," + this.textVolume.Text + "," + this.textOffset.Text + "," + (this.checkPlay.Checked? "1" : "0");
            byte[] ByteData = Encoding.Default.GetBytes(SaveData);
            File.WriteAllBytes(PARAMETER_FILE, ByteData);
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless set elsewhere, so the check skips disposal in that
            // case.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout code: creates, places and labels the controls, marks the first
        /// speaker and first emotion as checked, and wires the two button handlers and the closed
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.label1 = new Label();
            this.textText = new TextBox();
            this.label2 = new Label();
            this.textPath = new TextBox();
            this.radioSpeaker1 = new RadioButton();
            this.radioSpeaker2 = new RadioButton();
            this.radioSpeaker3 = new RadioButton();
            this.radioSpeaker4 = new RadioButton();
            this.radioSpeaker5 = new RadioButton();
            this.radioSpeaker6 = new RadioButton();
            this.label3 = new Label();
            this.textSpeed = new TextBox();
            this.label4 = new Label();
            this.textPitch = new TextBox();
            this.label5 = new Label();
            this.textVolume = new TextBox();
            this.radioEmotion1 = new RadioButton();
            this.radioEmotion2 = new RadioButton();
            this.radioEmotion3 = new RadioButton();
            this.label6 = new Label();
            this.textLevel = new TextBox();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.radioEmotion4 = new RadioButton();
            this.label7 = new Label();
            this.textKey = new TextBox();
            this.label8 = new Label();
            this.button2 = new Button();
            this.label9 = new Label();
            this.textOffset = new TextBox();
            this.label10 = new Label();
            this.checkPlay = new CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.button1.Location = new Point(600, 302);
            this.button1.Name = "button1";
            this.button1.Size = new Size(134, 0x2c);
            this.button1.TabIndex = 0;
            this.button1.Text = "変換";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x49, 0xe4);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 0x12);
            this.label1.TabIndex = 1;
            this.label1.Text = "変換テキスト";
            this.textText.Location = new Point(0x4c, 0x103);
            this.textText.Name = "textText";
            this.textText.Size = new Size(0x33a, 0x19);
            this.textText.TabIndex = 2;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x49, 0x13b);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x5f, 0x12);
            this.label2.TabIndex = 1;
            this.label2.Text = "出力ファイル";
            this.textPath.Location = new Point(0xc9, 0x138);
            this.textPath.Name = "textPath";
            this.textPath.Size = new Size(0x17d, 0x19);
            this.textPath.TabIndex = 2;
            this.radioSpeaker1.AutoSize = true;
            this.radioSpeaker1.Checked = true;
            this.radioSpeaker1.Location = new Point(0x11, 0x2b);
            this.radioSpeaker1.Name = "radioSpeaker1";
            this.radioSpeaker1.Size = new Size(0x58, 0x16);
            this.radioSpeaker1.TabIndex = 3;
            this.radioSpeaker1.TabStop = true;
            this.radioSpeaker1.Text = "ショウ君";
            this.radioSpeaker1.UseVisualStyleBackColor = true;
            this.radioSpeaker2.AutoSize = true;
            this.radioSpeaker2.Location = new Point(0x9d, 0x2b);
            this.radioSpeaker2.Name = "radioSpeaker2";
            this.radioSpeaker2.Size = new Size(0x75, 0x16);
            this.radioSpeaker2.TabIndex = 3;
            this.radioSpeaker2.Text = "ハルカちゃん";
            this.radioSpeaker2.UseVisualStyleBackColor = true;
            this.radioSpeaker3.AutoSize = true;
            this.radioSpeaker3.Location = new Point(0x124, 0x2b);
            this.radioSpeaker3.Name = "radioSpeaker3";
            this.radioSpeaker3.Size = new Size(110, 0x16);
            this.radioSpeaker3.TabIndex = 3;
            this.radioSpeaker3.Text = "ヒカリちゃん";
            this.radioSpeaker3.UseVisualStyleBackColor = true;
            this.radioSpeaker4.AutoSize = true;
            this.radioSpeaker4.Location = new Point(0x19d, 0x2b);
            this.radioSpeaker4.Name = "radioSpeaker4";
            this.radioSpeaker4.Size = new Size(0x5c, 0x16);
            this.radioSpeaker4.TabIndex = 3;
            this.radioSpeaker4.Text = "タケル君";
            this.radioSpeaker4.UseVisualStyleBackColor = true;
            this.radioSpeaker5.AutoSize = true;
            this.radioSpeaker5.Location = new Point(0x224, 0x2b);
            this.radioSpeaker5.Name = "radioSpeaker5";
            this.radioSpeaker5.Size = new Size(100, 0x16);
            this.radioSpeaker5.TabIndex = 3;
            this.radioSpeaker5.Text = "サンタさん";
            this.radioSpeaker5.UseVisualStyleBackColor = true;
            this.radioSpeaker6.AutoSize = true;
            this.radioSpeaker6.Location = new Point(0x2a8, 0x2b);
            this.radioSpeaker6.Name = "radioSpeaker6";
            this.radioSpeaker6.Size = new Size(0x56, 0x16);
            this.radioSpeaker6.TabIndex = 3;
            this.radioSpeaker6.Text = "クマさん";
            this.radioSpeaker6.UseVisualStyleBackColor = true;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x49, 0x171);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x3f, 0x12);
            this.label3.TabIndex = 1;
            this.label3.Text = "スピード";
            this.textSpeed.Location = new Point(0xa1, 0x16d);
            this.textSpeed.Name = "textSpeed";
            this.textSpeed.Size = new Size(0x51, 0x19);
            this.textSpeed.TabIndex = 2;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x109, 0x171);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x2d, 0x12);
            this.label4.TabIndex = 1;
            this.label4.Text = "ピッチ";
            this.textPitch.Location = new Point(0x146, 0x16b);
            this.textPitch.Name = "textPitch";
            this.textPitch.Size = new Size(0x51, 0x19);
            this.textPitch.TabIndex = 2;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x1b7, 0x171);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x4c, 0x12);
            this.label5.TabIndex = 1;
            this.label5.Text = "ボリューム";
            this.textVolume.Location = new Point(0x215, 0x16f);
            this.textVolume.Name = "textVolume";
            this.textVolume.Size = new Size(0x51, 0x19);
            this.textVolume.TabIndex = 2;
            this.radioEmotion1.AutoSize = true;
            this.radioEmotion1.Checked = true;
            this.radioEmotion1.Location = new Point(0x9e, 0x22);
            this.radioEmotion1.Name = "radioEmotion1";
            this.radioEmotion1.Size = new Size(0x45, 0x16);
            this.radioEmotion1.TabIndex = 3;
            this.radioEmotion1.TabStop = true;
            this.radioEmotion1.Text = "普通";
            this.radioEmotion1.UseVisualStyleBackColor = true;
            this.radioEmotion2.AutoSize = true;
            this.radioEmotion2.Location = new Point(0x114, 0x23);
            this.radioEmotion2.Name = "radioEmotion2";
            this.radioEmotion2.Size = new Size(0x33, 0x16);
            this.radioEmotion2.TabIndex = 3;
            this.radioEmotion2.Text = "喜";
            this.radioEmotion2.UseVisualStyleBackColor = true;
            this.radioEmotion3.AutoSize = true;
            this.radioEmotion3.Location = new Point(0x179, 0x23);
            this.radioEmotion3.Name = "radioEmotion3";
            this.radioEmotion3.Size = new Size(0x33, 0x16);
            this.radioEmotion3.TabIndex = 3;
            this.radioEmotion3.Text = "怒";
            this.radioEmotion3.UseVisualStyleBackColor = true;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x24a, 0x29);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x34, 0x12);
            this.label6.TabIndex = 1;
            this.label6.Text = "レベル";
            this.textLevel.Location = new Point(0x29b, 0x26);
            this.textLevel.Name = "textLevel";
            this.textLevel.Size = new Size(0x51, 0x19);
            this.textLevel.TabIndex = 2;
            this.groupBox1.Controls.Add(this.radioSpeaker6);
            this.groupBox1.Controls.Add(this.radioSpeaker5);
            this.groupBox1.Controls.Add(this.radioSpeaker4);
            this.groupBox1.Controls.Add(this.radioSpeaker3);
            this.groupBox1.Controls.Add(this.radioSpeaker2);
            this.groupBox1.Controls.Add(this.radioSpeaker1);
            this.groupBox1.Location = new Point(0x34, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x31b, 0x55);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "話者";
            this.groupBox2.Controls.Add(this.radioEmotion4);
            this.groupBox2.Controls.Add(this.radioEmotion3);
            this.groupBox2.Controls.Add(this.radioEmotion2);
            this.groupBox2.Controls.Add(this.radioEmotion1);
            this.groupBox2.Controls.Add(this.textLevel);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new Point(0x33, 0x71);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x31c, 0x57);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "感情";
            this.radioEmotion4.AutoSize = true;
            this.radioEmotion4.Location = new Point(480, 0x26);
            this.radioEmotion4.Name = "radioEmotion4";
            this.radioEmotion4.Size = new Size(0x33, 0x16);
            this.radioEmotion4.TabIndex = 3;
            this.radioEmotion4.Text = "悲";
            this.radioEmotion4.UseVisualStyleBackColor = true;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0x53, 0x1bd);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x40, 0x12);
            this.label7.TabIndex = 1;
            this.label7.Text = "APIキー";
            this.textKey.Location = new Point(0xff, 0x1ba);
            this.textKey.Name = "textKey";
            this.textKey.Size = new Size(0x17d, 0x19);
            this.textKey.TabIndex = 2;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x70, 0x1df);
            this.label8.Name = "label8";
            this.label8.Size = new Size(610, 0x12);
            this.label8.TabIndex = 1;
            this.label8.Text = "VoiceTextのWEBサイトから取得したAPIキーを上のテキストボックスに貼りつけてください";
            this.button2.Location = new Point(0x2dc, 0x1a8);
            this.button2.Name = "button2";
            this.button2.Size = new Size(170, 0x2b);
            this.button2.TabIndex = 0;
            this.button2.Text = "CSV読込み";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0x290, 0x16f);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x48, 0x12);
            this.label9.TabIndex = 1;
            this.label9.Text = "オフセット";
            this.textOffset.Location = new Point(750, 0x16d);
            this.textOffset.Name = "textOffset";
            this.textOffset.Size = new Size(0x51, 0x19);
            this.textOffset.TabIndex = 2;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(0x34f, 0x171);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x30, 0x12);
            this.label10.TabIndex = 1;
            this.label10.Text = "ミリ秒";
            this.checkPlay.AutoSize = true;
            this.checkPlay.Location = new Point(0x2fc, 0x135);
            this.checkPlay.Name = "checkPlay";
            this.checkPlay.Size = new Size(0x7c, 0x16);
            this.checkPlay.TabIndex = 6;
            this.checkPlay.Text = "変換後再生";
            this.checkPlay.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(10f, 18f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3af, 0x20d);
            base.Controls.Add(this.checkPlay);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.textOffset);
            base.Controls.Add(this.textVolume);
            base.Controls.Add(this.textPitch);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.textSpeed);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.textKey);
            base.Controls.Add(this.textPath);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.textText);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Name = "Form1";
            this.Text = "TextVoiceMaker";
            base.FormClosed += new FormClosedEventHandler(this.Form1_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
