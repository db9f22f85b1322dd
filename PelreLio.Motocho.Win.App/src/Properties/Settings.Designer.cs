namespace PelreLio.Motocho.Win.App.Properties {
    
    
    /// <summary>
    /// ユーザーごとのアプリケーション設定（user.config に保存されます）
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>常に前面に表示</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AlwaysOnTop {
            get {
                return ((bool)(this["AlwaysOnTop"]));
            }
            set {
                this["AlwaysOnTop"] = value;
            }
        }
        
        /// <summary>一覧のフォント</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ＭＳ ゴシック, 10pt")]
        public global::System.Drawing.Font FontSetting {
            get {
                return ((global::System.Drawing.Font)(this["FontSetting"]));
            }
            set {
                this["FontSetting"] = value;
            }
        }
        
        /// <summary>取引先をヘッダに表示する</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HeaderDisplayBusinessConnection {
            get {
                return ((bool)(this["HeaderDisplayBusinessConnection"]));
            }
            set {
                this["HeaderDisplayBusinessConnection"] = value;
            }
        }
        
        /// <summary>商品をヘッダに表示する</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HeaderDisplayGoods {
            get {
                return ((bool)(this["HeaderDisplayGoods"]));
            }
            set {
                this["HeaderDisplayGoods"] = value;
            }
        }
        
        /// <summary>会社領域ごとの設定情報を元に表示する</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AlignCodeFigure {
            get {
                return ((bool)(this["AlignCodeFigure"]));
            }
            set {
                this["AlignCodeFigure"] = value;
            }
        }
        
        /// <summary>前回の起動モード（SlipKind）</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastSearchMode {
            get {
                return ((int)(this["LastSearchMode"]));
            }
            set {
                this["LastSearchMode"] = value;
            }
        }
        
        /// <summary>前回の表示パターン（売上）</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int LastDisplayPatternSalesSlip {
            get {
                return ((int)(this["LastDisplayPatternSalesSlip"]));
            }
            set {
                this["LastDisplayPatternSalesSlip"] = value;
            }
        }
        
        /// <summary>前回の表示パターン（仕入）</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int LastDisplayPatternBuySlip {
            get {
                return ((int)(this["LastDisplayPatternBuySlip"]));
            }
            set {
                this["LastDisplayPatternBuySlip"] = value;
            }
        }
        
        /// <summary>前回選択した検索条件パターン（売上）</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastSelectPatternSalesSlip {
            get {
                return ((int)(this["LastSelectPatternSalesSlip"]));
            }
            set {
                this["LastSelectPatternSalesSlip"] = value;
            }
        }
        
        /// <summary>前回選択した検索条件パターン（仕入）</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastSelectPatternBuySlip {
            get {
                return ((int)(this["LastSelectPatternBuySlip"]));
            }
            set {
                this["LastSelectPatternBuySlip"] = value;
            }
        }
        
        /// <summary>前回選択した除外条件パターン（売上）</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastSelectExclusionPatternSalesSlip {
            get {
                return ((int)(this["LastSelectExclusionPatternSalesSlip"]));
            }
            set {
                this["LastSelectExclusionPatternSalesSlip"] = value;
            }
        }
        
        /// <summary>前回選択した除外条件パターン（仕入）</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastSelectExclusionPatternBuySlip {
            get {
                return ((int)(this["LastSelectExclusionPatternBuySlip"]));
            }
            set {
                this["LastSelectExclusionPatternBuySlip"] = value;
            }
        }
    }
}
