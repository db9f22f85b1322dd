/*
 * Gives static, process-wide access to Zenvivo connection settings stored in
 * ZenvivoConnection.xml. The file lives under the user's local application data folder, in a
 * subfolder named after the entry assembly. The static constructor loads it once and falls back to
 * default properties when loading returns null. Every property then reads and writes that one
 * shared object; setters change only memory, and Save writes the object out.
 */
using System;
using System.Reflection;
using Norlanex.Utilities;

namespace Norlanex.Bugyo.Sales.Data {
    public static class ConnectionSetting {
        static ConnectionSetting() {
            _settingFileName = "ZenvivoConnection.xml";
            _settingFileFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name;
            cfg = (ZenvivoConnectionProperties)ObjectSerializer.XmlLoadData(_settingFileFolder, _settingFileName, typeof(ZenvivoConnectionProperties));
            if (cfg == null)
                cfg = new ZenvivoConnectionProperties();
        }

        private static String _settingFileFolder;
        private static String _settingFileName;
        private static ZenvivoConnectionProperties cfg;

        /// <summary>
        /// Writes the current shared settings to the same folder and file they were loaded from;
        /// the result of the save is not passed back to the caller.
        /// </summary>
        public static void Save() {
            ObjectSerializer.XmlSaveData(_settingFileFolder, _settingFileName, cfg);
        }

        public static String SettingFileDir {
            get {
                return _settingFileFolder;
            }
        }

        public static Boolean IsReady {
            get {
                try {
                    // Ready needs a non-blank server name, and for a lanpack setup also a
                    // non-blank user name; a null name throws inside the try and so reads as not
                    // ready.
                    if (ServerNm.Trim().Length > 0) {
                        if (IsLanpack) {
                            if (UserNm.Trim().Length > 0)
                                return true;
                        } else {
                            return true;
                        }
                    }
                }
                catch {
                }
                return false;
            }
        }

        public static int Lanpack {
            get {
                return cfg.Lanpack;
            }
            set {
                cfg.Lanpack = value;
            }
        }
        public static Boolean IsLanpack {
            get {
                // Any stored value other than 1, such as 0 or 2, counts as not lanpack.
                return (Lanpack == 1);
            }
            set {
                if (value)
                    Lanpack = 1;
                else
                    Lanpack = 0;
            }
        }

        public static String ServerNm {
            get {
                return cfg.ServerNm;
            }
            set {
                cfg.ServerNm = value;
            }
        }
        public static String UserNm {
            get {
                return cfg.UserNm;
            }
            set {
                cfg.UserNm = value;
            }
        }
        public static String UserPass {
            get {
                return cfg.UserPass;
            }
            set {
                cfg.UserPass = value;
            }
        }

        public static String DbNm {
            get {
                return cfg.DbNm;
            }
            set {
                cfg.DbNm = value;
            }
        }

        public static Int32? ConnectionTimeout {
            get {
                return cfg.ConnectionTimeout;
            }
            set {
                cfg.ConnectionTimeout = value;
            }
        }

        public static String ResourceDbNm {
            get {
                // The resource database name comes only from the lanpack flag, not from any stored
                // setting.
                if (IsLanpack)
                    return "zenvivo1mresource";
                else
                    return "zenvivo1sresource";
            }
        }
    }
}
