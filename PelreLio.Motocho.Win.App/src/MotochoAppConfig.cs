/*
 * Loads and saves the application's settings as XML in a fixed subfolder under the machine-wide
 * application data directory. The constructor builds the directory path and deserialises
 * MotochoApp.Config into a properties object. When the load returns null, it starts from a default
 * object and sets IsReady false, so callers can tell that apart from a loaded file. IsLanpack and
 * SerialNumber pass straight through to that object, and Save writes it back to the same file.
 */
namespace PelreLio.Motocho.Win.App
{
    using System;

    public class MotochoAppConfig
    {
        private const string APP_CONFIG_FILE = "MotochoApp.Config";
        private const string BUGYO_DB_CONFIG_FILE = "BugyoDB.Config";
        private string _configFileDir;
        private MotochoAppConfigProperties _config;

        public MotochoAppConfig()
        {
            // The appended subfolder has no leading separator, so the base path must end with one
            // for the concatenation to form a valid path.
            this._configFileDir = Norlanex.Utilities.PathLib.IncludeTrailingPathDelimiter(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
            this._configFileDir += @"NORLANEX\Jaws\Motocho\";
            this._config = (MotochoAppConfigProperties)Norlanex.Utilities.ObjectSerializer.XmlLoadData(this._configFileDir, "MotochoApp.Config", typeof(MotochoAppConfigProperties));
            if (this._config == null)
            {
                this._config = new MotochoAppConfigProperties();
                this.IsReady = false;
            }
            else
            {
                this.IsReady = true;
            }
        }

        public void Save()
        {
            // Writes the whole properties object, defaults included when nothing was loaded.
            Norlanex.Utilities.ObjectSerializer.XmlSaveData(this._configFileDir, "MotochoApp.Config", this._config);
        }

        public string BugyoDBConfigFileName
        {
            get
            {
                return "BugyoDB.Config";
            }
        }

        public string BugyoDBConfigFullFileName
        {
            get
            {
                // Plain concatenation, relying on _configFileDir ending in a separator.
                return (this._configFileDir + "BugyoDB.Config");
            }
        }

        public string ConfigFileDir
        {
            get
            {
                return this._configFileDir;
            }
        }

        public string ConfigFileName
        {
            get
            {
                return "MotochoApp.Config";
            }
        }

        public string ConfigFullFileName
        {
            get
            {
                return (this._configFileDir + "MotochoApp.Config");
            }
        }

        public bool IsLanpack
        {
            get
            {
                return this._config.IsLanpack;
            }
            set
            {
                this._config.IsLanpack = value;
            }
        }

        /// <summary>
        /// Set only by the constructor here: true when the XML load returned an object.
        /// </summary>
        public bool IsReady { get; set; }

        public string SerialNumber
        {
            get
            {
                return this._config.SerialNumber;
            }
            set
            {
                this._config.SerialNumber = value;
            }
        }
    }
}
