/*
 * xUnit tests drive the model in two ways. Some call its staged pipeline directly: load syllables,
 * lexicon and language model, then reset, parse, build both graphs and make sentences. Others go
 * through the Windows Forms UI, reaching private controls by reflection and polling the status
 * label while pumping messages. The tests cover ranking, invalid input, cancellation, the graph
 * dump, resizing, segmentation and smoothing.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PinyinModel
{
    public class PinyinModelTests
    {
        /// <summary>
        /// Loads in the order the constructors depend on: the lexicon checks syllables, and the
        /// language model takes the lexicon.
        /// </summary>
        private static PinyinModel LoadedModel()
        {
            PinyinModel model = new PinyinModel();
            model.initializeSyllable();
            model.initializeLexicon();
            model.initializeSLM();
            return model;
        }

        /// <summary>
        /// Calls reset before each conversion, then the remaining stages in pipeline order;
        /// solution_size goes to the SLM graph step.
        /// </summary>
        private static PinyinModel.Solution[] Convert(PinyinModel model, string pinyin_string, int solution_size)
        {
            model.reset();
            model.parsePinyinString(pinyin_string);
            model.makeLexiconGraph();
            model.makeSLMGraph(solution_size);
            return model.makeSentences();
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a wrong name fails here when GetValue is
        /// called.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static FormMain ShowMain()
        {
            // Installs a Windows Forms synchronization context so anything posted through the
            // current context reaches this thread's message loop.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            FormMain form = new FormMain(LoadedModel());
            form.Show();
            return form;
        }

        private static string WaitForStatus(FormMain form, string expected)
        {
            ToolStripStatusLabel status = Field<ToolStripStatusLabel>(form, "toolStatus");
            DateTime deadline = DateTime.Now.AddSeconds(30);
            // Pumps messages every 10 ms so posted status updates can run. After 30 seconds it
            // returns whatever the status shows, letting the assertion report it.
            while (!status.Text.StartsWith(expected) && DateTime.Now < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return status.Text;
        }

        [Fact]
        public void StartOpensMainWindowAndClosingItShowsAbout()
        {
            bool main_shown = false;
            bool about_shown = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            // Ticks run inside Application.Run's loop. main_shown makes the main window close only
            // once, and BeginInvoke defers that close until the tick handler returns.
            timer.Tick += delegate
            {
                FormMain main = Application.OpenForms.OfType<FormMain>().FirstOrDefault();
                FormAbout about = Application.OpenForms.OfType<FormAbout>().FirstOrDefault();
                if (about != null)
                {
                    about_shown = true;
                    // The accept button carries DialogResult.OK, so clicking it closes the dialog.
                    about.AcceptButton.PerformClick();
                }
                else if (main != null && !main_shown)
                {
                    main_shown = true;
                    main.BeginInvoke(new MethodInvoker(main.Close));
                }
            };
            timer.Start();
            Application.Run(new FormWelcome());
            timer.Stop();
            Assert.True(main_shown && about_shown);
        }

        [Fact]
        public void ProcessListsMostProbableSentenceFirst()
        {
            FormMain form = ShowMain();
            Field<TextBox>(form, "textBoxPinyin").Text = "woaibeijingtiananmen";
            Field<Button>(form, "buttonProcess").PerformClick();
            Assert.Equal("完成", WaitForStatus(form, "完成"));
            ListView result = Field<ListView>(form, "listResult");
            Assert.InRange(result.Items.Count, 1, 3);
            // Each row holds the sentence, its score as exp(-…) text, and the space-separated
            // syllables.
            Assert.Equal("我愛北京天安門", result.Items[0].Text);
            Assert.StartsWith("exp(-", result.Items[0].SubItems[1].Text);
            Assert.Equal("wo ai bei jing tian an men", result.Items[0].SubItems[2].Text);
            form.Dispose();
            // The second run uses a fresh form with 20 solutions requested.
            form = ShowMain();
            Field<NumericUpDown>(form, "numSolution").Value = 20;
            Field<TextBox>(form, "textBoxPinyin").Text = "jintiantianqihenhao";
            Field<Button>(form, "buttonProcess").PerformClick();
            Assert.Equal("完成", WaitForStatus(form, "完成"));
            Assert.Equal("今天天氣很好", Field<ListView>(form, "listResult").Items[0].Text);
            form.Dispose();
        }

        [Fact]
        public void InvalidPinyinShowsStatus()
        {
            FormMain form = ShowMain();
            Field<TextBox>(form, "textBoxPinyin").Text = "xyz";
            Field<Button>(form, "buttonProcess").PerformClick();
            Assert.Equal("無效拼音: xyz", WaitForStatus(form, "無效拼音"));
            form.Dispose();
        }

        [Fact]
        public void CancelStopsConversionAndNextRunWorks()
        {
            FormMain form = ShowMain();
            Button process = Field<Button>(form, "buttonProcess");
            Field<NumericUpDown>(form, "numSolution").Value = 100;
            // A hundred repeats with 100 solutions keep the search busy long enough to press
            // Process again mid-run.
            Field<TextBox>(form, "textBoxPinyin").Text = string.Concat(Enumerable.Repeat("woaibeijingtiananmen", 100));
            process.PerformClick();
            WaitForStatus(form, "正在計算最優解");
            process.PerformClick();
            // The second click acts as cancel, and the status must change at once, without
            // waiting.
            Assert.Equal("已取消", Field<ToolStripStatusLabel>(form, "toolStatus").Text);
            // A later small run on the same form must still finish, so cancellation has to leave
            // the form usable.
            Field<NumericUpDown>(form, "numSolution").Value = 3;
            Field<TextBox>(form, "textBoxPinyin").Text = "jintiantianqihenhao";
            process.PerformClick();
            Assert.Equal("完成", WaitForStatus(form, "完成"));
            Assert.Equal("今天天氣很好", Field<ListView>(form, "listResult").Items[0].Text);
            form.Dispose();
        }

        [Fact]
        public void OutputWritesAllThreeGraphs()
        {
            PinyinModel model = LoadedModel();
            Convert(model, "xian", 3);
            model.output();
            string[] lines = File.ReadAllLines("graph.txt");
            int lexicon = Array.IndexOf(lines, "Lexicon");
            int slm = Array.IndexOf(lines, "SLM");
            // "xian" splits as xi+an or as xian, so the syllable section holds three edges over
            // vertices 0 to 2. Only the order and non-emptiness of the other two sections are
            // checked.
            Assert.Equal(new[] { "Syllable", "0 1 \"xi\"", "0 2 \"xian\"", "1 2 \"an\"", "Lexicon" }, lines.Take(lexicon + 1));
            Assert.True(lexicon + 1 < slm && slm + 1 < lines.Length);
        }

        [Fact]
        public void ResizeFitsWidgetsToWindow()
        {
            FormMain form = ShowMain();
            form.Width = 800;
            // At 800 pixels wide, the list must fill the width minus 30.
            Assert.Equal(770, Field<ListView>(form, "listResult").Width);
            Button process = Field<Button>(form, "buttonProcess");
            Assert.True(process.Right < form.Width && Field<TextBox>(form, "textBoxPinyin").Right < process.Left);
            form.Dispose();
        }

        [Fact]
        public void AmbiguousStringListsReadingsOfEverySplit()
        {
            string[] sentences = Convert(LoadedModel(), "xian", 10).Select(s => s.sentence).ToArray();
            Assert.Contains("先", sentences);
            Assert.Contains("西安", sentences);
            // Both segmentations must appear among ten results, and no sentence may repeat.
            Assert.Equal(sentences.Distinct().Count(), sentences.Length);
        }

        [Fact]
        public void LanguageModelWeighsByCountsAndKeepsUnseenPossible()
        {
            LanguageMode slm = new LanguageMode("slm.bdt", new Lexicon("lexicon.bdt", new PinyinSyllable("syllable.bdt")));
            Assert.True(slm.GetUnigram("我") > slm.GetUnigram("杯"));
            // Positive scores here rest on add-one smoothing. For the bigram, they rest on either
            // the unigram fallback or the interpolation.
            Assert.True(slm.GetUnigram("鞥") > 0);
            Assert.True(slm.GetBigram("北京", "天安門") > slm.GetBigram("北京", "門") && slm.GetBigram("北京", "門") > 0);
            Assert.True(slm.GetBigram("鞥", "扽") > 0);
        }
    }
}
