/*
 * Loads the My Number settings from an XML file in the program's settings folder, once per
 * process, on the first GetInstance call, and writes them back with Save. A missing file leaves
 * the defaults. An empty data folder becomes a MyNumber subfolder of the settings folder, which is
 * created at load.
 */
using System.IO;
using System.Xml.Serialization;

namespace Hand.Fendevio.FendevioCipher
{
    /// <summary>The My Number settings, kept as XML beside the program's own settings.</summary>
    public class MynumberConfigSetting
    {
        /// <summary>The folder the encrypted number files are kept in.</summary>
        public string DataDirectory { get; set; }

        /// <summary>The address of the My Number cloud service (e.g. http://127.0.0.1:8765/).</summary>
        public string CloudServiceUrl { get; set; } = "http://127.0.0.1:8765/";
    }

    public class MynumberConfigManager
    {
        private static MynumberConfigManager instance;

        private MynumberConfigManager()
        {
            Setting = new MynumberConfigSetting();
            if (File.Exists(FilePath))
            {
                using (var stream = File.OpenRead(FilePath))
                {
                    // The loaded object replaces the defaults; properties absent from the XML keep
                    // their initializer values, such as CloudServiceUrl.
                    Setting = (MynumberConfigSetting)new XmlSerializer(typeof(MynumberConfigSetting)).Deserialize(stream);
                }
            }
            // For example, a settings folder of X gives X\MyNumber; a folder read from the XML is
            // kept as it is.
            if (string.IsNullOrEmpty(Setting.DataDirectory)) Setting.DataDirectory = Path.Combine(Folder, "MyNumber");
            // Runs on every load; when the folder already exists this does nothing.
            Directory.CreateDirectory(Setting.DataDirectory);
        }

        /// <summary>The program's settings folder (ConfigManager.Folder).</summary>
        public static string Folder
        {
            get { return Hand.Fendevio.Lambda.ConfigManager.Folder; }
        }

        public static string FilePath
        {
            get { return Path.Combine(Folder, "MynumberConfig.xml"); }
        }

        public MynumberConfigSetting Setting { get; private set; }

        public static MynumberConfigManager GetInstance()
        {
            // The constructor runs only on the first call; later calls return the same settings
            // object.
            return instance ?? (instance = new MynumberConfigManager());
        }

        public void Save()
        {
            // File.Create does not create missing folders, so the settings folder is made first;
            // an existing file is overwritten.
            Directory.CreateDirectory(Folder);
            using (var stream = File.Create(FilePath))
            {
                new XmlSerializer(typeof(MynumberConfigSetting)).Serialize(stream, Setting);
            }
        }
    }
}
