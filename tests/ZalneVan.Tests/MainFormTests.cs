using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.CSharp;
using Microsoft.Win32;
using Xunit;

namespace ZalneVan.Tests
{
    // Drives the real form as the program does. Mono's MessageBox is a Form: a timer answers it.
    public class MainFormTests : IDisposable
    {
        const string AppPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\winword.exe";
        const string Office = @"Software\Microsoft\Office";
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        readonly List<string> boxes = new List<string>();

        public MainFormTests()
        {
            // xUnit builds a fresh instance for every test, so clearing here removes keys left by
            // a run that stopped before Dispose.
            Dispose();
        }

        public void Dispose()
        {
            // Passing false makes a missing key a no-op, so clearing can run before anything
            // exists.
            Registry.LocalMachine.DeleteSubKeyTree(AppPath, false);
            // Each major version the tests may touch is cleared, including 13.0, which the form
            // reports as unknown.
            foreach (string major in new[] { "10.0", "11.0", "12.0", "13.0", "14.0" })
            {
                Registry.CurrentUser.DeleteSubKeyTree(Office + @"\" + major, false);
            }
        }

        // Registers a Word executable with the given file version, as Office setup does.
        static void InstallWord(string version)
        {
            string dir = Path.Combine(Path.GetTempPath(), "zalnevan-word", version);
            string exe = Path.Combine(dir, "WINWORD.EXE");
            // The compiled stub is kept per version under the temp folder and reused; only the
            // registry entry is rewritten each time.
            if (!File.Exists(exe))
            {
                Directory.CreateDirectory(dir);
                CompilerParameters options = new CompilerParameters { OutputAssembly = exe, GenerateExecutable = true };
                CompilerResults result = new CSharpCodeProvider().CompileAssemblyFromSource(options,
                    "[assembly: System.Reflection.AssemblyFileVersion(\"" + version + "\")] class W { static void Main() { } }");
                Assert.Empty(result.Errors);
            }
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(AppPath))
            {
                key.SetValue("", exe);
            }
        }

        static void SetMacros(string major, int accessVbom, int vbaWarnings)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Office + @"\" + major + @"\Word\Security"))
            {
                key.SetValue("AccessVBOM", accessVbom, RegistryValueKind.DWord);
                key.SetValue("VBAWarnings", vbaWarnings, RegistryValueKind.DWord);
            }
        }

        // Runs the action and answers each message box it shows, in order; the rest get OK.
        void Answer(Action action, params DialogResult[] answers)
        {
            Queue<DialogResult> queue = new Queue<DialogResult>(answers);
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // This runs on the UI thread while the message box's modal loop pumps
                    // messages, which is why the timer can reach a box that is still blocking
                    // action().
                    foreach (Form box in Application.OpenForms)
                    {
                        FieldInfo text = box.GetType().GetField("msgbox_text", Private);
                        // Only a message box has msgbox_text, so the form under test is skipped. A
                        // box whose DialogResult is already set is closing, and it must not take a
                        // second answer.
                        if (text != null && box.Visible && box.DialogResult == DialogResult.None)
                        {
                            boxes.Add((string)text.GetValue(box));
                            box.DialogResult = queue.Count > 0 ? queue.Dequeue() : DialogResult.OK;
                            // One box per tick keeps the answers in the order the boxes appeared.
                            break;
                        }
                    }
                };
                timer.Start();
                action();
            }
        }

        main Start(params DialogResult[] answers)
        {
            main form = new main();
            // Show raises the start question, so the first answer goes to it. boxes[0] is that
            // question and boxes[1] is the verdict that follows.
            Answer(form.Show, answers);
            return form;
        }

        static void Click(main form, string button)
        {
            // The handler gets the form as its sender, as it would from a real click.
            typeof(main).GetMethod(button + "_Click", Private).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>
        /// Rows are 0 version, 1 patch, 2 macros. An ImageIndex of 1 marks a pass and 2 a failure.
        /// </summary>
        static ListViewItem Row(main form, int index)
        {
            return ((ListView)typeof(main).GetField("lstNastavitve", Private).GetValue(form)).Items[index];
        }

        static bool AttachmentsShown(main form)
        {
            // btn_p1 is the attachments button; it is visible only after a passing macro row.
            return ((Button)typeof(main).GetField("btn_p1", Private).GetValue(form)).Visible;
        }

        [Fact]
        public void DecliningTheStartQuestionClosesTheForm()
        {
            main form = Start(DialogResult.No);
            Assert.True(form.IsDisposed);
            Assert.Single(boxes);
        }

        [Fact]
        public void IzhodClosesTheForm()
        {
            main form = Start(DialogResult.Yes);
            Click(form, "btn_izhod");
            Assert.True(form.IsDisposed);
        }

        [Theory]
        [InlineData("14.0.4762.1000", 1, 2, 1, 1, 1, "Ustreza zahtevam.")]
        [InlineData("14.0.4762.1000", 0, 2, 1, 1, 2, "Napaka. Macro nastavitve so napačne.")]
        [InlineData(null, 1, 2, 2, 2, 2, "Napaka. Neznana verzija Office Word.")]
        public void StartUpCheckFillsTheRowsAndGivesTheVerdict(string version, int accessVbom, int vbaWarnings, int row0, int row1, int row2, string row2Text)
        {
            if (version != null)
            {
                InstallWord(version);
            }
            SetMacros("14.0", accessVbom, vbaWarnings);
            using (main form = Start(DialogResult.Yes))
            {
                Assert.Equal(new[] { row0, row1, row2 }, new[] { Row(form, 0).ImageIndex, Row(form, 1).ImageIndex, Row(form, 2).ImageIndex });
                Assert.Equal(row2Text, Row(form, 2).SubItems[1].Text);
                // The attachments button and the success message both follow the macro row alone.
                bool passed = row2 == 1;
                Assert.Equal(passed, AttachmentsShown(form));
                Assert.Equal(passed, boxes[1].StartsWith("Vaš računalnik ustreza pogojem"));
            }
        }

        [Fact]
        public void OsveziFollowsChangedSettings()
        {
            InstallWord("14.0.4762.1000");
            SetMacros("14.0", 0, 0);
            using (main form = Start(DialogResult.Yes))
            {
                Assert.False(AttachmentsShown(form));
                SetMacros("14.0", 1, 2);
                Answer(() => Click(form, "btn_osvezi"), DialogResult.Yes);
                Assert.Equal(1, Row(form, 2).ImageIndex);
                Assert.True(AttachmentsShown(form));
            }
        }

        [Fact]
        public void NastaviWritesTheMacroSettings()
        {
            InstallWord("14.0.4762.1000");
            SetMacros("14.0", 0, 4);
            using (main form = Start(DialogResult.Yes))
            {
                Answer(() => Click(form, "btn_pozeni"), DialogResult.Yes);
                Assert.Equal("Macro nastavitve nastavljene.", Row(form, 2).SubItems[1].Text);
                Assert.True(AttachmentsShown(form));
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Office + @"\14.0\Word\Security"))
                {
                    Assert.Equal(1, key.GetValue("AccessVBOM"));
                    Assert.Equal(2, key.GetValue("VBAWarnings"));
                }
            }
        }

        [Fact]
        public void NastaviWithoutWordReportsNoSupportedVersion()
        {
            using (main form = Start(DialogResult.Yes))
            {
                Answer(() => Click(form, "btn_pozeni"));
                // The message from the button comes after the start question and the verdict, so
                // it is boxes[2].
                Assert.StartsWith("Vaš sistem ne vsebuje podprte verzije", boxes[2]);
            }
        }

        [Theory]
        [InlineData("10.0.6612.1000", "Ustreza zahtevam (Word 2002).")]
        [InlineData("11.0.8169.1000", "Ustreza zahtevam (Word 2003).")]
        [InlineData("12.0.6425.1000", "Ustreza zahtevam (Word 2007).")]
        [InlineData("14.0.4762.1000", "Ustreza zahtevam (Word 2010).")]
        [InlineData("13.0.1000.1000", "Napaka. Neznana verzija Office Word.")]
        public void EachMajorVersionGivesItsYear(string version, string row0Text)
        {
            InstallWord(version);
            using (main form = Start(DialogResult.Yes))
            {
                Assert.Equal(row0Text, Row(form, 0).SubItems[1].Text);
            }
        }

        // Word 2002 and 2003 run msiexec, here a script first on PATH that exits with the given
        // code; Word 2007 passes from build 6426 on.
        [Theory]
        [InlineData("11.0.8169.1000", 0, 1, "Popravki nameščeni.")]
        [InlineData("10.0.6612.1000", 1, 2, "Napaka.")]
        [InlineData("11.0.8169.1000", 1, 2, "Napaka.")]
        [InlineData("12.0.6425.1000", 0, 2, "Napačna verzija programa.")]
        [InlineData("12.0.6426.1000", 0, 1, "Popravki nameščeni.")]
        public void NastaviInstallsOrChecksThePatch(string version, int installerExit, int row1, string row1Text)
        {
            InstallWord(version);
            string dir = Path.Combine(Path.GetTempPath(), "zalnevan-msiexec");
            string installer = Path.Combine(dir, "msiexec.exe");
            Directory.CreateDirectory(dir);
            // The shebang lets the system run this text file under the .exe name the form looks
            // for.
            File.WriteAllText(installer, "#!/bin/sh\nexit " + installerExit + "\n");
            // Without the execute bit the stub cannot start. Waiting makes sure the bit is set
            // before the form runs.
            System.Diagnostics.Process.Start("chmod", "+x " + installer).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Prepending puts the stub ahead of any real msiexec on PATH.
            Environment.SetEnvironmentVariable("PATH", dir + Path.PathSeparator + path);
            try
            {
                using (main form = Start(DialogResult.Yes))
                {
                    Answer(() => Click(form, "btn_pozeni"), DialogResult.Yes);
                    Assert.Equal(row1, Row(form, 1).ImageIndex);
                    Assert.Equal(row1Text, Row(form, 1).SubItems[1].Text);
                }
            }
            finally
            {
                // PATH is process-wide, so it is restored even on failure; otherwise later tests
                // would still find the stub.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        // The test host's startup folder holds no Resources folder.
        [Theory]
        [InlineData("btn_pomoc")]
        [InlineData("btn_p1")]
        public void MissingDocumentIsReported(string button)
        {
            using (main form = Start(DialogResult.Yes))
            {
                Answer(() => Click(form, button));
                // Only the last box matters; the earlier ones are the start question and the
                // verdict.
                Assert.Equal("Datoteka ne obstaja.", boxes[boxes.Count - 1]);
            }
        }
    }
}
