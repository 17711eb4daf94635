using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Lambda
{
    /// <summary>The program's settings, kept as XML in the user's application-data folder.</summary>
    public class ConfigSetting
    {
        /// <summary>The folder the data sets are saved in.</summary>
        public string DataDirectory { get; set; }

        public bool IsTooltipShow { get; set; } = true;

        public bool IsDebugMode { get; set; }

        /// <summary>The colour of calculated cells.</summary>
        public LaColorIndex ColorIndex { get; set; } = LaColorIndex.Blue;

        /// <summary>The folder data sets were last backed up to or restored from.</summary>
        public string BackupDirectory { get; set; }

        /// <summary>The data sets last opened or saved, newest first.</summary>
        public List<string> RecentFiles { get; set; } = new List<string>();
    }

    public class ConfigManager
    {
        private static ConfigManager instance;

        private ConfigManager()
        {
            Setting = new ConfigSetting();
            if (File.Exists(FilePath))
            {
                using (var stream = File.OpenRead(FilePath))
                {
                    Setting = (ConfigSetting)new XmlSerializer(typeof(ConfigSetting)).Deserialize(stream);
                }
            }
            if (string.IsNullOrEmpty(Setting.DataDirectory)) Setting.DataDirectory = Path.Combine(Folder, "Data");
            Directory.CreateDirectory(Setting.DataDirectory);
        }

        /// <summary>The program's folder in the user's application data (FENDEVIO_HOME when set).</summary>
        public static string Folder
        {
            get
            {
                string home = Environment.GetEnvironmentVariable("FENDEVIO_HOME");
                return string.IsNullOrEmpty(home) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Fendevio", Application.ProductName) : home;
            }
        }

        public static string FilePath
        {
            get { return Path.Combine(Folder, "Config.xml"); }
        }

        public ConfigSetting Setting { get; private set; }

        public static ConfigManager GetInstance()
        {
            return instance ?? (instance = new ConfigManager());
        }

        public void Save()
        {
            Directory.CreateDirectory(Folder);
            using (var stream = File.Create(FilePath))
            {
                new XmlSerializer(typeof(ConfigSetting)).Serialize(stream, Setting);
            }
        }
    }
}
