/*
 * Splash window that builds the PinyinModel on a BackgroundWorker when it loads, shows each
 * loading stage in a label, and then hands the model to the main window.
 */
using System;
using System.Windows.Forms;

namespace PinyinModel
{
    public partial class FormWelcome : Form
    {
        /// <summary>
        /// Created on the worker thread and read by the completion handler once loading ends.
        /// </summary>
        private PinyinModel pinyin_model;

        public FormWelcome()
        {
            this.Font = View.GetFont();
            InitializeComponent();
            this.Text = labelTitle.Text;
        }

        private void initializer_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Loads syllables, lexicon and language model in dependency order; progress codes 0 to
            // 2 name the stage that is starting.
            pinyin_model = new PinyinModel();
            this.initializer.ReportProgress(0);
            pinyin_model.initializeSyllable();
            this.initializer.ReportProgress(1);
            pinyin_model.initializeLexicon();
            this.initializer.ReportProgress(2);
            pinyin_model.initializeSLM();
        }

        private void FormWelcome_Load(object sender, EventArgs e)
        {
            initializer.RunWorkerAsync();
        }

        private void initializer_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The splash hides while the main window runs modally; disposing it afterwards ends
            // the application loop that Program started on it.
            this.Hide();
            FormMain form_main = new FormMain(pinyin_model);
            form_main.ShowDialog();
            base.Dispose();
        }

        private void initializer_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            switch (e.ProgressPercentage)
            {
                case 0:
                    labelStatus.Text = "正在初始化拼音音節...";
                    break;
                case 1:
                    labelStatus.Text = "正在初始化詞庫...";
                    break;
                case 2:
                    labelStatus.Text = "正在初始化語言模型...";
                    break;
            }
        }

        private void linkLabelURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(linkLabelURL.Text);
        }

    }
}
