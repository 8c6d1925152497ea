/*
 * Main window that turns typed pinyin into ranked sentence candidates by running the shared
 * PinyinModel on a BackgroundWorker. DoWork calls the model stages in a fixed order and announces
 * each with a progress code, which ProgressChanged shows as status text on the UI thread.
 * RunWorkerCompleted fills the list and restores the controls. While a run is active, the process
 * button cancels it instead of starting another.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace PinyinModel
{
    public partial class FormMain : Form
    {
        private PinyinModel pinyin_model;
        private PinyinModel.Solution[] sentences;
        /// <summary>
        /// Thread running DoWork, non-null only during a run; it decides whether the process button
        /// starts or cancels.
        /// </summary>
        private Thread bgWorker_thread;
        /// <summary>
        /// Copy of the text box taken on the UI thread for the worker to read.
        /// </summary>
        private string pinyin_string;
        internal FormMain(PinyinModel pinyin_model)
        {
            // Set before InitializeComponent so the form's font-based autoscaling uses this font.
            this.Font = View.GetFont();
            this.pinyin_model = pinyin_model;
            InitializeComponent();
            this.statusStrip.Font = this.Font;
            // Lays the controls out once; the handler ignores its arguments.
            FormMain_Resize(null, null);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            buttonAbout_Click(this, e);
            base.OnClosing(e);
        }

        private void buttonProcess_Click(object sender, EventArgs e)
        {
            if (bgWorker_thread != null)
            {
                // Cancel path: after the abort, the completion handler is called with null args,
                // which it treats as cancelled, and a new worker is wired with the same three
                // handlers as the designer's.
                bgWorker_thread.Abort();
                bgWorker_RunWorkerCompleted(sender, null);
                bgWorker = new BackgroundWorker();
                bgWorker.WorkerReportsProgress = true;
                bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
                bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
                bgWorker.ProgressChanged += new ProgressChangedEventHandler(bgWorker_ProgressChanged);
            }
            else
            {
                pinyin_string = textBoxPinyin.Text;
                bgWorker.RunWorkerAsync((int)numSolution.Value);
            }
        }

        private void buttonAbout_Click(object sender, EventArgs e)
        {
            FormAbout form_about = new FormAbout();
            form_about.ShowDialog();
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {
            // Leaves room for two buttons and 10-pixel gaps right of the text box; e.g. Width 400
            // with 69-pixel buttons gives a 212-wide box, output at 232 and process at 311.
            textBoxPinyin.Width = Width - buttonProcess.Width - buttonOutput.Width - 50;
            buttonOutput.Left = textBoxPinyin.Left + textBoxPinyin.Width + 10;
            buttonProcess.Left = buttonOutput.Left + buttonOutput.Width + 10;
            buttonAbout.Left = buttonProcess.Left;
            listResult.Width = Width - 30;
            listResult.Height = Height - listResult.Top - statusStrip.Height - 40;
        }

        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            bgWorker_thread = Thread.CurrentThread;
            sentences = null;
            try
            {
                pinyin_model.reset();

                // Stages must run in this order, each using the graph the one before built; codes
                // 0 to 3 name the stage that is starting.
                bgWorker.ReportProgress(0);
                pinyin_model.parsePinyinString(pinyin_string);

                bgWorker.ReportProgress(1);
                pinyin_model.makeLexiconGraph();

                bgWorker.ReportProgress(2);
                pinyin_model.makeSLMGraph((int)e.Argument);

                bgWorker.ReportProgress(3);
                sentences = pinyin_model.makeSentences();
            }
            catch (Exception exception)
            {
                // Only the model's InvalidSyllable failure becomes code 4; other exceptions go on
                // to the completion handler, where sentences is still null, so only the controls
                // are reset.
                switch (exception.Message)
                {
                    case "InvalidSyllable":
                        bgWorker.ReportProgress(4);
                        break;
                    default:
                        throw exception;
                }
            }
        }

        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            switch (e.ProgressPercentage)
            {
                // Starts a run: clears old rows and locks the inputs, leaving the button enabled
                // so it can cancel.
                case 0:
                    listResult.Items.Clear();
                    buttonProcess.Text = "取消(&C)";
                    toggleWidgets(true);
                    toolStatus.Text = "正在建立音節圖...";
                    break;
                case 1:
                    toolStatus.Text = "正在建立詞彙圖...";
                    break;
                case 2:
                    toolStatus.Text = "正在建立語言模型圖...";
                    break;
                case 3:
                    toolStatus.Text = "正在計算最優解...";
                    break;
                case 4:
                    toolStatus.Text = "無效拼音: " + pinyin_string;
                    Console.WriteLine("Invalid pinyin string: \"{0}\"", pinyin_string);
                    break;
                default:
                    throw new Exception("InvalidProgress");
            }
        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A null argument comes from the cancel path.
            if (e == null || e.Cancelled)
            {
                toolStatus.Text = "已取消";
                Console.WriteLine("Canceled.");
            }
            else if (sentences != null)
            {
                foreach (var s in sentences)
                {
                    var item = new ListViewItem(s.sentence);
                    // The score is shown as the exponent inside exp(...), not evaluated.
                    item.SubItems.Add("exp(" + s.probability.ToString() + ")");
                    item.SubItems.Add(s.getPinyinString());
                    listResult.Items.Add(item);
                }
                listResult.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                toolStatus.Text = "完成";
                Console.WriteLine("Finished.");
            }
            // Runs on every outcome, so the form always returns to the idle state.
            toggleWidgets(false);
            textBoxPinyin.Focus();
            buttonProcess.Text = "解析(&P)";
            // Cleared last so the next click starts a new run.
            bgWorker_thread = null;
        }

        private void toggleWidgets(bool working)
        {
            textBoxPinyin.Enabled = !working;
            numSolution.Enabled = !working;
            listResult.Enabled = !working;
        }

        private void buttonOutput_Click(object sender, EventArgs e)
        {
            pinyin_model.output();
        }
    }
}
