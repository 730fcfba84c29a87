/*
 * xUnit tests that drive frmPrincipal the way a user would, reading and setting its private
 * controls by field name through reflection and pressing its buttons. A Windows Forms timer
 * answers each modal window a button opens and reports that window's caption. Each test gets its
 * own random temp folder, in which helpers build KB folders holding Query Viewer object and query
 * files and destination folders. Afterwards the tests read the merged XML files and the saved
 * Configuration.xml. That configuration file lives beside the running executable and is shared by
 * every test, so Dispose deletes it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace PriraVik.Tests
{
    public class frmPrincipalTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh random folder
        /// here.
        /// </summary>
        private readonly string _Root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string _ConfigPath = Path.Combine(Application.StartupPath, "Configuration.xml");
        /// <summary>
        /// Null until Open runs, which is why Dispose uses ?.
        /// </summary>
        private frmPrincipal _Form;

        public frmPrincipalTests()
        {
            Directory.CreateDirectory(_Root);
        }

        /// <summary>
        /// The form is disposed before its configuration is removed. A Configuration.xml directory
        /// (created by the error test) is empty, so a non-recursive delete is enough.
        /// </summary>
        public void Dispose()
        {
            _Form?.Dispose();
            if (File.Exists(_ConfigPath)) File.Delete(_ConfigPath);
            if (Directory.Exists(_ConfigPath)) Directory.Delete(_ConfigPath);
            Directory.Delete(_Root, true);
        }

        #region Jobs
        [Fact]
        public void Start_FillsGridAndDestinationsFromConfiguration()
        {
            File.WriteAllText(_ConfigPath, "<Configurations><KbPaths><Path>C:\\kbA\\</Path><Path>C:\\kbB\\</Path></KbPaths>"
                + "<OraclePath>C:\\ora</OraclePath><PostPath>C:\\post</PostPath><SqlPath>C:\\sql</SqlPath></Configurations>");

            // The file is written before Open because the test expects the form to load it when
            // created or shown.
            Open();

            Assert.Equal(new[] { "C:\\kbA\\", "C:\\kbB\\" }, GridPaths());
            Assert.Equal(new[] { "C:\\ora", "C:\\post", "C:\\sql" },
                new[] { "txtDestinoOracle", "txtDestinoPost", "txtDestinoSQL" }.Select(box => Get<TextBox>(box).Text));
        }

        [Fact]
        public void Adicionar_AddsTheTypedOrPickedFolderWithBackslash()
        {
            Open();
            // Set before the click so the folder that is picked is known in advance.
            Get<FolderBrowserDialog>("fbdKbPath").SelectedPath = _Root;

            Assert.NotNull(Click("btnSearchPath"));
            Click("btnAdd");
            Get<TextBox>("txtKbPath").Text = "C:\\kbB\\";
            Click("btnAdd");

            // The picked folder is expected to gain a trailing backslash, while "C:\kbB\", typed
            // with one already, is kept as is.
            Assert.Equal(new[] { _Root + "\\", "C:\\kbB\\" }, GridPaths());
            Assert.Equal("", Get<TextBox>("txtKbPath").Text);
        }

        [Fact]
        public void RowHeaderDoubleClick_RemovesTheKbFromGridAndSavedList()
        {
            Open();
            AddKb("C:\\kbA");
            AddKb("C:\\kbB");

            DataGridView grid = Get<DataGridView>("dgvKnowledgeBases");
            // The protected handler is called through reflection. Column -1 is the row header and
            // row 0 is the first row, C:\kbA\, and the mouse data describes a left double click.
            typeof(DataGridView).GetMethod("OnRowHeaderMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(-1, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)) });

            Assert.Equal(new[] { "C:\\kbB\\" }, GridPaths());
            // Processing with no destination filled in is still expected to succeed and to save
            // the list, which must no longer contain kbA.
            Assert.Equal("Sucesso!", Click("btnProcessFiles"));
            Assert.Equal(new[] { "C:\\kbB\\" }, SavedPaths());
        }

        [Fact]
        public void DestinationButtons_PutThePickedFolderInTheirBox()
        {
            Open();
            foreach (string name in new[] { "Oracle", "Post", "SQL" })
            {
                // All three destination buttons share the fbdKbPath dialog, so its SelectedPath is
                // reset to a new folder before each click.
                Get<FolderBrowserDialog>("fbdKbPath").SelectedPath = Directory.CreateDirectory(Path.Combine(_Root, name)).FullName;
                Assert.NotNull(Click("btn" + name));
                Assert.Equal(Path.Combine(_Root, name), Get<TextBox>("txtDestino" + name).Text);
            }
        }

        [Fact]
        public void ProcessarArquivos_MergesObjectsAndQueriesOfEveryKb()
        {
            // Both KBs write every id as 9, and Vendas appears in both.
            WriteKb("kbA", "DATA005", "Query:Vendas", "Chart:Grafico");
            WriteKb("kbB", "DATA005", "Query:Vendas", "Query:Estoque");
            Open();
            AddKb(Path.Combine(_Root, "kbA"));
            AddKb(Path.Combine(_Root, "kbB"));
            Get<TextBox>("txtDestinoOracle").Text = Destination("ora");

            Assert.Equal("Sucesso!", Click("btnProcessFiles"));

            // Objects are expected once per type and name, with ids counting from 1 within each
            // type: Chart Grafico 1, Query Vendas 1, Query Estoque 2.
            Assert.Equal(new[] { "Chart:Grafico:1", "Query:Vendas:1", "Query:Estoque:2" }, Read("ora", "Object"));
            // Every query of every KB is kept, duplicates included, each taking the renumbered id
            // of its object.
            Assert.Equal(new[] { "Vendas:1", "Grafico:1", "Vendas:1", "Estoque:2" }, Read("ora", "Query"));
            Assert.Equal(new[] { Path.Combine(_Root, "kbA") + "\\", Path.Combine(_Root, "kbB") + "\\" }, SavedPaths());
        }

        [Fact]
        public void TrocarVersao_SwitchesTheVersionThatIsMergedAndSaved()
        {
            // Only the newer version exists on disk; the grid starts with the 20240101 folder,
            // which is never created.
            WriteKb("kbA-20250202", "DATA005", "Query:Nova");
            Open();
            AddKb(Path.Combine(_Root, "kbA-20240101"));
            Get<TextBox>("txtDestinoOracle").Text = Destination("ora");

            // The answer is typed into the version dialog's single TextBox before its accept
            // button is pressed.
            Assert.NotNull(Click("btnTrocarVersao", "20250202"));

            string switched = Path.Combine(_Root, "kbA-20250202") + "\\";
            Assert.Equal(new[] { switched }, GridPaths());
            Assert.Equal("Sucesso!", Click("btnProcessFiles"));
            Assert.Equal(new[] { "Query:Nova:1" }, Read("ora", "Object"));
            Assert.Equal(new[] { switched }, SavedPaths());
        }
        #endregion

        #region Rules and error paths
        [Fact]
        public void ProcessarArquivos_SkipsEmptyDestinationsAndKbsWithoutTheFile()
        {
            // kbA's files sit under DATA006, which the SQL merge is expected to read; kbB is an
            // empty folder without the files.
            WriteKb("kbA", "DATA006", "Query:Vendas");
            Directory.CreateDirectory(Path.Combine(_Root, "kbB"));
            Open();
            AddKb(Path.Combine(_Root, "kbA"));
            AddKb(Path.Combine(_Root, "kbB"));
            Get<TextBox>("txtDestinoSQL").Text = Destination("sql");

            Assert.Equal("Sucesso!", Click("btnProcessFiles"));

            Assert.Equal(new[] { "Query:Vendas:1" }, Read("sql", "Object"));
            Assert.Equal(new[] { "Vendas:1" }, Read("sql", "Query"));
        }

        [Fact]
        public void ProcessarArquivos_ShowsErroAndStaysUsable_WhenAStepFails()
        {
            Open();
            AddKb("C:\\kbA");
            // The temp root has no private subfolder, and C:\kbA is never created.
            Get<TextBox>("txtDestinoPost").Text = _Root;

            Assert.Equal("Erro!", Click("btnProcessFiles"));

            Get<TextBox>("txtDestinoPost").Text = "";
            // A directory where the configuration file should be makes saving fail; Dispose
            // removes it.
            Directory.CreateDirectory(_ConfigPath);
            Assert.Equal("Erro!", Click("btnProcessFiles"));

            AddKb("C:\\kbB");
            Assert.Equal(new[] { "C:\\kbA\\", "C:\\kbB\\" }, GridPaths());
        }
        #endregion

        #region Helpers
        private void Open()
        {
            _Form = new frmPrincipal();
            _Form.Show();
        }

        private T Get<T>(string field)
        {
            // A wrong field name gives a null FieldInfo and a NullReferenceException; a wrong type
            // throws InvalidCastException.
            return (T)typeof(frmPrincipal).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_Form);
        }

        // Clicks the button and answers the modal window that it opens, as a user would; returns that window's caption.
        private string Click(string button, string answer = null)
        {
            string caption = null;
            // This timer ticks on the UI thread. While PerformClick is blocked in a modal window,
            // that window's message loop runs the ticks. If no modal window opens, caption stays
            // null.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (dialog == null) return;
                    // Stopped first so a later tick cannot press the button of another window.
                    timer.Stop();
                    caption = dialog.Text;
                    // Single throws unless the window has exactly one top-level TextBox.
                    if (answer != null) dialog.Controls.OfType<TextBox>().Single().Text = answer;
                    // The window must have an AcceptButton, or this line throws.
                    dialog.AcceptButton.PerformClick();
                };
                timer.Start();
                Get<Button>(button).PerformClick();
            }
            return caption;
        }

        private void AddKb(string path)
        {
            Get<TextBox>("txtKbPath").Text = path;
            Click("btnAdd");
        }

        private string[] GridPaths()
        {
            // Rows are read in grid order from the KB column; a row with an empty cell would throw
            // on ToString.
            return Get<DataGridView>("dgvKnowledgeBases").Rows.Cast<DataGridViewRow>().Select(row => row.Cells["KB"].Value.ToString()).ToArray();
        }

        private string[] SavedPaths()
        {
            XmlDocument config = new XmlDocument();
            config.Load(_ConfigPath);
            // Every Path element in the document counts, in document order.
            return config.GetElementsByTagName("Path").Cast<XmlElement>().Select(path => path.InnerText).ToArray();
        }

        // Writes a KB's Query Viewer files, one object and one query for each "type:name", with ids that the merge must renumber.
        private void WriteKb(string kb, string data, params string[] objects)
        {
            // Files go under kb\data\web\private, the layout the merge is expected to read.
            string dir = Directory.CreateDirectory(Path.Combine(_Root, kb, data, "web", "private")).FullName;
            // For example, "Query:Vendas" becomes type Query and name Vendas, giving one Object
            // and one Query entry.
            string[][] parts = objects.Select(obj => obj.Split(':')).ToArray();
            File.WriteAllText(Path.Combine(dir, "GeneXus.Programs.QueryViewerObjects.xml"), "<Objects xmlns=\"qv\">"
                + string.Concat(parts.Select(p => "<Object type=\"" + p[0] + "\" id=\"9\" name=\"" + p[1] + "\"><DefaultOutput type=\"Table\" /></Object>")) + "</Objects>");
            File.WriteAllText(Path.Combine(dir, "GeneXus.Programs.QueryViewerQueries.xml"), "<Queries xmlns=\"qv\">"
                + string.Concat(parts.Select(p => "<Query id=\"9\" name=\"" + p[1] + "\"><Sql>select 1</Sql></Query>")) + "</Queries>");
        }

        private string Destination(string name)
        {
            // Returns the destination folder itself; the merged files are expected in its private
            // subfolder, where Read looks.
            return Directory.CreateDirectory(Path.Combine(_Root, name, "private")).Parent.FullName;
        }

        private string[] Read(string destination, string tag)
        {
            XmlDocument merged = new XmlDocument();
            merged.Load(Path.Combine(_Root, destination, "private", tag == "Object" ? "GeneXus.Programs.QueryViewerObjects.xml" : "GeneXus.Programs.QueryViewerQueries.xml"));
            // Objects are formatted "type:name:id" and queries "name:id", so one assertion checks
            // names, order and renumbered ids together.
            return merged.GetElementsByTagName(tag).Cast<XmlElement>()
                .Select(el => (tag == "Object" ? el.GetAttribute("type") + ":" : "") + el.GetAttribute("name") + ":" + el.GetAttribute("id")).ToArray();
        }
        #endregion
    }
}
