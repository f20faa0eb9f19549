using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace ZalneVan
{
    public partial class main : Form
    {
        public main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the three checks once at start-up, after the user agrees. The attachment buttons
        /// stay as the designer left them until the verdict calls ShowButtons or HideButtons.
        /// </summary>
        private void main_Load(object sender, EventArgs e)
        {
            try
            {
                // Rows are added in a fixed order and later addressed only by index: 0 is the Word
                // version, 1 the patches, 2 the macro settings. Reordering these lines changes
                // what every later status update refers to.
                lstNastavitve.Items.Add(new ListViewItem(new string[] { "Verzija Microsoft Office", "" }, 0));
                lstNastavitve.Items.Add(new ListViewItem(new string[] { "Namestitev popravka Microsoft Office", "" }, 0));
                lstNastavitve.Items.Add(new ListViewItem(new string[] { "Nastavitev Microsoft Word", "" }, 0));

                string proceed = "Program bo samodejno preveril nastavitve v vašem računalniku in jih priredil za delo s prilogami ustanove Primer.\r\n\r\nProgram bo preveril in nastavil sledeče:\r\n\r\n1. Ali imate nameščeno pravo verzijo Microsoft Office paketa. Podprte so Office 2002, 2003, 2007 in 2010.\r\n2. Ali imate nameščene popravke za Microsoft Office paket.\r\n3. Ali imate pravilno nastavljene lastnosti za Makroje v Programi Microsoft Word.\r\n\r\nAli želite nadaljevati?";

                if (MessageBox.Show(proceed, "Informacija", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    // Variables
                    string wordVers;
                    MacroObject mo;

                    // Check Word version
                    wordVers = Helper.GetWordVersion();

                    // A null from GetWordVersion counts as no supported Word. The patch row below
                    // then fails too, because null matches none of the four strings.
                    if (wordVers == null)
                    {
                        lstNastavitve.Items[0].ImageIndex = 2;
                        lstNastavitve.Items[0].SubItems[1].Text = "Napaka. Neznana verzija Office Word.";
                    }
                    else
                    {
                        lstNastavitve.Items[0].ImageIndex = 1;
                        lstNastavitve.Items[0].SubItems[1].Text = "Ustreza zahtevam (Word " + wordVers + ").";
                    }

                    // Check Macro Patches
                    if (wordVers == "2010" || wordVers == "2002" || wordVers == "2003" || wordVers == "2007")
                    {
                        // This row passes on the version string alone. No patch state is read
                        // here, and only InstallPatches changes it afterwards.
                        lstNastavitve.Items[1].ImageIndex = 1;
                        lstNastavitve.Items[1].SubItems[1].Text = "Ustreza zahtevam.";
                    }
                    else
                    {
                        lstNastavitve.Items[1].ImageIndex = 2;
                        lstNastavitve.Items[1].SubItems[1].Text = "Napaka. Neznana verzija Office Word.";
                    }

                    // Check Macro Settings
                    mo = Helper.GetMacroSettings(Helper.GetMajorVersion(Helper.GetVersion(Helper.OfficeComponent.Word)));

                    // A null result means the macro settings could not be read for the detected
                    // major version.
                    if (mo == null)
                    {
                        lstNastavitve.Items[2].ImageIndex = 2;
                        lstNastavitve.Items[2].SubItems[1].Text = "Napaka. Neznana verzija Office Word.";
                    }
                    else
                    {
                        // Both AccessVBOM 1 and VBAWarnings 2 are required. Convert.ToInt16 turns
                        // null into 0, so a missing value fails this test. A non-numeric value
                        // throws into the outer catch, which leaves this row pending and skips the
                        // verdict below.
                        if (Convert.ToInt16(mo.AccessVBOM) == 1 && Convert.ToInt16(mo.VBAWarnings) == 2)
                        {
                            lstNastavitve.Items[2].ImageIndex = 1;
                            lstNastavitve.Items[2].SubItems[1].Text = "Ustreza zahtevam.";
                        }
                        else
                        {
                            lstNastavitve.Items[2].ImageIndex = 2;
                            lstNastavitve.Items[2].SubItems[1].Text = "Napaka. Macro nastavitve so napačne.";
                        }
                    }

                    // The overall verdict is read back from the icons. All three rows must show
                    // image 1 (accept), otherwise the attachment buttons are hidden. Any new
                    // status row must follow the same scheme: 0 pending, 1 accept, 2 cancel.
                    if (lstNastavitve.Items[0].ImageIndex == 1 && lstNastavitve.Items[1].ImageIndex == 1 && lstNastavitve.Items[2].ImageIndex == 1)
                    {
                        MessageBox.Show("Vaš računalnik ustreza pogojem za izpolnjevanje dokumentov.", "Informacija", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ShowButtons();
                    }
                    else
                    {
                        MessageBox.Show("Program je našel nepravilnosti v vašem sistemu. Kliknite na gumb 'Nastavi' v glavnem oknu. Če se nepravilnosti še vedno pojavljajo se obrnite se na administratorja ali pa preberite priložena navodila.", "Napaka", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        HideButtons();
                    }
                }
                else
                {
                    // Closing the main form during Load ends Application.Run, so declining here
                    // exits the program.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Napaka", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_pozeni_Click(object sender, EventArgs e)
        {
            try
            {
                string wordVers = Helper.GetWordVersion();

                if (wordVers == null)
                {
                    MessageBox.Show("Vaš sistem ne vsebuje podprte verzije Microsoft Office Word. Podprte so Microsoft Office 2002, 2003, 2007 in 2010.", "Napaka", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The choice rests on the icons from the last check, not on a fresh one. When
                    // everything already passes, InstallPatches still runs, so for 2002 and 2003
                    // msiexec starts again.
                    if (lstNastavitve.Items[0].ImageIndex == 1 && lstNastavitve.Items[1].ImageIndex == 1 && lstNastavitve.Items[2].ImageIndex == 1)
                    {
                        InstallPatches(wordVers);
                        MessageBox.Show("Vaš sistem ustreza zahtevam in ne potrebuje dodatnih nastavitev.", "Informacija", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        string proceed = "Program bo poskusil nastaviti vaš računalnik za normalno delo s prilogami ustanove Primer.\r\n\r\nProgram bo nastavil sledeče:\r\n\r\n1. Namestil popravek za Microsoft Office.\r\n2. Nastavil Macro lastnosti za Microsoft Office Word.\r\nAli želite nadaljevati?";
                        if (MessageBox.Show(proceed, "Informacija", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            // wordVers is known to be non-null here, so the version row is set to
                            // pass before the other two are redone.
                            lstNastavitve.Items[0].ImageIndex = 1;
                            lstNastavitve.Items[0].SubItems[1].Text = "Ustreza zahtevam.";

                            // Install patches
                            InstallPatches(wordVers);

                            // Set macro options
                            SetMacroSettings();

                            // Check settings
                            if (lstNastavitve.Items[0].ImageIndex == 1 && lstNastavitve.Items[1].ImageIndex == 1 && lstNastavitve.Items[2].ImageIndex == 1)
                            {
                                MessageBox.Show("Program je uspešno zaključil nastavitev. Lahko nadaljujete z izpolnjevanjem dokumentov.", "Informacija", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                ShowButtons();

                            }
                            else
                            {
                                MessageBox.Show("Program je našel nepravilnosti in ni uspel nastaviti vseh potrebnih lastnosti. Prosimo, obrnite se na administratorja ali pa preberite priložena navodila.", "Napaka", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                HideButtons();
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Napaka", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_izhod_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Repeats the start-up check. Declining here leaves the form open with the previous
        /// results.
        /// </summary>
        private void btn_osvezi_Click(object sender, EventArgs e)
        {
            try
            {
                string proceed = "Program bo samodejno preveril nastavitve v vašem računalniku in jih priredil za normalno delo z prilogami ustanove Primer.\r\n\r\nProgram bo preveril in nastavil sledeče:\r\n\r\n1. Ali imate nameščeno pravo verzijo Microsoft Office paketa. Podprte so Office 2002, 2003, 2007 in 2010.\r\n2. Ali imate nameščene popravke za Microsoft Office paket.\r\n3. Ali imate pravilno nastavljene lastnosti za Makroje v Programi Microsoft Word.\r\n\r\nAli želite nadaljevati?";

                if (MessageBox.Show(proceed, "Informacija", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    // Variables
                    string wordVers;
                    MacroObject mo;

                    // Check Word version
                    wordVers = Helper.GetWordVersion();

                    if (wordVers == null)
                    {
                        lstNastavitve.Items[0].ImageIndex = 2;
                        lstNastavitve.Items[0].SubItems[1].Text = "Napaka. Neznana verzija Office Word.";
                    }
                    else
                    {
                        lstNastavitve.Items[0].ImageIndex = 1;
                        lstNastavitve.Items[0].SubItems[1].Text = "Ustreza zahtevam (Word " + wordVers + ").";
                    }

                    // Check Macro Patches
                    if (wordVers == "2010" || wordVers == "2002" || wordVers == "2003" || wordVers == "2007")
                    {
                        lstNastavitve.Items[1].ImageIndex = 1;
                        lstNastavitve.Items[1].SubItems[1].Text = "Ustreza zahtevam.";
                    }
                    else
                    {
                        lstNastavitve.Items[1].ImageIndex = 2;
                        lstNastavitve.Items[1].SubItems[1].Text = "Napaka. Neznana verzija Office Word.";
                    }

                    // Check Macro Settings
                    mo = Helper.GetMacroSettings(Helper.GetMajorVersion(Helper.GetVersion(Helper.OfficeComponent.Word)));

                    if (mo == null)
                    {
                        lstNastavitve.Items[2].ImageIndex = 2;
                        lstNastavitve.Items[2].SubItems[1].Text = "Napaka. Neznana verzija Office Word.";
                    }
                    else
                    {
                        if (Convert.ToInt16(mo.AccessVBOM) == 1 && Convert.ToInt16(mo.VBAWarnings) == 2)
                        {
                            lstNastavitve.Items[2].ImageIndex = 1;
                            lstNastavitve.Items[2].SubItems[1].Text = "Ustreza zahtevam.";
                        }
                        else
                        {
                            lstNastavitve.Items[2].ImageIndex = 2;
                            lstNastavitve.Items[2].SubItems[1].Text = "Napaka. Macro nastavitve so napačne.";
                        }
                    }

                    if (lstNastavitve.Items[0].ImageIndex == 1 && lstNastavitve.Items[1].ImageIndex == 1 && lstNastavitve.Items[2].ImageIndex == 1)
                    {
                        MessageBox.Show("Vaš računalnik ustreza pogojem za izpolnjevanje dokumentov.", "Informacija", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ShowButtons();
                    }
                    else
                    {
                        MessageBox.Show("Program je našel nepravilnosti v vašem sistemu. Kliknite na gumb 'Nastavi' v glavnem oknu. Če se nepravilnosti še vedno pojavljajo se obrnite se na administratorja ali pa preberite priložena navodila.", "Napaka", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        HideButtons();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Napaka", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The manual opens through its file association, since ProcessStartInfo defaults to shell
        /// execution on this framework. WaitForExit keeps the form unresponsive until that process
        /// ends; when an already running program takes the file, no process starts and there is
        /// nothing to wait for.
        /// </summary>
        private void btn_pomoc_Click(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists(Application.StartupPath + @"\Resources\GSOnavodila.pdf"))
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = Application.StartupPath + @"\Resources\GSOnavodila.pdf";

                    Process proc = new Process();
                    proc.StartInfo = startInfo;

                    if (proc.Start())
                    {
                        proc.WaitForExit();
                    }
                }
                else
                {
                    MessageBox.Show("Datoteka ne obstaja.", "Napaka", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Napaka", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Hide and Show the Priloga buttons
        void HideButtons()
        {
            btn_p1.Visible = false;
            btn_p2.Visible = false;
            btn_p3.Visible = false;
            btn_p4.Visible = false;
        }
        void ShowButtons()
        {
            btn_p1.Visible = true;
            btn_p2.Visible = true;
            btn_p3.Visible = true;
            btn_p4.Visible = true;
        }

        /// <summary>
        /// Writes the macro settings for the installed Word major version and shows the outcome in
        /// row 2. If an exception is caught, row 2 keeps its earlier icon, so the caller's final
        /// check sees the old result.
        /// </summary>
        void SetMacroSettings()
        {
            try
            {
                bool res = Helper.SetMacroSettings(Helper.GetMajorVersion(Helper.GetVersion(Helper.OfficeComponent.Word)));
                if (!res)
                {
                    lstNastavitve.Items[2].ImageIndex = 2;
                    lstNastavitve.Items[2].SubItems[1].Text = "Napaka.";
                }
                else
                {
                    lstNastavitve.Items[2].ImageIndex = 1;
                    lstNastavitve.Items[2].SubItems[1].Text = "Macro nastavitve nastavljene.";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Napaka", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies or checks the patch for the given Word version string and records the result in
        /// row 1. Errors are shown here and not rethrown, so the caller goes on to the macro
        /// settings.
        /// </summary>
        void InstallPatches(string WordVersion)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            try
            {
                if (WordVersion == "2002")
                {
                    // The patch path is quoted so that a startup folder containing spaces stays
                    // one msiexec argument.
                    startInfo.Arguments = "/i \"" + Application.StartupPath + @"\Resources\VBE6_6.5.10.40_OfficeXP.msp" + "\"" + " /passive";
                    startInfo.FileName = @"msiexec.exe";

                    Process proc = new Process();
                    proc.StartInfo = startInfo;

                    // WaitForExit holds the UI thread until msiexec finishes. The row is then
                    // set from its exit code. /passive shows progress without asking the user
                    // anything.
                    proc.Start();
                    proc.WaitForExit();
                    ShowInstallerResult(proc.ExitCode);
                }
                else if (WordVersion == "2003")
                {
                    startInfo.Arguments = "/i \"" + Application.StartupPath + @"\Resources\VBE6_6.5.10.34_Office2003.msp" + "\"" + " /passive";
                    startInfo.FileName = @"msiexec.exe";

                    Process proc = new Process();
                    proc.StartInfo = startInfo;

                    proc.Start();
                    proc.WaitForExit();
                    ShowInstallerResult(proc.ExitCode);
                }
                else if (WordVersion == "2007")
                {
                    // Word 2007 gets no installer run. Builds of 6426 and above pass, and lower
                    // builds mark the row failed.
                    if (Helper.GetBuildVersion(Helper.GetVersion(Helper.OfficeComponent.Word)) >= 6426)
                    {
                        lstNastavitve.Items[1].ImageIndex = 1;
                        lstNastavitve.Items[1].SubItems[1].Text = "Popravki nameščeni.";
                    }
                    else
                    {
                        lstNastavitve.Items[1].ImageIndex = 2;
                        lstNastavitve.Items[1].SubItems[1].Text = "Napačna verzija programa.";
                    }
                }
                else if (WordVersion == "2010")
                {
                    // Word 2010 needs no patch and passes directly.
                    lstNastavitve.Items[1].ImageIndex = 1;
                    lstNastavitve.Items[1].SubItems[1].Text = "Popravki nameščeni.";
                }
                else
                {
                    lstNastavitve.Items[1].ImageIndex = 1;
                    lstNastavitve.Items[1].SubItems[1].Text = "Napačna verzija programa.";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Napaka", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Marks row 1 installed when msiexec reports success: 0, or 3010 and 1641 when a restart
        /// is still needed or was started. Any other exit code marks it failed.
        /// </summary>
        void ShowInstallerResult(int exitCode)
        {
            if (exitCode == 0 || exitCode == 3010 || exitCode == 1641)
            {
                lstNastavitve.Items[1].ImageIndex = 1;
                lstNastavitve.Items[1].SubItems[1].Text = "Popravki nameščeni.";
            }
            else
            {
                lstNastavitve.Items[1].ImageIndex = 2;
                lstNastavitve.Items[1].SubItems[1].Text = "Napaka.";
            }
        }

        /// <summary>
        /// Opens the attachment with its associated program and blocks the form until that program
        /// exits, unless an already running program took the file and no process started.
        /// Exceptions from starting or waiting are not caught in this method.
        /// </summary>
        private void btn_p1_Click(object sender, EventArgs e)
        {
            if (File.Exists(Application.StartupPath + @"\Resources\priloga1.doc"))
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = Application.StartupPath + @"\Resources\priloga1.doc";

                Process proc = new Process();
                proc.StartInfo = startInfo;

                if (proc.Start())
                {
                    proc.WaitForExit();
                }
            }
            else
            {
                MessageBox.Show("Datoteka ne obstaja.", "Napaka", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as btn_p1_Click for the second attachment. Failures are likewise not caught here.
        /// </summary>
        private void btn_p2_Click(object sender, EventArgs e)
        {
            if (File.Exists(Application.StartupPath + @"\Resources\priloga2.doc"))
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = Application.StartupPath + @"\Resources\priloga2.doc";

                Process proc = new Process();
                proc.StartInfo = startInfo;

                if (proc.Start())
                {
                    proc.WaitForExit();
                }
            }
            else
            {
                MessageBox.Show("Datoteka ne obstaja.", "Napaka", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_p3_Click(object sender, EventArgs e)
        {
            if (File.Exists(Application.StartupPath + @"\Resources\priloga3.doc"))
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = Application.StartupPath + @"\Resources\priloga3.doc";

                Process proc = new Process();
                proc.StartInfo = startInfo;

                if (proc.Start())
                {
                    proc.WaitForExit();
                }
            }
            else
            {
                MessageBox.Show("Datoteka ne obstaja.", "Napaka", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_p4_Click(object sender, EventArgs e)
        {
            if (File.Exists(Application.StartupPath + @"\Resources\priloga4.doc"))
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = Application.StartupPath + @"\Resources\priloga4.doc";

                Process proc = new Process();
                proc.StartInfo = startInfo;

                if (proc.Start())
                {
                    proc.WaitForExit();
                }
            }
            else
            {
                MessageBox.Show("Datoteka ne obstaja.", "Napaka", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
