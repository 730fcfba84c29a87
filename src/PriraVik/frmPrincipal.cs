/*
 * Merges object and query XML files from several source folders into one pair of files per
 * destination, with one pass for each of three fixed subfolders. Each pass reads every object and
 * writes them without repeated names, numbered within each type, which stores each object's new
 * id. It then reads every query, gives each the id of the object with the same name, and writes
 * them. _Objects and _Queries are shared between passes and are cleared before each one. The
 * folder list and the three destinations persist in Configuration.xml beside the executable; it is
 * loaded at start and saved after a successful run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace PriraVik
{
    public partial class frmPrincipal : Form
    {
        private const string OBJECT_FILENAME = "GeneXus.Programs.QueryViewerObjects.xml";
        private const string QUERY_FILENAME = "GeneXus.Programs.QueryViewerQueries.xml";
        /// <summary>
        /// Subfolders inserted between a source folder and WEB_PATH, one per pass; a source folder
        /// must end in a backslash for the concatenation to form a valid path.
        /// </summary>
        private const string PATH_ORACLE = @"DATA005\";
        private const string PATH_SQL = @"DATA006\";
        private const string PATH_POST = @"DATA008\";
        private const string WEB_PATH = @"web\private\";

        /// <summary>
        /// Filled during a pass and emptied by PrepareForExecution; SearchID reads _Objects only
        /// after SaveToObjectFile has assigned their ids.
        /// </summary>
        private List<XmlObject> _Objects = new List<XmlObject>();
        private List<XmlQuery> _Queries = new List<XmlQuery>();

        /// <summary>
        /// Source folders, normally each ending in a backslash; the grid rows mirror this list by
        /// index.
        /// </summary>
        private List<string> _KnowledgeBases = new List<string>();

        private DataTable _Data = new DataTable();

        public frmPrincipal()
        {
            InitializeComponent();

            // The column must exist before LoadConfiguration calls LoadGrid, which binds the grid
            // and styles the column by the name KB.
            _Data.Columns.Add("KB", typeof(string));

            LoadConfiguration();
        }

        #region Process
        /// <summary>
        /// Runs the three passes in order. Any exception stops the run at that point, skips saving
        /// the configuration and is shown in a message box, while files already written by earlier
        /// passes stay as written.
        /// </summary>
        private void btnProcessFiles_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing before each pass keeps one destination's objects and queries out of the
                // next.
                PrepareForExecution();
                ProcessOracle();

                PrepareForExecution();
                ProcessPost();

                PrepareForExecution();
                ProcessSQL();

                SaveConfiguration();

                MessageBox.Show("Os arquivos foram mesclados com sucesso!", "Sucesso!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void PrepareForExecution()
        {
            _Objects.Clear();
            _Queries.Clear();
        }

        #region Configuration
        private void LoadConfiguration()
        {
            XmlDocument xmlConfig = new XmlDocument();
            // The path lies beside the executable, and a separator is added only when the startup
            // path lacks one.
            string strConfigPath = Application.StartupPath + (Application.StartupPath.EndsWith(@"\") ? "" : @"\") + "Configuration.xml";

            if (File.Exists(strConfigPath))
            {
                xmlConfig.Load(strConfigPath);

                foreach (XmlElement xmlEl in xmlConfig.GetElementsByTagName("Path"))
                {
                    _KnowledgeBases.Add(xmlEl.InnerText);
                }

                LoadGrid();

                // When the file exists it must contain OraclePath, PostPath and SqlPath elements;
                // if one is absent the indexer yields null and the constructor throws.
                txtDestinoOracle.Text = xmlConfig.GetElementsByTagName("OraclePath")[0].InnerText;
                txtDestinoPost.Text = xmlConfig.GetElementsByTagName("PostPath")[0].InnerText;
                txtDestinoSQL.Text = xmlConfig.GetElementsByTagName("SqlPath")[0].InnerText;
            }
        }

        /// <summary>
        /// Rewrites the whole file with the same element names LoadConfiguration reads, so the two
        /// methods must change together.
        /// </summary>
        private void SaveConfiguration()
        {
            XmlDocument xmlConfig = new XmlDocument();
            string strConfigPath = Application.StartupPath + (Application.StartupPath.EndsWith(@"\") ? "" : @"\") + "Configuration.xml";

            XmlElement rootElement = xmlConfig.CreateElement("Configurations");

            xmlConfig.AppendChild(rootElement);

            XmlNode kbPaths = xmlConfig.CreateElement("KbPaths");

            foreach (string kbPath in _KnowledgeBases)
            {
                XmlElement xmlKb = xmlConfig.CreateElement("Path");
                xmlKb.InnerText = kbPath;

                kbPaths.AppendChild(xmlKb);
            }

            xmlConfig.DocumentElement.AppendChild(kbPaths);


            XmlElement xmlOracle = xmlConfig.CreateElement("OraclePath");
            xmlOracle.InnerText = txtDestinoOracle.Text;
            XmlElement xmlPost = xmlConfig.CreateElement("PostPath");
            xmlPost.InnerText = txtDestinoPost.Text;
            XmlElement xmlSql = xmlConfig.CreateElement("SqlPath");
            xmlSql.InnerText = txtDestinoSQL.Text;

            xmlConfig.DocumentElement.AppendChild(xmlOracle);
            xmlConfig.DocumentElement.AppendChild(xmlPost);
            xmlConfig.DocumentElement.AppendChild(xmlSql);

            xmlConfig.Save(strConfigPath);
        }
        #endregion
        #region Oracle
        private void ProcessOracle()
        {
            // An empty destination skips the pass; otherwise files go under a private subfolder of
            // it, and absent source files are skipped.
            if (txtDestinoOracle.Text != "")
            {
                // Vai no XML de Objects e pega todos os objetos
                string DestinationPath = txtDestinoOracle.Text + (txtDestinoOracle.Text.EndsWith(@"\") ? "" : @"\") + @"private\";
                foreach (string kb in _KnowledgeBases)
                {
                    string StrXmlPath = kb + PATH_ORACLE + WEB_PATH + OBJECT_FILENAME;

                    if (File.Exists(StrXmlPath))
                    {
                        TransformToObject(StrXmlPath);
                    }
                }

                // Objects are written before queries are read because writing assigns the ids that
                // SearchID looks up.
                SaveToObjectFile(DestinationPath + OBJECT_FILENAME);

                // Depois vai pegar todas as queries que referenciam esses objetos
                foreach (string kb in _KnowledgeBases)
                {
                    string StrXmlPath = kb + PATH_ORACLE + WEB_PATH + QUERY_FILENAME;

                    if (File.Exists(StrXmlPath))
                    {
                        TransformToQuery(StrXmlPath);
                    }
                }

                SaveToQueryFile(DestinationPath + QUERY_FILENAME);
            }
        }
        #endregion
        #region Post
        /// <summary>
        /// Same steps as ProcessOracle, using PATH_POST and txtDestinoPost.
        /// </summary>
        private void ProcessPost()
        {
            if (txtDestinoPost.Text != "")
            {
                // Vai no XML de Objects e pega todos os objetos
                string DestinationPath = txtDestinoPost.Text + (txtDestinoPost.Text.EndsWith(@"\") ? "" : @"\") + @"private\";
                foreach (string kb in _KnowledgeBases)
                {
                    string StrXmlPath = kb + PATH_POST + WEB_PATH + OBJECT_FILENAME;

                    if (File.Exists(StrXmlPath))
                    {
                        TransformToObject(StrXmlPath);
                    }
                }

                SaveToObjectFile(DestinationPath + OBJECT_FILENAME);

                // Depois vai pegar todas as queries que referenciam esses objetos
                foreach (string kb in _KnowledgeBases)
                {
                    string StrXmlPath = kb + PATH_POST + WEB_PATH + QUERY_FILENAME;

                    if (File.Exists(StrXmlPath))
                    {
                        TransformToQuery(StrXmlPath);
                    }
                }

                SaveToQueryFile(DestinationPath + QUERY_FILENAME);
            }
        }
        #endregion
        #region SQL
        /// <summary>
        /// Same steps as ProcessOracle, using PATH_SQL and txtDestinoSQL.
        /// </summary>
        private void ProcessSQL()
        {
            if (txtDestinoSQL.Text != "")
            {
                // Vai no XML de Objects e pega todos os objetos
                string DestinationPath = txtDestinoSQL.Text + (txtDestinoSQL.Text.EndsWith(@"\") ? "" : @"\") + @"private\";
                foreach (string kb in _KnowledgeBases)
                {
                    string StrXmlPath = kb + PATH_SQL + WEB_PATH + OBJECT_FILENAME;

                    if (File.Exists(StrXmlPath))
                    {
                        TransformToObject(StrXmlPath);
                    }
                }

                SaveToObjectFile(DestinationPath + OBJECT_FILENAME);

                // Depois vai pegar todas as queries que referenciam esses objetos
                foreach (string kb in _KnowledgeBases)
                {
                    string StrXmlPath = kb + PATH_SQL + WEB_PATH + QUERY_FILENAME;

                    if (File.Exists(StrXmlPath))
                    {
                        TransformToQuery(StrXmlPath);
                    }
                }

                SaveToQueryFile(DestinationPath + QUERY_FILENAME);
            }
        }
        #endregion
        #endregion

        #region Common Methods
        #region TransformToObject
        /// <summary>
        /// Each Object element must contain a DefaultOutput element with a type attribute, or the
        /// lookup throws and the run stops; the source id is not kept.
        /// </summary>
        private void TransformToObject(string XmlPath)
        {
            XmlDocument xmlToRead = new XmlDocument();
            xmlToRead.Load(XmlPath);

            foreach (XmlElement obj in xmlToRead.GetElementsByTagName("Object"))
            {
                string strDefaultOutput = obj.GetElementsByTagName("DefaultOutput")[0].Attributes["type"].Value;

                XmlObject newObj = new XmlObject(obj.GetAttribute("type"), strDefaultOutput, obj.GetAttribute("name"));
                _Objects.Add(newObj);
            }
        }
        #endregion
        #region TransformToQuery
        /// <summary>
        /// The element is kept by reference inside its source document and is copied only when
        /// saving.
        /// </summary>
        private void TransformToQuery(string XmlPath)
        {
            XmlDocument xmlToRead = new XmlDocument();
            xmlToRead.Load(XmlPath);

            foreach (XmlElement query in xmlToRead.GetElementsByTagName("Query"))
            {
                XmlQuery newQuery = new XmlQuery();
                newQuery.QueryName = query.GetAttribute("name");
                // _Objects already hold their new ids here because SaveToObjectFile ran earlier in
                // the same pass.
                newQuery.ID = SearchID(query.GetAttribute("name"));
                newQuery.SetNode(query, ref xmlToRead);
                _Queries.Add(newQuery);
            }
        }

        /// <summary>
        /// Linear search that returns the ID of the first object in read order whose name matches,
        /// or 0 when none matches.
        /// </summary>
        private int SearchID(string QueryName)
        {
            int ID = 0;
            foreach (XmlObject obj in _Objects)
            {
                if (obj.GetName() == QueryName)
                {
                    ID = obj.ID;
                    break;
                }
            }

            return ID;
        }

        #endregion
        #region SaveToFile
        /// <summary>
        /// Sorting by Type and resetting the counter whenever the type changes numbers objects from
        /// 1 within each type. An object whose name is already written is skipped and takes no
        /// number. Example: read order (B,x), (A,y), (A,z), (B,x) gives y=1, z=2, x=1, and the
        /// second x is dropped.
        /// </summary>
        private void SaveToObjectFile(string XmlPath)
        {
            XmlDocument xmlToLoad = new XmlDocument();
            LoadObjectDefaults(ref xmlToLoad);

            int intId = 0;
            string strTypeId = "";
            foreach (XmlObject obj in _Objects.OrderBy(obj => obj.Type))
            {
                // Names must be unique across all types, because ExistsNode compares names only by
                // scanning every Object element written so far.
                if (!ExistsNode(obj.GetName(), ref xmlToLoad))
                {
                    if (strTypeId != obj.Type)
                    {
                        intId = 0;
                        strTypeId = obj.Type;
                    }
                    xmlToLoad.DocumentElement.AppendChild(obj.GetNode(ref xmlToLoad, ++intId));
                }
            }

            xmlToLoad.Save(XmlPath);
        }

        /// <summary>
        /// Starts an empty document whose Objects root carries an xmlns attribute of qv, the same
        /// attribute GetNode puts on each Object.
        /// </summary>
        private void LoadObjectDefaults(ref XmlDocument _DocumentToLoadDefaults)
        {
            _DocumentToLoadDefaults.CreateXmlDeclaration("1.0", Encoding.UTF8.EncodingName, "");
            XmlElement rootNode = _DocumentToLoadDefaults.CreateElement("Objects");

            XmlAttribute xmlNs = _DocumentToLoadDefaults.CreateAttribute("xmlns");
            xmlNs.Value = "qv";
            rootNode.Attributes.Append(xmlNs);
            _DocumentToLoadDefaults.AppendChild(rootNode);
        }

        private bool ExistsNode(string _NodeName, ref XmlDocument _DocumentToSearch)
        {
            bool Exists = false;
            foreach (XmlElement obj in _DocumentToSearch.GetElementsByTagName("Object"))
            {
                if (obj.GetAttribute("name") == _NodeName)
                {
                    Exists = true;
                    break;
                }
            }

            return Exists;
        }

        /// <summary>
        /// Same as LoadObjectDefaults but with a Queries root.
        /// </summary>
        private void LoadQueryDefaults(ref XmlDocument _DocumentToLoadDefaults)
        {
            _DocumentToLoadDefaults.CreateXmlDeclaration("1.0", Encoding.UTF8.EncodingName, "");
            XmlElement rootNode = _DocumentToLoadDefaults.CreateElement("Queries");

            XmlAttribute xmlNs = _DocumentToLoadDefaults.CreateAttribute("xmlns");
            xmlNs.Value = "qv";
            rootNode.Attributes.Append(xmlNs);
            _DocumentToLoadDefaults.AppendChild(rootNode);
        }

        /// <summary>
        /// Each query element is deep-copied with ImportNode, since a node cannot be appended to
        /// another document, and then its id attribute is overwritten. That attribute must already
        /// exist or the assignment throws. Queries are written in read order, and repeated ones are
        /// not removed.
        /// </summary>
        private void SaveToQueryFile(string XmlPath)
        {
            XmlDocument xmlToLoad = new XmlDocument();
            LoadQueryDefaults(ref xmlToLoad);

            foreach (XmlQuery query in _Queries)
            {
                XmlElement node = query.GetNode();
                XmlNode nodeToImport = xmlToLoad.ImportNode(node, true);
                nodeToImport.Attributes["id"].Value = query.ID.ToString();
                xmlToLoad.DocumentElement.AppendChild(nodeToImport);
            }

            xmlToLoad.Save(XmlPath);
        }
        #endregion
        #endregion

        #region UI
        private void btnSearchPath_Click(object sender, EventArgs e)
        {
            // Shares fbdKbPath with the three destination buttons, so SelectedPath carries over
            // between them.
            fbdKbPath.ShowDialog();
            txtKbPath.Text = fbdKbPath.SelectedPath;
        }

        /// <summary>
        /// Adds a trailing backslash so the pass paths concatenate correctly; repeated paths are
        /// not filtered.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string strPath = txtKbPath.Text;
            strPath += strPath.EndsWith(@"\") ? "" : @"\";

            _KnowledgeBases.Add(strPath);

            txtKbPath.Text = "";

            LoadGrid();
        }

        /// <summary>
        /// Rebuilds the table in list order, which keeps each grid row index equal to its list
        /// index for btnTrocarVersao.
        /// </summary>
        private void LoadGrid()
        {
            _Data.Clear();

            foreach (string kb in _KnowledgeBases)
            {
                DataRow row = _Data.NewRow();
                row["KB"] = kb;
                _Data.Rows.Add(row);
            }

            dgvKnowledgeBases.DataSource = _Data;
            dgvKnowledgeBases.Columns["KB"].HeaderText = "Base de conhecimento";
            dgvKnowledgeBases.Columns["KB"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void btnOracle_Click(object sender, EventArgs e)
        {
            fbdKbPath.ShowDialog();
            txtDestinoOracle.Text = fbdKbPath.SelectedPath;
        }

        private void btnPost_Click(object sender, EventArgs e)
        {
            fbdKbPath.ShowDialog();
            txtDestinoPost.Text = fbdKbPath.SelectedPath;
        }

        private void btnSQL_Click(object sender, EventArgs e)
        {
            fbdKbPath.ShowDialog();
            txtDestinoSQL.Text = fbdKbPath.SelectedPath;
        }

        /// <summary>
        /// Removes the first list entry equal to the row's text, then rebuilds the grid so the
        /// indexes line up again.
        /// </summary>
        private void dgvKnowledgeBases_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string value = dgvKnowledgeBases.Rows[e.RowIndex].Cells["KB"].Value.ToString();
            _KnowledgeBases.Remove(value);
            LoadGrid();
        }

        /// <summary>
        /// In every folder, replaces each hyphen followed by exactly eight digits and a backslash
        /// with a hyphen, the trimmed version text and a backslash. The grid row and the list entry
        /// at the same index are updated together. Example: C:\Kb\Proj-12345678\ with version 2
        /// becomes C:\Kb\Proj-2\. The change is saved only by the next successful run.
        /// </summary>
        private void btnTrocarVersao_Click(object sender, EventArgs e)
        {
            frmVersao versao = new frmVersao();
            versao.ShowDialog();

            foreach (DataGridViewRow row in dgvKnowledgeBases.Rows)
            {
                string valor = row.Cells["KB"].Value.ToString();
                valor = System.Text.RegularExpressions.Regex.Replace(valor, @"-[0-9]{8}\\", "-" + frmVersao.Versao.Trim() + @"\");
                row.Cells["KB"].Value = valor;
                _KnowledgeBases[row.Index] = valor;
            }
        }
        #endregion
    }
}
