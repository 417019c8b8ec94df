/*
 * Runs a one-shot updater window. When the form is first shown, it reads an info file left by the
 * main application, sets the shared connection settings in J_Var, loads proxy settings from
 * MST_SETUP and asks Registration whether a newer build is on the server. If one is, bgwWorker
 * downloads the update zip into an UPDATE_DOWNLOAD folder; its completion handler extracts the
 * zip, waits for the main program to be closed, copies the files over the installation and then
 * starts bgwWorkerFVU, which fetches any missing FVU packages for each assessment year. The last
 * completion handler deletes the download folder, reports the outcome and relaunches the main
 * executable. Data moves between these steps only through the form's fields, so the order Shown,
 * bgwWorker, bgwWorkerFVU must hold.
 */
namespace eLicensedUpdateApplication.UpdateApplication
{
    using TDSMAN.Classes;
    using Classes = TDSMAN.Classes;
    using TDSMAN.TDSMAN_WEB;
    using ICSharpCode.SharpZipLib.Zip;
    using Microsoft.Win32;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Every control is created in InitializeComponent, and all update work starts from
    /// SysUpdateApplication_Shown and the handlers of the two BackgroundWorkers.
    /// </summary>
    public class SysUpdateApplicationNew : Form
    {
        private TabControl tbcRegistration;
        private TabPage tbpOnlineRegistration;
        private Panel panel1;
        private Label lblHeaderMessage;
        public Button BtnCancel;
        public Button BtnUpdate;
        public Button BtnBack;
        private TabPage tbpOfflineRegistration;
        private TextBox textBox1;
        private Label label8;
        private TextBox textBox2;
        private Label label9;
        private TextBox textBox3;
        private Label label10;
        private Label label11;
        private PictureBox pctLOGO;
        private GroupBox grpOnline;
        private Label lblPleaseWaitMessage1;
        private Label lblOnlineStatus;
        private GroupBox groupBox1;
        private ProgressBar prgBar;
        private TextBox txtBrowser;
        internal Button BtnBrowser;
        private Label label1;
        private PictureBox pictureBox2;
        private Label lblOfflineStatus;
        private BackgroundWorker bgwWorker;
        private Label lblPrcnt;
        private BackgroundWorker bgwWorkerFVU;
        private Label lblVersion;
        /// <summary>
        /// Used for the server-side queries (Get_LatestUpdates_New, Get_Latest_FVU_Version) and to
        /// record a check ('C') or a completed update ('U').
        /// </summary>
        private Registration Registration = new Registration();
        /// <summary>
        /// Base name used for the main executable's file name, the running-process search, message
        /// box captions and the download file names.
        /// </summary>
        private string J_pProjectName = "TDSMAN";
        /// <summary>
        /// Holds the year exactly as read from the info file, e.g. "14"; strFinancialYear keeps the
        /// expanded "2013-14" form built from it.
        /// </summary>
        private string strFinancialYearVer;
        private string strFinancialYear;
        private string strVersion;
        /// <summary>
        /// Registry subkey below CompanyName that holds Serial_No and Upgrade. It stays empty
        /// unless strVersion is 0.
        /// </summary>
        private string FinancialYearVersionUpdt = "";
        /// <summary>
        /// UploadedLicensedEXEName is the local file name, with no extension, inside DownloadPath;
        /// UploadedLicensedEXEPath is the URL it is fetched from. Both are filled for the trial
        /// download too.
        /// </summary>
        private string UploadedLicensedEXEName = "";
        private string UploadedTrialEXEName = "";
        private string UploadedLicensedEXEPath = "";
        private string UploadedTrialEXEPath = "";
        /// <summary>
        /// Set to 1 at the end of the Shown check and again by the workers. The Shown logic runs
        /// only while this is still 0 or less.
        /// </summary>
        private int intUpdated = 0;
        /// <summary>
        /// Filled through out parameters of Get_LatestUpdates_New; a value of 1 stops the update
        /// before any download.
        /// </summary>
        private int intUpdateProcessFlag = 0;
        /// <summary>
        /// Set to 1 once at least one FVU package has been downloaded; it picks the final success
        /// message.
        /// </summary>
        private int intUpdateFVUProcessFlag = 0;
        private int intInactiveFlag = 0;
        private string strSerialNumber = "";
        private string strUpdateInfoFile;
        private string strInfoFile;
        private string strMyDocUpdateInfoFile;
        /// <summary>
        /// Edition code from the info file's third line. 7, 8 and 17 pick the name suffixes, and 8
        /// and 17 also pick the SQL Server settings.
        /// </summary>
        private int intEdition;
        private string CompanyName = "DranoVo";
        private string PackageName = "TDSMAN";
        private string strEditionSuffix;
        private string strFileVersion;
        /// <summary>
        /// Name of the info file, looked for first in the startup folder and then in the user's
        /// Personal folder.
        /// </summary>
        private string strTempUpdate = "TempUpdate.txt";
        /// <summary>
        /// Installation folder. It is empty until a download starts, so a path combined with it
        /// before then is relative to the current directory.
        /// </summary>
        private string activeDir = "";
        private string DownloadPath = "";
        private double dblUploadedVersion = 0.0;
        /// <summary>
        /// "Yes" when MST_SETUP turns the proxy on, "No" when it does not, and empty if GetSetup
        /// never read a row. Only "Yes" enables the proxy fallbacks in the connectivity checks.
        /// </summary>
        private string T_ProxySettings = "";
        private string T_ProxyAddress = "";
        private string T_ProxyPort = "";
        private string T_ProxyUsername = "";
        private string T_ProxyPassword = "";
        /// <summary>
        /// Becomes "_Client" when the info file's fourth line is "2". It goes into the licensed
        /// download URL and picks the browser application type.
        /// </summary>
        private string strClientLink = "";
        private string strEditionBit = "";
        private string strSQL = "";
        private string strI = "";
        /// <summary>
        /// Version of the FVU package currently downloading, read by the FVU progress handler to
        /// build its status text.
        /// </summary>
        private string strFVUVersion = "";
        private IContainer components = null;

        public SysUpdateApplicationNew()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// J_OpenFileDialog returns an empty string when the dialog is cancelled, because the
        /// dialog's FileName starts empty. In that case focus goes back to the browse button;
        /// otherwise it moves on to BtnUpdate.
        /// </summary>
        private void BtnBrowser_Click(object sender, EventArgs e)
        {
            this.txtBrowser.Text = this.J_OpenFileDialog("Application File | *.exe", "Application File | *.exe", "Choose the exe file to update");
            if (this.txtBrowser.Text == "")
            {
                this.BtnBrowser.Select();
            }
            else
            {
                this.BtnUpdate.Select();
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Removing "&" and upper-casing lets "&Cancel" match "CANCEL". Once a handler renames
            // the button "E&xit", the text no longer matches and a click falls through to the
            // close branches. CancelAsync only raises CancellationPending; DoWork notices it after
            // its current chunk.
            if (this.bgwWorker.IsBusy && this.BtnCancel.Text.Replace("&", "").ToUpper() == "CANCEL")
            {
                this.bgwWorker.CancelAsync();
                this.Cursor = Cursors.Default;
                this.lblOnlineStatus.Text = "Download cancelled ...";
            }
            else if (File.Exists(Path.Combine(this.activeDir, this.J_pProjectName + ".exe")))
            {
                this.Close();
                this.Dispose();
                Process.Start(Path.Combine(this.activeDir, this.J_pProjectName + ".exe"));
            }
            else
            {
                this.Close();
                this.Dispose();
            }
        }

        private void BtnUpdate_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds a WebProxy from the T_Proxy fields and attaches it to a request object but sends
        /// nothing. True therefore only means the port parsed as an integer and the address formed
        /// a valid proxy URI. Any exception returns false. With no user name, the default Windows
        /// credentials are used.
        /// </summary>
        public bool T_ConnectFileTransferProxy()
        {
            try
            {
                WebProxy proxy = new WebProxy("http://" + this.T_ProxyAddress + "/", Convert.ToInt32(this.T_ProxyPort));
                if (this.T_ProxyUsername != "")
                {
                    proxy.Credentials = new NetworkCredential(this.T_ProxyUsername, this.T_ProxyPassword);
                }
                else
                {
                    proxy.UseDefaultCredentials = true;
                }
                WebRequest request = WebRequest.Create("http://www.product-updates.example");
                request.Proxy = proxy;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same build as T_ConnectFileTransferProxy. It also puts credentials on the request and on
        /// the request's current default proxy before swapping in the new proxy. An exception at
        /// any of these steps returns false.
        /// </summary>
        public bool T_ConnectWebProxy()
        {
            try
            {
                WebProxy proxy = new WebProxy("http://" + this.T_ProxyAddress + "/", Convert.ToInt32(this.T_ProxyPort));
                if (this.T_ProxyUsername != "")
                {
                    proxy.Credentials = new NetworkCredential(this.T_ProxyUsername, this.T_ProxyPassword);
                }
                else
                {
                    proxy.UseDefaultCredentials = true;
                }
                WebRequest request = WebRequest.Create("http://www.product-updates.example");
                request.Credentials = new NetworkCredential(this.T_ProxyUsername, this.T_ProxyPassword);
                request.Proxy.Credentials = new NetworkCredential(this.T_ProxyUsername, this.T_ProxyPassword);
                request.Proxy = proxy;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Every row of MST_SETUP overwrites the proxy fields, so the last row read wins. The user
        /// name and password are copied only when the user name is non-empty. Errors are shown in a
        /// message box and not rethrown, so the caller goes on with whatever was loaded. The Shown
        /// handler calls this only after the J_Var connection settings are set and validated.
        /// </summary>
        public void GetSetup()
        {
            IDataReader dataReader = null;
            try
            {
                string cmdText = "SELECT SetupId,\r\n           PROXY_SETTINGS,\r\n           HOST_ADDRESS,\r\n           HOST_PORT,\r\n           HOST_USER_NAME,\r\n           HOST_PASSWORD\r\n     FROM   MST_SETUP";
                DMLService service = new DMLService();
                dataReader = service.J_ExecSqlReturnReader(service.J_pCommand, cmdText);
                if (dataReader != null)
                {
                    while (dataReader.Read())
                    {
                        if (Convert.ToString(dataReader["PROXY_SETTINGS"]) == "1")
                        {
                            this.T_ProxySettings = "Yes";
                            this.T_ProxyAddress = Convert.ToString(dataReader["HOST_ADDRESS"]);
                            this.T_ProxyPort = Convert.ToString(dataReader["HOST_PORT"]);
                            if (Convert.ToString(dataReader["HOST_USER_NAME"]) != "")
                            {
                                this.T_ProxyUsername = Convert.ToString(dataReader["HOST_USER_NAME"]);
                                this.T_ProxyPassword = Convert.ToString(dataReader["HOST_PASSWORD"]);
                            }
                        }
                        else
                        {
                            this.T_ProxySettings = "No";
                        }
                    }
                    service.Dispose();
                }
            }
            catch (Exception exception)
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader.Dispose();
                }
                this.J_UserMessage(exception.Message);
            }
        }

        /// <summary>
        /// Returns "" for null or empty input instead of letting FileInfo throw; otherwise it
        /// returns the folder part of the path without a trailing separator.
        /// </summary>
        public string J_GetDirectoryName(string FilePath)
        {
            if ((FilePath == "") || (FilePath == null))
            {
                return "";
            }
            FileInfo info = new FileInfo(FilePath);
            return Convert.ToString(info.DirectoryName);
        }

        /// <summary>
        /// Returns "" for null or empty input; otherwise it returns the file name with its
        /// extension.
        /// </summary>
        public string J_GetFileName(string FilePath)
        {
            if ((FilePath == "") || (FilePath == null))
            {
                return "";
            }
            FileInfo info = new FileInfo(FilePath);
            return Convert.ToString(info.Name);
        }

        /// <summary>
        /// Turns a two-digit year into a range, e.g. 14 gives "20" + "13" + "-" + "14" = "2013-14".
        /// The Shown handler builds the same string inline.
        /// </summary>
        public string J_GetFinancialYear(int FinancialYear)
        {
            return ("20" + Convert.ToString(FinancialYear - 1) + "-" + Convert.ToString(FinancialYear));
        }

        /// <summary>
        /// Reads under HKEY_CURRENT_USER. A missing key returns "", and a missing value also yields
        /// "" because Convert.ToString of a null object is empty. The key is closed only on the
        /// path where it opened.
        /// </summary>
        public string J_GetRegistryKeyValue(string OpenKey, string KeyItemName)
        {
            string str = string.Empty;
            RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(OpenKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (key == null)
            {
                return "";
            }
            str = Convert.ToString(key.GetValue(KeyItemName));
            key.Close();
            return str;
        }

        /// <summary>
        /// Matches case-sensitively on a substring of each process name, so any process whose name
        /// contains the text counts. It returns on the first match.
        /// </summary>
        public bool J_IsProcessOpen(string ProcessName)
        {
            foreach (Process process in Process.GetProcesses())
            {
                if (process.ProcessName.Contains(ProcessName))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The shorter overloads fill in the title "Source File" and no default extension.
        /// </summary>
        public string J_OpenFileDialog()
        {
            return this.J_OpenFileDialog("All Files|*.*", null, "Source File");
        }

        public string J_OpenFileDialog(string FilterText)
        {
            return this.J_OpenFileDialog(FilterText, null, "Source File");
        }

        public string J_OpenFileDialog(string FilterText, string DefaultExtension)
        {
            return this.J_OpenFileDialog(FilterText, DefaultExtension, "Source File");
        }

        public string J_OpenFileDialog(string FilterText, string DefaultExtension, string DialogBoxTitle)
        {
            OpenFileDialog dialog = new OpenFileDialog {
                FileName = "",
                Title = DialogBoxTitle,
                Filter = FilterText
            };
            // A default extension is set only when one is given, so null and "" both leave the
            // dialog's own default.
            if (((DefaultExtension != "") && (DefaultExtension != null)))
            {
                dialog.DefaultExt = DefaultExtension;
            }
            // The dialog's result is ignored; a cancelled dialog is detected by the empty FileName
            // it leaves.
            dialog.ShowDialog();
            return Convert.ToString(dialog.FileName);
        }

        /// <summary>
        /// Extracts without a password into the folder that holds the zip file.
        /// </summary>
        public string J_UnZipString(string FilePath)
        {
            return this.J_UnZipString(FilePath, "");
        }

        /// <summary>
        /// Extracts every entry into the zip's own folder. It skips directory-only entries (empty
        /// file name) and any entry whose name contains ".ini". It returns the folder of the first
        /// file written, or "" if none was written. On an exception it shows the message and
        /// returns what it has so far, and files already extracted stay on disk.
        /// </summary>
        public string J_UnZipString(string FilePath, string password)
        {
            int num = 0;
            string str = string.Empty;
            try
            {
                string path = this.J_GetDirectoryName(FilePath);
                string str3 = this.J_GetFileName(FilePath);
                ZipEntry entry;
                string str4 = string.Empty;
                ZipInputStream stream = new ZipInputStream(File.OpenRead(FilePath));
                if (((password != null) && (password != string.Empty)))
                {
                    stream.Password = password;
                }
                while (((entry = stream.GetNextEntry()) != null))
                {
                    string fileName = Path.GetFileName(entry.Name);
                    if (path != "")
                    {
                        // Makes sure the base folder exists; repeating it for each entry is
                        // harmless.
                        Directory.CreateDirectory(path);
                    }
                    if ((fileName != string.Empty) && (entry.Name.IndexOf(".ini") < 0))
                    {
                        string name = path + Path.DirectorySeparatorChar + entry.Name;
                        // Removes a space right after a separator, e.g. "C:\App\UPDATE_DOWNLOAD\
                        // Reports\a.rpt" becomes "C:\App\UPDATE_DOWNLOAD\Reports\a.rpt".
                        name = name.Replace(Path.DirectorySeparatorChar + " ", Path.DirectorySeparatorChar.ToString());
                        // Entries whose resolved path leaves the base folder, such as one named
                        // "..\x.dll", are skipped without being written.
                        if (!IsWithinFolder(path, name))
                        {
                            continue;
                        }
                        string directoryName = Path.GetDirectoryName(name);
                        // num works as a one-time flag so that only the first extracted file's
                        // folder is returned.
                        if (num == 0)
                        {
                            str = directoryName;
                            num = 1;
                        }
                        if (!Directory.Exists(directoryName))
                        {
                            Directory.CreateDirectory(directoryName);
                        }
                        // File.Create replaces any existing file of the same name, so
                        // re-extracting overwrites the earlier copy.
                        FileStream stream2 = File.Create(name);
                        // Copies in 2048-byte chunks. Reading the ZipInputStream yields only the
                        // current entry's data and returns 0 at its end, which closes that output
                        // file.
                        byte[] buffer = new byte[0x800];
                        while (true)
                        {
                            int count = stream.Read(buffer, 0, buffer.Length);
                            if (count <= 0)
                            {
                                stream2.Close();
                                break;
                            }
                            stream2.Write(buffer, 0, count);
                        }
                    }
                }
                stream.Close();
                return str;
            }
            catch (Exception exception)
            {
                this.J_UserMessage(exception.Message);
                return str;
            }
        }

        /// <summary>
        /// Appending the separator keeps a sibling folder from passing as inside: with base
        /// "C:\App\UPDATE_DOWNLOAD", the root "C:\App\UPDATE_DOWNLOAD\" does not prefix
        /// "C:\App\UPDATE_DOWNLOAD2\x". GetFullPath resolves ".." before the case-insensitive
        /// prefix test.
        /// </summary>
        private static bool IsWithinFolder(string baseFolder, string filePath)
        {
            string root = Path.GetFullPath(baseFolder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(filePath).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// All J_UserMessage overloads end in one of the two full forms. By default they use
        /// J_pProjectName as caption, an OK button, the Asterisk icon and the first button as
        /// default.
        /// </summary>
        public DialogResult J_UserMessage(string DisplayText)
        {
            return this.J_UserMessage(DisplayText, this.J_pProjectName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        public DialogResult J_UserMessage(string DisplayText, MessageBoxButtons eMessageBoxButtons)
        {
            return this.J_UserMessage(DisplayText, this.J_pProjectName, eMessageBoxButtons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        public DialogResult J_UserMessage(string DisplayText, MessageBoxIcon eMessageBoxIcon)
        {
            return this.J_UserMessage(DisplayText, this.J_pProjectName, MessageBoxButtons.OK, eMessageBoxIcon, MessageBoxDefaultButton.Button1);
        }

        public DialogResult J_UserMessage(string DisplayText, MessageBoxButtons eMessageBoxButtons, MessageBoxIcon eMessageBoxIcon)
        {
            return this.J_UserMessage(DisplayText, this.J_pProjectName, eMessageBoxButtons, eMessageBoxIcon, MessageBoxDefaultButton.Button1);
        }

        public DialogResult J_UserMessage(string DisplayText, string ProjectName)
        {
            return this.J_UserMessage(DisplayText, ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        public DialogResult J_UserMessage(string DisplayText, string ProjectName, MessageBoxButtons eMessageBoxButtons)
        {
            return this.J_UserMessage(DisplayText, ProjectName, eMessageBoxButtons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        public DialogResult J_UserMessage(string DisplayText, string ProjectName, MessageBoxIcon eMessageBoxIcon)
        {
            return this.J_UserMessage(DisplayText, ProjectName, MessageBoxButtons.OK, eMessageBoxIcon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Uses J_pProjectName as the caption. Null or empty text shows nothing and returns
        /// DialogResult.None, so callers can pass an empty exception message without a blank box
        /// appearing.
        /// </summary>
        public DialogResult J_UserMessage(string DisplayText, MessageBoxButtons eMessageBoxButtons, MessageBoxIcon eMessageBoxIcon, MessageBoxDefaultButton eMessageBoxDefaultButton)
        {
            if (((DisplayText == "") || (DisplayText == null)))
            {
                return DialogResult.None;
            }
            return MessageBox.Show(DisplayText, this.J_pProjectName, eMessageBoxButtons, eMessageBoxIcon, eMessageBoxDefaultButton);
        }

        /// <summary>
        /// Same rule as the other full overload: empty or null text shows nothing and returns
        /// DialogResult.None.
        /// </summary>
        public DialogResult J_UserMessage(string DisplayText, string ProjectName, MessageBoxButtons eMessageBoxButtons, MessageBoxIcon eMessageBoxIcon, MessageBoxDefaultButton eMessageBoxDefaultButton)
        {
            if (((DisplayText == "") || (DisplayText == null)))
            {
                return DialogResult.None;
            }
            return MessageBox.Show(DisplayText, ProjectName, eMessageBoxButtons, eMessageBoxIcon, eMessageBoxDefaultButton);
        }

        /// <summary>
        /// Disposes the designer's component container before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The first tab holds the status label and progress bar for online
        /// updates, and the second holds the file picker shown when the server cannot be reached.
        /// It wires the button clicks, the events of both workers and the Shown event, which starts
        /// the whole update.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SysUpdateApplicationNew));
            this.tbcRegistration = new TabControl();
            this.tbpOnlineRegistration = new TabPage();
            this.panel1 = new Panel();
            this.grpOnline = new GroupBox();
            this.groupBox1 = new GroupBox();
            this.lblPrcnt = new Label();
            this.prgBar = new ProgressBar();
            this.lblOnlineStatus = new Label();
            this.lblPleaseWaitMessage1 = new Label();
            this.tbpOfflineRegistration = new TabPage();
            this.lblOfflineStatus = new Label();
            this.txtBrowser = new TextBox();
            this.BtnBrowser = new Button();
            this.label1 = new Label();
            this.pictureBox2 = new PictureBox();
            this.lblHeaderMessage = new Label();
            this.BtnCancel = new Button();
            this.BtnUpdate = new Button();
            this.BtnBack = new Button();
            this.textBox1 = new TextBox();
            this.label8 = new Label();
            this.textBox2 = new TextBox();
            this.label9 = new Label();
            this.textBox3 = new TextBox();
            this.label10 = new Label();
            this.label11 = new Label();
            this.pctLOGO = new PictureBox();
            this.bgwWorker = new BackgroundWorker();
            this.bgwWorkerFVU = new BackgroundWorker();
            this.lblVersion = new Label();
            this.tbcRegistration.SuspendLayout();
            this.tbpOnlineRegistration.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpOnline.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tbpOfflineRegistration.SuspendLayout();
            ((ISupportInitialize) this.pictureBox2).BeginInit();
            ((ISupportInitialize) this.pctLOGO).BeginInit();
            base.SuspendLayout();
            this.tbcRegistration.Controls.Add(this.tbpOnlineRegistration);
            this.tbcRegistration.Controls.Add(this.tbpOfflineRegistration);
            this.tbcRegistration.Location = new Point(2, 70);
            this.tbcRegistration.Name = "tbcRegistration";
            this.tbcRegistration.SelectedIndex = 0;
            this.tbcRegistration.Size = new Size(0x2cd, 330);
            this.tbcRegistration.TabIndex = 1;
            this.tbpOnlineRegistration.Controls.Add(this.panel1);
            this.tbpOnlineRegistration.Location = new Point(4, 0x16);
            this.tbpOnlineRegistration.Name = "tbpOnlineRegistration";
            this.tbpOnlineRegistration.Padding = new Padding(3);
            this.tbpOnlineRegistration.Size = new Size(0x2c5, 0x130);
            this.tbpOnlineRegistration.TabIndex = 0;
            this.tbpOnlineRegistration.Text = "SelectType";
            this.tbpOnlineRegistration.UseVisualStyleBackColor = true;
            this.panel1.BackColor = Color.SeaShell;
            this.panel1.Controls.Add(this.grpOnline);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x2c4, 0x12f);
            this.panel1.TabIndex = 1;
            this.grpOnline.Controls.Add(this.groupBox1);
            this.grpOnline.Controls.Add(this.lblOnlineStatus);
            this.grpOnline.Controls.Add(this.lblPleaseWaitMessage1);
            this.grpOnline.Location = new Point(9, 9);
            this.grpOnline.Name = "grpOnline";
            this.grpOnline.Size = new Size(690, 0x11c);
            this.grpOnline.TabIndex = 6;
            this.grpOnline.TabStop = false;
            this.groupBox1.Controls.Add(this.lblPrcnt);
            this.groupBox1.Controls.Add(this.prgBar);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupBox1.ForeColor = Color.Maroon;
            this.groupBox1.Location = new Point(10, 0xa9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2a0, 0x40);
            this.groupBox1.TabIndex = 70;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Progress";
            this.lblPrcnt.AutoSize = true;
            this.lblPrcnt.Location = new Point(13, 40);
            this.lblPrcnt.Name = "lblPrcnt";
            this.lblPrcnt.Size = new Size(50, 13);
            this.lblPrcnt.TabIndex = 0x94;
            this.lblPrcnt.Text = "lblPrcnt";
            this.prgBar.Location = new Point(9, 0x17);
            this.prgBar.Name = "prgBar";
            this.prgBar.Size = new Size(0x28d, 10);
            this.prgBar.TabIndex = 0x93;
            this.lblOnlineStatus.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblOnlineStatus.ForeColor = Color.Maroon;
            this.lblOnlineStatus.Location = new Point(0x10, 0x10);
            this.lblOnlineStatus.Name = "lblOnlineStatus";
            this.lblOnlineStatus.Size = new Size(0x214, 0x1d);
            this.lblOnlineStatus.TabIndex = 7;
            this.lblOnlineStatus.Text = "STATUS";
            this.lblOnlineStatus.TextAlign = ContentAlignment.MiddleLeft;
            this.lblPleaseWaitMessage1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblPleaseWaitMessage1.ForeColor = Color.Maroon;
            this.lblPleaseWaitMessage1.Location = new Point(590, 0x100);
            this.lblPleaseWaitMessage1.Name = "lblPleaseWaitMessage1";
            this.lblPleaseWaitMessage1.Size = new Size(0x5e, 0x19);
            this.lblPleaseWaitMessage1.TabIndex = 6;
            this.lblPleaseWaitMessage1.Text = "Please Wait..";
            this.lblPleaseWaitMessage1.TextAlign = ContentAlignment.MiddleLeft;
            this.lblPleaseWaitMessage1.Visible = false;
            this.tbpOfflineRegistration.BackColor = SystemColors.ButtonFace;
            this.tbpOfflineRegistration.BackgroundImageLayout = ImageLayout.Zoom;
            this.tbpOfflineRegistration.Controls.Add(this.lblOfflineStatus);
            this.tbpOfflineRegistration.Controls.Add(this.txtBrowser);
            this.tbpOfflineRegistration.Controls.Add(this.BtnBrowser);
            this.tbpOfflineRegistration.Controls.Add(this.label1);
            this.tbpOfflineRegistration.Controls.Add(this.pictureBox2);
            this.tbpOfflineRegistration.Location = new Point(4, 0x16);
            this.tbpOfflineRegistration.Name = "tbpOfflineRegistration";
            this.tbpOfflineRegistration.Padding = new Padding(3);
            this.tbpOfflineRegistration.Size = new Size(0x2c5, 0x130);
            this.tbpOfflineRegistration.TabIndex = 6;
            this.tbpOfflineRegistration.Text = "SucessfullyRegistered";
            this.lblOfflineStatus.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblOfflineStatus.ForeColor = Color.Black;
            this.lblOfflineStatus.Location = new Point(0x72, 0xd7);
            this.lblOfflineStatus.Name = "lblOfflineStatus";
            this.lblOfflineStatus.Size = new Size(0x214, 0x1d);
            this.lblOfflineStatus.TabIndex = 0x2a;
            this.lblOfflineStatus.Text = "STATUS";
            this.lblOfflineStatus.TextAlign = ContentAlignment.MiddleLeft;
            this.lblOfflineStatus.Visible = false;
            this.txtBrowser.BackColor = Color.White;
            this.txtBrowser.BorderStyle = BorderStyle.FixedSingle;
            this.txtBrowser.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtBrowser.Location = new Point(0x72, 0xbf);
            this.txtBrowser.Name = "txtBrowser";
            this.txtBrowser.ReadOnly = true;
            this.txtBrowser.Size = new Size(0x21d, 21);
            this.txtBrowser.TabIndex = 0x26;
            this.txtBrowser.TabStop = false;
            this.BtnBrowser.BackColor = Color.Silver;
            this.BtnBrowser.Cursor = Cursors.Hand;
            this.BtnBrowser.FlatStyle = FlatStyle.System;
            this.BtnBrowser.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.BtnBrowser.ForeColor = Color.Black;
            this.BtnBrowser.ImeMode = ImeMode.NoControl;
            this.BtnBrowser.Location = new Point(0x295, 0xbd);
            this.BtnBrowser.Name = "BtnBrowser";
            this.BtnBrowser.Size = new Size(30, 0x17);
            this.BtnBrowser.TabIndex = 0x27;
            this.BtnBrowser.Text = ".....";
            this.BtnBrowser.UseVisualStyleBackColor = false;
            this.BtnBrowser.Click += new EventHandler(this.BtnBrowser_Click);
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(0x6f, 0x30);
            this.label1.Name = "label1";
            this.label1.Size = new Size(370, 0x15);
            this.label1.TabIndex = 0x29;
            this.label1.Text = "Choose the application file to update in your application";
            this.pictureBox2.BackColor = SystemColors.Control;
            this.pictureBox2.Image = (Image) resources.GetObject("pictureBox2.Image");
            this.pictureBox2.Location = new Point(3, 6);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(0x69, 0x127);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 40;
            this.pictureBox2.TabStop = false;
            this.lblHeaderMessage.BorderStyle = BorderStyle.FixedSingle;
            this.lblHeaderMessage.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblHeaderMessage.ImageAlign = ContentAlignment.TopRight;
            this.lblHeaderMessage.Location = new Point(2, 1);
            this.lblHeaderMessage.Name = "lblHeaderMessage";
            this.lblHeaderMessage.Size = new Size(0x2cc, 0x5d);
            this.lblHeaderMessage.TabIndex = 2;
            this.BtnCancel.BackColor = Color.Lavender;
            this.BtnCancel.Cursor = Cursors.Hand;
            this.BtnCancel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.BtnCancel.ForeColor = Color.FromArgb(0, 0, 0x40);
            this.BtnCancel.ImeMode = ImeMode.NoControl;
            this.BtnCancel.Location = new Point(0x275, 0x1a2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new Size(0x53, 0x17);
            this.BtnCancel.TabIndex = 11;
            this.BtnCancel.Text = "&Cancel";
            this.BtnCancel.UseVisualStyleBackColor = false;
            this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);
            this.BtnUpdate.BackColor = Color.Lavender;
            this.BtnUpdate.Cursor = Cursors.Hand;
            this.BtnUpdate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.BtnUpdate.ForeColor = Color.FromArgb(0, 0, 0x40);
            this.BtnUpdate.ImeMode = ImeMode.NoControl;
            this.BtnUpdate.Location = new Point(540, 0x1a2);
            this.BtnUpdate.Name = "BtnUpdate";
            this.BtnUpdate.Size = new Size(0x53, 0x17);
            this.BtnUpdate.TabIndex = 10;
            this.BtnUpdate.Text = "&Update";
            this.BtnUpdate.UseVisualStyleBackColor = false;
            this.BtnUpdate.Visible = false;
            this.BtnUpdate.Click += new EventHandler(this.BtnUpdate_Click);
            this.BtnBack.BackColor = Color.Lavender;
            this.BtnBack.Cursor = Cursors.Hand;
            this.BtnBack.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.BtnBack.ForeColor = Color.FromArgb(0, 0, 0x40);
            this.BtnBack.ImeMode = ImeMode.NoControl;
            this.BtnBack.Location = new Point(12, 0x1a2);
            this.BtnBack.Name = "BtnBack";
            this.BtnBack.Size = new Size(0x53, 0x17);
            this.BtnBack.TabIndex = 12;
            this.BtnBack.Text = " < &Back";
            this.BtnBack.UseVisualStyleBackColor = false;
            this.BtnBack.Visible = false;
            this.textBox1.Location = new Point(0xcf, 120);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(0x125, 20);
            this.textBox1.TabIndex = 12;
            this.label8.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label8.ForeColor = Color.Teal;
            this.label8.Location = new Point(0x58, 0x79);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x75, 0x15);
            this.label8.TabIndex = 11;
            this.label8.Text = "Email";
            this.textBox2.Location = new Point(0xcf, 0x5e);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(0x125, 20);
            this.textBox2.TabIndex = 10;
            this.label9.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label9.ForeColor = Color.Teal;
            this.label9.Location = new Point(0x58, 0x5f);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x75, 0x15);
            this.label9.TabIndex = 9;
            this.label9.Text = "Licensee Name";
            this.textBox3.Location = new Point(0xcf, 0x44);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(0xb0, 20);
            this.textBox3.TabIndex = 8;
            this.label10.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label10.ForeColor = Color.Teal;
            this.label10.Location = new Point(0x58, 0x45);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x75, 0x15);
            this.label10.TabIndex = 7;
            this.label10.Text = "Enter Serial No.";
            this.label11.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label11.ForeColor = Color.Maroon;
            this.label11.Location = new Point(6, 0x10);
            this.label11.Name = "label11";
            this.label11.Size = new Size(550, 0x1d);
            this.label11.TabIndex = 6;
            this.pctLOGO.BackgroundImageLayout = ImageLayout.Center;
            this.pctLOGO.Image = (Image) resources.GetObject("pctLOGO.Image");
            this.pctLOGO.Location = new Point(0x24a, 15);
            this.pctLOGO.Name = "pctLOGO";
            this.pctLOGO.Size = new Size(0x80, 0x33);
            this.pctLOGO.TabIndex = 13;
            this.pctLOGO.TabStop = false;
            this.bgwWorker.WorkerReportsProgress = true;
            this.bgwWorker.WorkerSupportsCancellation = true;
            this.bgwWorker.DoWork += new DoWorkEventHandler(this.bgwWorker_DoWork);
            this.bgwWorker.ProgressChanged += new ProgressChangedEventHandler(this.bgwWorker_ProgressChanged);
            this.bgwWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwWorker_RunWorkerCompleted);
            this.bgwWorkerFVU.WorkerReportsProgress = true;
            this.bgwWorkerFVU.WorkerSupportsCancellation = true;
            this.bgwWorkerFVU.DoWork += new DoWorkEventHandler(this.bgwWorkerFVU_DoWork);
            this.bgwWorkerFVU.ProgressChanged += new ProgressChangedEventHandler(this.bgwWorkerFVU_ProgressChanged);
            this.bgwWorkerFVU.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwWorkerFVU_RunWorkerCompleted);
            this.lblVersion.ForeColor = Color.Gainsboro;
            this.lblVersion.Location = new Point(7, 0x1bc);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(0x58, 14);
            this.lblVersion.TabIndex = 14;
            this.lblVersion.Text = "label2";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(720, 0x1cf);
            base.Controls.Add(this.lblVersion);
            base.Controls.Add(this.pctLOGO);
            base.Controls.Add(this.BtnBack);
            base.Controls.Add(this.BtnCancel);
            base.Controls.Add(this.BtnUpdate);
            base.Controls.Add(this.lblHeaderMessage);
            base.Controls.Add(this.tbcRegistration);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SysUpdateApplicationNew";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "TDSMAN Updater";
            base.Shown += new EventHandler(this.SysUpdateApplication_Shown);
            this.tbcRegistration.ResumeLayout(false);
            this.tbpOnlineRegistration.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.grpOnline.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tbpOfflineRegistration.ResumeLayout(false);
            this.tbpOfflineRegistration.PerformLayout();
            ((ISupportInitialize) this.pictureBox2).EndInit();
            ((ISupportInitialize) this.pctLOGO).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Tries a DNS lookup of a public host name. If the lookup fails, the result is final only
        /// when proxy settings are off; with T_ProxySettings "Yes", T_CheckPROXY decides instead.
        /// </summary>
        public bool T_CheckInternetConnectivty()
        {
            try
            {
                IPHostEntry hostEntry = Dns.GetHostEntry("www.google.com");
                return true;
            }
            catch
            {
                if (this.T_ProxySettings != "Yes")
                {
                    return false;
                }
                if (this.T_CheckPROXY())
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// GetProxy returns the URI itself when the system default proxy would not be used for it;
        /// in that case this returns false. With stored settings on, both proxy builders must
        /// succeed. When a system proxy applies and no stored settings exist, it returns true. Any
        /// exception returns false.
        /// </summary>
        public bool T_CheckPROXY()
        {
            try
            {
                if (WebRequest.DefaultWebProxy.GetProxy(new Uri("http://www.product-updates.example")).ToString() == "http://www.product-updates.example/")
                {
                    return false;
                }
                if (this.T_ProxySettings == "Yes")
                {
                    if ((this.T_ConnectWebProxy() && this.T_ConnectFileTransferProxy()))
                    {
                        return true;
                    }
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same logic as T_CheckInternetConnectivty, but it resolves the update server's host name.
        /// </summary>
        public bool T_CheckServerTDSMAN()
        {
            try
            {
                IPHostEntry hostEntry = Dns.GetHostEntry("www.product-updates.example");
                return true;
            }
            catch (Exception)
            {
                if (this.T_ProxySettings != "Yes")
                {
                    return false;
                }
                if (this.T_CheckPROXY())
                {
                    return true;
                }
                return false;
            }
        }

        private void UpadateFVU()
        {
        }

        /// <summary>
        /// Runs on a worker thread, so it does not touch controls; progress goes through
        /// ReportProgress. The first request is made only to read Content-Length, which stays
        /// readable after the response is closed. The buffer is as large as the whole file, so the
        /// percentage is bytes so far over total, e.g. 2,000,000 of 8,000,000 bytes gives 25. An
        /// unknown length of -1 makes the allocation throw, and that exception arrives in
        /// RunWorkerCompleted as e.Error.
        /// </summary>
        private void bgwWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Uri uri = new Uri(this.UploadedLicensedEXEPath);
            HttpWebResponse response = (HttpWebResponse)((HttpWebRequest)WebRequest.Create(uri)).GetResponse();
            response.Close();
            long contentLength = response.ContentLength;
            long num2 = 0L;
            using (WebClient client = new WebClient())
            {
                using (Stream stream = client.OpenRead(new Uri(this.UploadedLicensedEXEPath)))
                {
                    // Saved under UploadedLicensedEXEName inside DownloadPath. FileMode.Create
                    // replaces an earlier copy, and the Shown handler has already emptied the
                    // folder's top-level files.
                    using (Stream stream2 = new FileStream(Path.Combine(this.DownloadPath, this.UploadedLicensedEXEName), FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        int count;
                        byte[] buffer = new byte[contentLength];
                        while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            stream2.Write(buffer, 0, count);
                            // The cancel check comes after the write, so the chunk just read is
                            // still saved before the loop stops.
                            if (this.bgwWorker.CancellationPending)
                            {
                                break;
                            }
                            num2 += count;
                            double num4 = num2;
                            double length = buffer.Length;
                            double d = num4 / length;
                            int num5 = (int)(d * 100.0);
                            this.bgwWorker.ReportProgress(num5);
                        }
                        stream2.Close();
                    }
                    stream.Close();
                }
            }
            // Setting e.Cancel is what makes RunWorkerCompleted see Cancelled instead of a normal
            // finish.
            if (this.bgwWorker.CancellationPending)
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Runs on the UI thread. The progress bar keeps its default 0 to 100 range, which matches
        /// the percentage computed in DoWork.
        /// </summary>
        private void bgwWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.lblPrcnt.Text = e.ProgressPercentage.ToString() + "%";
            this.prgBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Handles three outcomes: cancelled, failed, or downloaded. On success the order is:
        /// extract, make sure the main program is closed, delete the zip, copy the files into
        /// activeDir, record the update, then start the FVU worker.
        /// </summary>
        private void bgwWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                this.J_UserMessage("Import cancelled.");
                this.BtnCancel.Text = "E&xit";
                this.prgBar.Value = 0;
                this.lblPrcnt.Text = "";
            }
            else if (e.Error != null)
            {
                this.J_UserMessage(e.Error.Message);
                this.lblOnlineStatus.Text = "Updating Failed";
                this.BtnCancel.Text = "E&xit";
                this.lblPleaseWaitMessage1.Visible = false;
                this.Cursor = Cursors.Default;
                this.prgBar.Value = 0;
                this.lblPrcnt.Text = "";
            }
            else
            {
                // The zip sits in DownloadPath, so its contents are extracted there, next to it.
                this.J_UnZipString(Path.Combine(this.DownloadPath, this.UploadedLicensedEXEName));
                this.Cursor = Cursors.Default;
                this.lblOnlineStatus.Text = "Download Complete";
                this.lblOnlineStatus.Text = "Installing Updates";
                // The prompt appears only if a matching process is found. No aborts the update;
                // Yes leads to a second check below.
                if (this.J_IsProcessOpen(this.J_pProjectName) && (MessageBox.Show("Application is running.\nPlease close the application and press Yes.", this.J_pProjectName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No))
                {
                    this.lblOnlineStatus.Text = "Updating Failed";
                    this.BtnCancel.Text = "E&xit";
                    this.lblPleaseWaitMessage1.Visible = false;
                    this.Cursor = Cursors.Default;
                    this.prgBar.Value = 0;
                    base.Refresh();
                }
                else if (this.J_IsProcessOpen(this.J_pProjectName))
                {
                    this.lblOnlineStatus.Text = "Updating Failed";
                    MessageBox.Show("Updation Failed.\nApplication is still running.", this.J_pProjectName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.lblPleaseWaitMessage1.Visible = false;
                    this.Cursor = Cursors.Default;
                    this.prgBar.Value = 0;
                    base.Refresh();
                }
                else
                {
                    // The zip is deleted first so it is not copied into the installation along
                    // with the other top-level files.
                    File.Delete(Path.Combine(this.DownloadPath, this.UploadedLicensedEXEName));
                    // Only top-level files are copied, overwriting existing ones; of the
                    // subfolders, only Reports is handled, just below.
                    foreach (string str in Directory.GetFiles(this.DownloadPath))
                    {
                        File.Copy(str, Path.Combine(this.activeDir, Path.GetFileName(str)), true);
                    }
                    DirectoryInfo info = new DirectoryInfo(Path.Combine(this.DownloadPath, "Reports"));
                    if (info.Exists)
                    {
                        string path = Path.Combine(this.activeDir, "Reports");
                        bool flag = Directory.Exists(path);
                        if (!flag)
                        {
                            Directory.CreateDirectory(path);
                        }
                        foreach (string str3 in Directory.GetFiles(info.ToString()))
                        {
                            File.Copy(str3, Path.Combine(path, Path.GetFileName(str3)), true);
                        }
                    }
                    // strSerialNumber is filled only on the licensed path in Shown, so for a trial
                    // install an empty serial is recorded.
                    this.intUpdated = 1;
                    this.Registration.Save_Licensed_User_Update_Check_Detail_New('U', this.strSerialNumber, this.strFinancialYearVer, this.intEdition, Convert.ToDouble(this.strFileVersion), this.dblUploadedVersion);
                    this.lblPleaseWaitMessage1.Visible = false;
                    this.Cursor = Cursors.Default;
                    this.BtnCancel.Text = "E&xit";
                    this.lblOnlineStatus.Text = "";
                    // The FVU worker starts only after the application files were copied
                    // successfully. The download folder stays in place until that worker
                    // completes.
                    this.bgwWorkerFVU.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Collects the FA_YEAR values of MST_ASSESSMENT in ASST_ID order into an array sized by a
        /// prior COUNT query. For each year it asks the server for the latest FVU version and
        /// downloads it only when TDS_FVU_&lt;version&gt;\TDS_FVU_STANDALONE.jar is missing under
        /// the startup path, so a rerun fetches only what is absent. With no connectivity nothing
        /// is downloaded and the run still completes normally.
        /// </summary>
        private void bgwWorkerFVU_DoWork(object sender, DoWorkEventArgs e)
        {
            DMLService service = new DMLService();
            if (this.T_CheckInternetConnectivty())
            {
                this.strSQL = "SELECT COUNT(*) FROM MST_ASSESSMENT";
                int num = Convert.ToInt32(service.J_ExecSqlReturnScalar(this.strSQL));
                string[] strArray = new string[num];
                this.strSQL = "SELECT FA_YEAR FROM MST_ASSESSMENT ORDER BY ASST_ID";
                IDataReader reader = null;
                reader = service.J_ExecSqlReturnReader(this.strSQL);
                if (reader == null)
                {
                    // A null reader ends the work early; completion then treats it as a success
                    // with no FVU download.
                    return;
                }
                int index = 0;
                while (reader.Read())
                {
                    strArray[index] = reader["FA_YEAR"].ToString();
                    index++;
                }
                if (!this.T_CheckServerTDSMAN())
                {
                    this.J_UserMessage("www.product-updates.example server is down. Please try it later.");
                    this.Dispose();
                    this.Close();
                }
                for (int i = 0; i < strArray.Length; i++)
                {
                    string str = this.Registration.Get_Latest_FVU_Version(strArray[i]);
                    // For a version v this checks "<startup>\TDS_FVU_v\TDS_FVU_STANDALONE.jar";
                    // the jar's presence marks the package as already installed.
                    string str2 = Path.Combine(@"TDS_FVU_" + str, "TDS_FVU_STANDALONE.jar");
                    if (!File.Exists(Path.Combine(Application.StartupPath, str2)))
                    {
                        this.strFVUVersion = str;
                        string address = "http://product-updates.example/downloads/FVU_" + str + ".zip";
                        Uri uri2 = new Uri(address);
                        HttpWebResponse response = (HttpWebResponse)((HttpWebRequest)WebRequest.Create(uri2)).GetResponse();
                        response.Close();
                        long contentLength = response.ContentLength;
                        long num6 = 0L;
                        using (WebClient client = new WebClient())
                        {
                            using (Stream stream = client.OpenRead(new Uri(address)))
                            {
                                // This stream copy into DownloadPath\TDS_FVU_<version> drives the
                                // progress bar. The copy is removed later when the completion
                                // handler deletes DownloadPath.
                                using (Stream stream2 = new FileStream(Path.Combine(this.DownloadPath, "TDS_FVU_" + str), FileMode.Create, FileAccess.Write, FileShare.None))
                                {
                                    int count;
                                    byte[] buffer = new byte[contentLength];
                                    while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                                    {
                                        stream2.Write(buffer, 0, count);
                                        if (this.bgwWorkerFVU.CancellationPending)
                                        {
                                            break;
                                        }
                                        num6 += count;
                                        double num7 = num6;
                                        double length = buffer.Length;
                                        double d = num7 / length;
                                        int num8 = (int)(d * 100.0);
                                        this.bgwWorkerFVU.ReportProgress(num8);
                                    }
                                    stream2.Close();
                                }
                                stream.Close();
                            }
                            // A second download places FVU_<version>.zip in the startup folder.
                            // J_UnZipString extracts next to the zip, so the package lands under
                            // the startup path, and then the zip is deleted.
                            string str4 = "FVU_" + str + ".zip";
                            client.DownloadFile(address, Path.Combine(Application.StartupPath, str4));
                            this.J_UnZipString(Path.Combine(Application.StartupPath, str4));
                            File.Delete(Path.Combine(Application.StartupPath, str4));
                            this.intUpdateFVUProcessFlag = 1;
                        }
                    }
                }
            }
            // Marks the update as done whether or not any FVU package was needed.
            this.intUpdated = 1;
        }

        /// <summary>
        /// Runs on the UI thread. A value of 0 sets the downloading text and 100 sets the
        /// extracting text; an empty strFVUVersion gives the generic wording.
        /// </summary>
        private void bgwWorkerFVU_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 0)
            {
                if (this.strFVUVersion == "")
                {
                    this.lblOnlineStatus.Text = "Downloading latest FVU...";
                }
                else
                {
                    this.lblOnlineStatus.Text = "Downloading FVU " + this.strFVUVersion + "...";
                }
                this.lblPleaseWaitMessage1.Visible = true;
            }
            this.lblPrcnt.Text = e.ProgressPercentage.ToString() + "%";
            this.prgBar.Value = e.ProgressPercentage;
            if (e.ProgressPercentage == 100)
            {
                if (this.strFVUVersion == "")
                {
                    this.lblOnlineStatus.Text = "Extracting latest FVU...";
                }
                else
                {
                    this.lblOnlineStatus.Text = "Extracting FVU " + this.strFVUVersion + "...";
                }
            }
        }

        /// <summary>
        /// On success it deletes the whole download folder recursively, including the extracted
        /// update and the FVU stream copies, before reporting. The main executable is relaunched
        /// only if it exists in activeDir; otherwise the form stays open with its Exit button.
        /// </summary>
        private void bgwWorkerFVU_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                this.J_UserMessage("Update cancelled.");
                this.BtnCancel.Text = "E&xit";
                this.prgBar.Value = 0;
                this.lblPrcnt.Text = "";
            }
            else if (e.Error != null)
            {
                this.J_UserMessage(e.Error.Message);
                this.lblOnlineStatus.Text = "FVU update failed";
                this.BtnCancel.Text = "E&xit";
                this.lblPleaseWaitMessage1.Visible = false;
                this.Cursor = Cursors.Default;
                this.prgBar.Value = 0;
                this.lblPrcnt.Text = "";
            }
            else
            {
                Directory.Delete(this.DownloadPath, true);
                if (this.intUpdateFVUProcessFlag == 1)
                {
                    // A Label shows "&&" as a single ampersand, while MessageBox shows "&" as
                    // written, which is why the two strings differ.
                    this.lblOnlineStatus.Text = "Application && FVU successfully updated";
                    MessageBox.Show("Application & FVU successfully updated", this.J_pProjectName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    this.lblOnlineStatus.Text = "Application successfully updated";
                    MessageBox.Show("Application successfully updated", this.J_pProjectName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (File.Exists(Path.Combine(this.activeDir, this.J_pProjectName + ".exe")))
                {
                    this.Close();
                    this.Dispose();
                    Process.Start(Path.Combine(this.activeDir, this.J_pProjectName + ".exe"));
                }
            }
        }

        private bool ValidateFields()
        {
            try
            {
                return true;
            }
            catch (Exception exception)
            {
                this.J_UserMessage(exception.Message);
                return false;
            }
        }
        /// <summary>
        /// Entry point of the update. The info file must exist in the startup folder or the
        /// Personal folder; otherwise the user is told to start the updater from the main software
        /// and the form closes. When both exist, the startup folder copy is used.
        /// </summary>
        private void SysUpdateApplication_Shown(object sender, EventArgs e)
        {
            this.strUpdateInfoFile = Path.Combine(Application.StartupPath, this.strTempUpdate);
            this.strMyDocUpdateInfoFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), this.strTempUpdate);
            if (File.Exists(this.strUpdateInfoFile) || File.Exists(this.strMyDocUpdateInfoFile))
            {
                // The version label shows the updater's own major.minor file version.
                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Path.Combine(Application.StartupPath, "eLicensedUpdateApplication.exe"));
                this.lblVersion.Text = versionInfo.FileMajorPart.ToString() + "." + versionInfo.FileMinorPart.ToString();
                if (this.intUpdated <= 0)
                {
                    this.strUpdateInfoFile = Path.Combine(Application.StartupPath, this.strTempUpdate);
                    this.strMyDocUpdateInfoFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), this.strTempUpdate);
                    if (File.Exists(this.strUpdateInfoFile))
                    {
                        this.strInfoFile = this.strUpdateInfoFile;
                    }
                    else
                    {
                        this.strInfoFile = this.strMyDocUpdateInfoFile;
                    }
                    StreamReader reader = new StreamReader(this.strInfoFile);
                    this.strVersion = reader.ReadLine();
                    this.strFinancialYearVer = reader.ReadLine();
                    this.intEdition = Convert.ToInt32(reader.ReadLine());
                    this.strI = reader.ReadLine();
                    if (this.strI == "2")
                    {
                        this.strClientLink = "_Client";
                    }
                    // Example: "14" becomes "20" + "13" + "-14" = "2013-14", the same result
                    // J_GetFinancialYear gives.
                    this.strFinancialYear = "20" + Convert.ToString(Convert.ToInt32(this.strFinancialYearVer) - 1) + "-" + this.strFinancialYearVer;
                    // Edition 7 maps to "_Pro", 8 to "_ENT" and 17 to "_ENT_LITE"; every other
                    // code gets no suffix. The suffix appears in the registry subkey and the
                    // licensed download URL.
                    if (this.intEdition == 7)
                    {
                        this.strEditionSuffix = "_Pro";
                    }
                    else if (this.intEdition == 8)
                    {
                        this.strEditionSuffix = "_ENT";
                    }
                    else if (this.intEdition == 0x11)
                    {
                        this.strEditionSuffix = "_ENT_LITE";
                    }
                    else
                    {
                        this.strEditionSuffix = "";
                    }
                    // These static connection settings are set before any DMLService is created
                    // below, in GetSetup, or in the FVU worker. Editions 8 and 17 use SQL Server;
                    // all others use the Access file, with strClientLink picking the browser
                    // application type.
                    if ((this.intEdition == 8) || (this.intEdition == 0x11))
                    {
                        Classes.J_Var.J_pDatabaseType = J_DatabaseType.SqlServer;
                        Classes.J_Var.J_pConnectionProviderType = J_ConnectionProviderType.Sql;
                        Classes.J_Var.J_pApplicationType = J_ApplicationType.StandAlone_Network;
                        Classes.J_Var.J_pXmlConnectionFileName = "JCSCON";
                    }
                    else if (this.strClientLink == "")
                    {
                        Classes.J_Var.J_pMsAccessDatabaseName = "TDSMAN.mdb";
                        Classes.J_Var.J_pApplicationType = J_ApplicationType.StandAlone_SingleMachine;
                        Classes.J_Var.J_pDatabaseType = J_DatabaseType.MsAccess;
                        Classes.J_Var.J_pConnectionProviderType = J_ConnectionProviderType.OleDb;
                        Classes.J_Var.J_pXmlConnectionFileName = "JCSCON";
                    }
                    else
                    {
                        Classes.J_Var.J_pMsAccessDatabaseName = "TDSMAN.mdb";
                        Classes.J_Var.J_pApplicationType = J_ApplicationType.StandAlone_SingleMachineBrowser;
                        Classes.J_Var.J_pDatabaseType = J_DatabaseType.MsAccess;
                        Classes.J_Var.J_pConnectionProviderType = J_ConnectionProviderType.OleDb;
                        Classes.J_Var.J_pXmlConnectionFileName = "JCSCON";
                    }
                    DMLService service = new DMLService();
                    // If the connection cannot be opened, the user is warned and the handler
                    // returns, leaving the form open with no update started.
                    if (!service.J_ValidateConnection())
                    {
                        service.Dispose();
                        this.J_UserMessage("Database Connection Failed.", MessageBoxIcon.Exclamation);
                        return;
                    }
                    // Proxy settings are loaded before the connectivity checks because those
                    // checks consult T_ProxySettings.
                    this.GetSetup();
                    reader.Close();
                    reader.Dispose();
                    if (this.T_CheckInternetConnectivty())
                    {
                        if (this.T_CheckServerTDSMAN())
                        {
                            this.lblPrcnt.Text = "";
                            this.lblPleaseWaitMessage1.Visible = true;
                            this.tbcRegistration.SelectTab(this.tbpOnlineRegistration);
                            this.BtnUpdate.Visible = false;
                            this.lblOnlineStatus.Text = "Checking for Updates...";
                            FileVersionInfo info2 = FileVersionInfo.GetVersionInfo(Path.Combine(Application.StartupPath, this.J_pProjectName + ".exe"));
                            this.strFileVersion = info2.FileMajorPart.ToString() + "." + info2.FileMinorPart.ToString();
                            // Returns the server's latest version as a double and sets the
                            // suspended and inactive flags through out parameters. strVersion must
                            // parse as an integer here.
                            this.dblUploadedVersion = this.Registration.Get_LatestUpdates_New(Convert.ToInt32(this.strVersion), this.strFinancialYear, this.intEdition, out this.intUpdateProcessFlag, out this.intInactiveFlag);
                            if (this.intUpdateProcessFlag == 1)
                            {
                                base.Refresh();
                                this.lblOnlineStatus.Text = "Update suspended";
                                // Steps the bar across its range so it shows full before the stop
                                // message appears.
                                int minimum = this.prgBar.Minimum;
                                while (minimum <= this.prgBar.Maximum)
                                {
                                    this.prgBar.PerformStep();
                                    minimum++;
                                }
                                this.lblPleaseWaitMessage1.Visible = false;
                                this.BtnCancel.Text = "E&xit";
                                this.J_UserMessage("Update process is temporarily suspended.\nPlease Try after some time.");
                                return;
                            }
                            else if (this.intInactiveFlag == 1)
                            {
                                base.Refresh();
                                this.lblOnlineStatus.Text = "Update failed";
                                int num = this.prgBar.Minimum;
                                while (num <= this.prgBar.Maximum)
                                {
                                    this.prgBar.PerformStep();
                                    num++;
                                }
                                this.lblPleaseWaitMessage1.Visible = false;
                                this.BtnCancel.Text = "E&xit";
                                this.J_UserMessage("This software cannot be updated.\nPlease contact our Helpdesk");
                                return;
                            }
                            else
                            {
                                this.FinancialYearVersionUpdt = "";
                                // Licensed path. The registry subkey omits the year for year "12"
                                // and adds it in brackets otherwise, e.g. edition 8 and year "14"
                                // give PackageName + "_ENT(2013-14)". The serial is read from that
                                // key and the check is recorded as 'C'.
                                if (Convert.ToInt32(this.strVersion) == 0)
                                {
                                    if (this.strFinancialYearVer == "12")
                                    {
                                        this.FinancialYearVersionUpdt = this.PackageName + this.strEditionSuffix;
                                    }
                                    else
                                    {
                                        this.FinancialYearVersionUpdt = this.PackageName + this.strEditionSuffix + "(" + this.strFinancialYear + ")";
                                    }
                                    this.strSerialNumber = this.J_GetRegistryKeyValue(this.CompanyName + @"\" + this.FinancialYearVersionUpdt, "Serial_No");
                                    this.Registration.Save_Licensed_User_Update_Check_Detail_New('C', this.strSerialNumber, this.strFinancialYearVer, this.intEdition, Convert.ToDouble(this.strFileVersion), this.dblUploadedVersion);
                                }
                                string str2 = "FALSE";
                                // An Upgrade value of "TRUE", in any case, forces a download even
                                // when no newer version exists. On the trial path
                                // FinancialYearVersionUpdt is empty, so the key looked up is
                                // CompanyName followed by a backslash.
                                str2 = this.J_GetRegistryKeyValue(this.CompanyName + @"\" + this.FinancialYearVersionUpdt, "Upgrade");
                                // Compares major.minor as numbers, e.g. an installed "5.2" against
                                // an uploaded 5.3 starts a download.
                                if ((Convert.ToDouble(this.strFileVersion) < this.dblUploadedVersion) || (str2.ToUpper() == "TRUE"))
                                {
                                    if (str2.ToUpper() == "TRUE")
                                    {
                                        CommonService service2 = new CommonService();
                                        // The Upgrade flag is reset to "False" before downloading,
                                        // so a forced upgrade happens only once.
                                        service2.J_CreateRegistryKey(this.CompanyName, this.FinancialYearVersionUpdt, "Upgrade", "False");
                                    }
                                    this.lblOnlineStatus.Text = "Downloading Updates...";
                                    this.activeDir = Application.StartupPath;
                                    // The download folder is startup\UPDATE_DOWNLOAD\. Its
                                    // top-level files are removed first so stale files are not
                                    // copied into the installation after extraction.
                                    this.DownloadPath = Path.Combine(this.activeDir, "UPDATE_DOWNLOAD" + Path.DirectorySeparatorChar);
                                    if (!Directory.Exists(this.DownloadPath))
                                    {
                                        Directory.CreateDirectory(this.DownloadPath);
                                    }
                                    foreach (string path in Directory.GetFiles(this.DownloadPath))
                                    {
                                        File.Delete(path);
                                    }
                                    if (Convert.ToInt32(this.strVersion) == 0)
                                    {
                                        // The licensed URL carries the edition suffix and client
                                        // link, but the local file name does not; the licensed and
                                        // trial local names differ only by "_Trial".
                                        this.UploadedLicensedEXEPath = "http://product-updates.example/downloads/" + this.J_pProjectName + this.strEditionSuffix + this.strClientLink + "_" + this.strFinancialYear + "_Update" + this.strEditionBit + ".zip";
                                        this.UploadedLicensedEXEName = this.J_pProjectName + "_" + this.strFinancialYear + "_Update" + this.strEditionBit;
                                        // RunWorkerAsync returns at once, so this handler finishes
                                        // and sets intUpdated while the download continues in the
                                        // background.
                                        this.bgwWorker.RunWorkerAsync();
                                    }
                                    else
                                    {
                                        // The trial URL depends only on the financial year, not on
                                        // the edition or client link.
                                        this.UploadedLicensedEXEPath = "http://product-updates.example/downloads/" + this.J_pProjectName + "_" + this.strFinancialYear + "_Trial_Update.zip";
                                        this.UploadedLicensedEXEName = this.J_pProjectName + "_" + this.strFinancialYear + "_Trial_Update";
                                        this.bgwWorker.RunWorkerAsync();
                                    }
                                }
                                else
                                {
                                    this.lblOnlineStatus.Text = "No Updates available";
                                    this.J_UserMessage("No Updates available");
                                    this.BtnCancel.Text = "E&xit";
                                    base.Refresh();
                                    this.lblPleaseWaitMessage1.Visible = false;
                                }
                            }
                        }
                        else
                        {
                            // With no internet, or an unreachable server, the offline tab is shown
                            // and BtnUpdate becomes visible.
                            this.tbcRegistration.SelectTab(this.tbpOfflineRegistration);
                            this.BtnUpdate.Visible = true;
                        }
                    }
                    else
                    {
                        this.tbcRegistration.SelectTab(this.tbpOfflineRegistration);
                        this.BtnUpdate.Visible = true;
                    }
                    this.intUpdated = 1;
                }
            }
            else
            {
                this.lblPrcnt.Text = "";
                // Uses the overload with a custom caption. The form closes right after, since
                // there is no update information to act on.
                this.J_UserMessage("Please call the update application from the software using the utilities menu.", "TDSMAN Update");
                this.Close();
                this.Dispose();
            }
        }
    }
}
