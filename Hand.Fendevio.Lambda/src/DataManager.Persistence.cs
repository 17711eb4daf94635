using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
    /// <summary>How a data set is read and written (set by the designer; one file format here).</summary>
    public enum DBType
    {
        TYPE_LAMBDA,
        TYPE_DATABASE3,
    }

    public enum CurrentDirecotryConfirmType
    {
        NONE,
    }

    public enum OldTSetVersionUpType
    {
        NONE,
    }

    public enum FendevioOperationType
    {
        SHINKOKU,
    }

    /// <summary>
    /// Saving and opening a data set: one file (XML, gzip-compressed when IsCompress) with a header (edition,
    /// version and the data-list properties), every field's value and attribute, and the tables of T.
    /// </summary>
    public partial class DataManager
    {
        /// <summary>The extension of a data set's file.</summary>
        public const string FileExtension = ".fdv";

        private static readonly XmlWriterSettings WriterSettings = new XmlWriterSettings
        {
            Encoding = new UTF8Encoding(false),
            NewLineHandling = NewLineHandling.Entitize,
        };

        private readonly DataSet oldT = new DataSet("OldT");
        private DataSetInfo info = new DataSetInfo();
        private bool fileCompressed;

        /// <summary>The program's edition (its year, e.g. 2019), written into every file it saves.</summary>
        public int Edition { get; set; }

        public string Ban { get; set; } = "";

        /// <summary>The program's version, written into every file it saves.</summary>
        public string Version { get; set; } = "";

        /// <summary>The file of the data set; empty for a data set never saved.</summary>
        public string FilePath { get; set; } = "";

        /// <summary>The edition of the program that saved the opened file.</summary>
        public string FileEdition { get; set; } = "";

        /// <summary>The version of the program that saved the opened file.</summary>
        public string FileVersion { get; set; } = "";

        public bool IsCompress { get; set; }

        /// <summary>Whether a data set is loaded (new, opened or saved).</summary>
        public bool IsDataAlive { get; private set; }

        /// <summary>The conversion is run to look at its intermediate data (debug mode).</summary>
        public bool IsHenkanMode { get; set; }

        /// <summary>The opened file is of an older edition: its tables are in OldT until ConvertMain moves them.</summary>
        public bool IsOldEdition { get; set; }

        /// <summary>The tables of a file of an older edition, before they are moved into T.</summary>
        public DataSet OldT
        {
            get { return oldT; }
        }

        /// <summary>The data set's list properties (name, status, memo) and the header of its file.</summary>
        public DataSetInfo Info
        {
            get { return info; }
        }

        public MessageManager MessageMan { get; set; }

        /// <summary>The program's own messages (SHOHI0xx).</summary>
        public MessageManager MessageManKobetu { get; set; }

        /// <summary>The progress window of a conversion run over several data sets.</summary>
        public ProgressDialog2 ProgressDialog2 { get; set; }

        /// <summary>Raised after the data set was opened or saved to a file.</summary>
        public event EventHandler FileChanged;

        public object CheckSaveFileDBList { get; set; }
        public object CheckSaveFileTreeList { get; set; }
        public object DataFile { get; set; }
        public bool ExcludeReCalcChange { get; set; }
        public string InitialShinkokuKubun { get; set; }
        public bool IsInUse { get; set; }
        public CurrentDirecotryConfirmType IsSaveSameDirectory { get; set; }
        public DBType LoadDBType { get; set; }
        public DBType SaveDBType { get; set; }
        public string ModeSettei { get; set; }
        public OldTSetVersionUpType OldTSetVersionUpType { get; set; }
        public FendevioOperationType Operation { get; set; }
        public string ProductID { get; set; }
        public Win32ErrorCode ReadOnlyErrorMode { get; set; }
        public bool RecalculateFlag { get; set; }
        public object StorageForLoad { get; set; }
        public object StorageForSave { get; set; }

        /// <summary>A new, empty data set (not yet saved).</summary>
        public void New()
        {
            ClearData();
            IsDataAlive = true;
            Modified = false;
        }

        /// <summary>Closes the data set: no data is loaded afterwards.</summary>
        public void Close()
        {
            ClearData();
            IsDataAlive = false;
            Modified = false;
        }

        /// <summary>An empty DataManager with this one's program settings (edition, version, product, messages).</summary>
        public DataManager CloneSetting()
        {
            return new DataManager
            {
                Edition = Edition,
                Ban = Ban,
                Version = Version,
                Product = Product,
                IsCompress = IsCompress,
                MessageMan = MessageMan,
                MessageManKobetu = MessageManKobetu,
                ProgressDialog2 = ProgressDialog2,
            };
        }

        /// <summary>Saves to FilePath, or to a new file in the data folder when the data set has none.</summary>
        public void Save()
        {
            Save(string.IsNullOrEmpty(FilePath) ? NewFilePath() : FilePath);
        }

        /// <summary>Saves the data set to the file; the list properties are taken from its fields.</summary>
        public void Save(string path)
        {
            info.Edition = Edition.ToString(CultureInfo.InvariantCulture);
            info.Version = Version ?? "";
            info.Product = Product.ToString();
            info.Number = this["X_Number"].S;
            info.Name = this[LambdaMainProperty.NameField].S;
            info.Kubun = this["X_SHINKOKUKBNkubunCD"].S;
            info.Period = PeriodText();
            info.Saved = DateTime.Now;
            Write(path);
            FilePath = path;
            FileEdition = info.Edition;
            FileVersion = info.Version;
            Modified = false;
            IsDataAlive = true;
            if (FileChanged != null) FileChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Opens the data set of the file and brings it to this edition through the program's ConvertMain.Open
        /// (found in the program's assembly; the framework's step for loading data).
        /// </summary>
        public void Open(string path)
        {
            Load(path);
            MethodInfo convert = ProgramInfo.Method("ConvertMain", "Open", 1);
            if (convert != null)
            {
                bool invoke = InvokeEvent;
                InvokeEvent = false;
                try
                {
                    convert.Invoke(null, new object[] { this });
                }
                catch (TargetInvocationException e)
                {
                    throw new LambdaException("データの変換に失敗しました : " + path, e.InnerException);
                }
                finally
                {
                    InvokeEvent = invoke;
                }
            }
            if (FileChanged != null) FileChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reads the file as it is: fields, attributes and tables. A file of an older edition than this program's
        /// (Edition) puts its tables into OldT and leaves T's tables empty.
        /// </summary>
        public void Load(string path)
        {
            bool invoke = InvokeEvent;
            InvokeEvent = false;
            try
            {
                ClearFields();
                var tables = new DataSet();
                using (Stream stream = OpenDataFile(path))
                using (XmlReader reader = XmlReader.Create(stream))
                {
                    fileCompressed = stream is GZipStream;
                    reader.MoveToContent();
                    reader.ReadStartElement("LambdaData");
                    while (reader.NodeType != XmlNodeType.EndElement && !reader.EOF)
                    {
                        if (reader.NodeType != XmlNodeType.Element)
                        {
                            reader.Read();
                        }
                        else if (reader.LocalName == "Header")
                        {
                            info = DataSetInfo.FromHeader(reader, path);
                            reader.Skip();
                        }
                        else if (reader.LocalName == "Fields" && !reader.IsEmptyElement)
                        {
                            ReadFields(reader);
                        }
                        else if (reader.LocalName == "Tables" && !reader.IsEmptyElement)
                        {
                            reader.ReadStartElement();
                            reader.MoveToContent();
                            using (XmlReader subtree = reader.ReadSubtree())
                            {
                                tables.ReadXml(subtree, XmlReadMode.ReadSchema);
                            }
                            reader.Read();
                            reader.MoveToContent();
                            reader.ReadEndElement();
                        }
                        else
                        {
                            reader.Skip();
                        }
                    }
                }
                int fileEdition;
                IsOldEdition = Edition > 0 && int.TryParse(info.Edition, out fileEdition) && fileEdition > 0 && fileEdition < Edition;
                if (IsOldEdition)
                {
                    T.Clear();
                    MoveTables(tables, oldT);
                }
                else
                {
                    T.Relations.Clear();
                    T.Tables.Clear();
                    MoveTables(tables, T);
                }
                FilePath = path;
                FileEdition = info.Edition;
                FileVersion = info.Version;
                IsDataAlive = true;
                Modified = false;
            }
            finally
            {
                InvokeEvent = invoke;
            }
        }

        /// <summary>A file name not yet used in the data folder of the settings.</summary>
        public static string NewFilePath()
        {
            string folder = ConfigManager.GetInstance().Setting.DataDirectory;
            Directory.CreateDirectory(folder);
            string stem = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff", CultureInfo.InvariantCulture);
            string path = Path.Combine(folder, stem + FileExtension);
            for (int i = 1; File.Exists(path); i++)
            {
                path = Path.Combine(folder, stem + "_" + i + FileExtension);
            }
            return path;
        }

        /// <summary>Writes the data set with the header as it stands in Info.</summary>
        internal void Write(string path)
        {
            string temp = path + ".tmp";
            using (Stream file = File.Create(temp))
            using (Stream stream = IsCompress ? new GZipStream(file, CompressionMode.Compress) : file)
            using (XmlWriter writer = XmlWriter.Create(stream, WriterSettings))
            {
                writer.WriteStartElement("LambdaData");
                info.WriteHeader(writer);
                writer.WriteStartElement("Fields");
                foreach (KeyValuePair<string, DataItem> pair in items)
                {
                    if (pair.Value.S.Length == 0 && pair.Value.A == FieldAttribute.Normal) continue;
                    writer.WriteStartElement("F");
                    writer.WriteAttributeString("n", pair.Key);
                    if (pair.Value.A != FieldAttribute.Normal) writer.WriteAttributeString("a", ((int)pair.Value.A).ToString(CultureInfo.InvariantCulture));
                    writer.WriteString(pair.Value.S);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteStartElement("Tables");
                T.WriteXml(writer, XmlWriteMode.WriteSchema);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            if (File.Exists(path)) File.Delete(path);
            File.Move(temp, path);
            info.FilePath = path;
        }

        /// <summary>Writes the loaded file back in its own form (compressed or not), with the header as it stands in Info.</summary>
        internal void Rewrite()
        {
            bool compress = IsCompress;
            IsCompress = fileCompressed;
            try
            {
                Write(FilePath);
            }
            finally
            {
                IsCompress = compress;
            }
        }

        internal static Stream OpenDataFile(string path)
        {
            Stream file = File.OpenRead(path);
            int first = file.ReadByte();
            int second = file.ReadByte();
            file.Position = 0;
            return first == 0x1f && second == 0x8b ? new GZipStream(file, CompressionMode.Decompress) : file;
        }

        private void ReadFields(XmlReader reader)
        {
            reader.ReadStartElement();
            while (reader.NodeType != XmlNodeType.EndElement && !reader.EOF)
            {
                if (reader.NodeType != XmlNodeType.Element)
                {
                    reader.Read();
                    continue;
                }
                string name = reader.GetAttribute("n");
                string attribute = reader.GetAttribute("a");
                string value = reader.ReadElementContentAsString();
                DataItem item = this[name];
                item.S = value;
                if (attribute != null) item.A = (FieldAttribute)byte.Parse(attribute, CultureInfo.InvariantCulture);
            }
            reader.ReadEndElement();
        }

        private static void MoveTables(DataSet from, DataSet to)
        {
            from.Relations.Clear();
            foreach (DataTable table in from.Tables.Cast<DataTable>().ToList())
            {
                from.Tables.Remove(table);
                if (to.Tables.Contains(table.TableName)) to.Tables.Remove(table.TableName);
                to.Tables.Add(table);
            }
        }

        private void ClearData()
        {
            ClearFields();
            T.Relations.Clear();
            T.Tables.Clear();
        }

        /// <summary>Clears the fields, OldT and the file's properties; T stays.</summary>
        private void ClearFields()
        {
            items.Clear();
            oldT.Relations.Clear();
            oldT.Tables.Clear();
            info = new DataSetInfo();
            FilePath = "";
            FileEdition = "";
            FileVersion = "";
            IsOldEdition = false;
        }

        /// <summary>The taxable period as the data list shows it, e.g. 令和01.04.01～令和02.03.31.</summary>
        private string PeriodText()
        {
            string from = DateText("X_KAZEIKIKANFROM");
            string to = DateText("X_KAZEIKIKANTO");
            return from.Length == 0 && to.Length == 0 ? "" : from + "～" + to;
        }

        private string DateText(string prefix)
        {
            if (this[prefix + "yy"].I == 0) return "";
            string era = Utility.GengoFromShort(Utility.GengoShortString(this[prefix + "era"].I));
            return string.Format(CultureInfo.InvariantCulture, "{0}{1:00}.{2:00}.{3:00}", era, this[prefix + "yy"].I, this[prefix + "mm"].I, this[prefix + "dd"].I);
        }
    }

    /// <summary>
    /// The header of a data set's file: what the data lists show (number, name, period, kind, status, memo) and
    /// the edition and version of the program that saved it.
    /// </summary>
    public class DataSetInfo
    {
        /// <summary>The statuses a data set can be given.</summary>
        public static readonly string[] Statuses = { "", "作成中", "確認中", "完了", "提出済" };

        public string FilePath { get; set; } = "";
        public string Edition { get; set; } = "";
        public string Version { get; set; } = "";
        public string Product { get; set; } = "";
        public string Number { get; set; } = "";

        /// <summary>The taxpayer's name (LambdaMainProperty.NameField) when the data set was saved.</summary>
        public string Name { get; set; } = "";

        /// <summary>X_SHINKOKUKBNkubunCD when the data set was saved.</summary>
        public string Kubun { get; set; } = "";

        public string Period { get; set; } = "";

        /// <summary>The name the user gave the data set; the list shows Name when it is empty.</summary>
        public string Title { get; set; } = "";

        public string Status { get; set; } = "";
        public string Memo { get; set; } = "";
        public DateTime Saved { get; set; }

        public string DisplayName
        {
            get { return Title.Length > 0 ? Title : Name; }
        }

        /// <summary>The kind of return in words.</summary>
        public string KubunText
        {
            get
            {
                switch (Kubun)
                {
                    case "1": return "確定";
                    case "2": return "中間";
                    case "3": return "修正確定";
                    case "4": return "修正中間";
                    case "27": return "予定";
                    default: return "";
                }
            }
        }

        /// <summary>The header of a data set's file, or null when the file is not a data set.</summary>
        public static DataSetInfo Read(string path)
        {
            try
            {
                using (Stream stream = DataManager.OpenDataFile(path))
                using (XmlReader reader = XmlReader.Create(stream))
                {
                    reader.MoveToContent();
                    if (reader.LocalName != "LambdaData") return null;
                    return reader.ReadToDescendant("Header") ? FromHeader(reader, path) : null;
                }
            }
            catch (Exception e) when (e is IOException || e is XmlException || e is InvalidDataException || e is UnauthorizedAccessException)
            {
                return null;
            }
        }

        /// <summary>The data sets of a folder, by number and name.</summary>
        public static List<DataSetInfo> List(string folder)
        {
            var list = new List<DataSetInfo>();
            if (!Directory.Exists(folder)) return list;
            foreach (string path in Directory.GetFiles(folder, "*" + DataManager.FileExtension))
            {
                DataSetInfo info = Read(path);
                if (info != null) list.Add(info);
            }
            return list.OrderBy(i => i.Number, StringComparer.Ordinal).ThenBy(i => i.DisplayName, StringComparer.Ordinal).ToList();
        }

        /// <summary>Writes Title, Status and Memo into the data set's file; the rest of the file stays as it is.</summary>
        public void SaveProperties()
        {
            var dm = new DataManager();
            dm.Load(FilePath);
            dm.Info.Title = Title;
            dm.Info.Status = Status;
            dm.Info.Memo = Memo;
            dm.Rewrite();
        }

        internal static DataSetInfo FromHeader(XmlReader reader, string path)
        {
            DateTime saved;
            DateTime.TryParse(reader.GetAttribute("Saved"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out saved);
            return new DataSetInfo
            {
                FilePath = path,
                Edition = reader.GetAttribute("Edition") ?? "",
                Version = reader.GetAttribute("Version") ?? "",
                Product = reader.GetAttribute("Product") ?? "",
                Number = reader.GetAttribute("Number") ?? "",
                Name = reader.GetAttribute("Name") ?? "",
                Kubun = reader.GetAttribute("Kubun") ?? "",
                Period = reader.GetAttribute("Period") ?? "",
                Title = reader.GetAttribute("Title") ?? "",
                Status = reader.GetAttribute("Status") ?? "",
                Memo = reader.GetAttribute("Memo") ?? "",
                Saved = saved,
            };
        }

        internal void WriteHeader(XmlWriter writer)
        {
            writer.WriteStartElement("Header");
            writer.WriteAttributeString("Edition", Edition);
            writer.WriteAttributeString("Version", Version);
            writer.WriteAttributeString("Product", Product);
            writer.WriteAttributeString("Number", Number);
            writer.WriteAttributeString("Name", Name);
            writer.WriteAttributeString("Kubun", Kubun);
            writer.WriteAttributeString("Period", Period);
            writer.WriteAttributeString("Title", Title);
            writer.WriteAttributeString("Status", Status);
            writer.WriteAttributeString("Memo", Memo);
            writer.WriteAttributeString("Saved", Saved.ToString("o", CultureInfo.InvariantCulture));
            writer.WriteEndElement();
        }
    }
}
