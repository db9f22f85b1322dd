/*
 * Persists a form's window bounds and the values of its serializable controls in an XML settings
 * file, and reads them back. The same class saves and restores DataGridView column layouts as
 * named groups. Form settings live under a WINDOWBOUNDS root, in one element per form, named after
 * the form plus an optional "_pattern" suffix. That element holds FormLocationSave, LocationX,
 * LocationY, Height, Width and WindowState, plus one child per control carrying a value attribute.
 * GetAllControls collects the controls, and GetControlValue and SetControlValue convert each
 * control type to and from text. Grid layouts flow GetGridProperties → GetGridGroup →
 * SaveGridProperties when saving and LoadGridProperties → SetGridGroup → SetGridProperties when
 * loading, with ObjectSerializer doing the file I/O.
 */
#region using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.IO;

using Norlanex.Utilities;
using Norlanex.Win.Controls.Interfaces;
using Norlanex.Win.Controls.Bases;
#endregion

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// NorlanexControlSerialize クラスの概要の説明です
    /// </summary>
    public static class NorlanexControlSerialize
    {
        //フォーム───────────────────────────────────────────────────────────────────
        #region フォーム

        /// <summary>
        /// フォーム環境ファイルの保存
        /// </summary>
        /// <param name="owner">フォームが一つのとき用（デザイン用ファイルは除く）</param>
        public static void SaveSerializeSettings(Form owner, bool formLocationSave)
        {
            // The default file is <LocalApplicationData>\<entry assembly name>\<form name>.Config;
            // for example, form "MainForm" in an app named "Sales" gives
            // ...\Sales\MainForm.Config. The full path is handed on, and the next overload splits
            // it back into a folder and a file name.
            string configFileName = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name + @"\" + owner.Name + @".Config";

            // Without a pattern name, the form's element in the file is named by the form name
            // alone.
            SaveSerializeSettings(owner, configFileName, formLocationSave);
        }

        /// <summary>
        /// フォーム環境ファイルの保存
        /// </summary>
        /// <param name="owner">フォームが一つのとき用（デザイン用ファイルは除く）</param>
        /// <param name="configFileName">configファイル名</param>
        /// <param name="formLocationSave">フォームの位置、サイズを記録するか</param>
        public static void SaveSerializeSettings(Form owner, string configFileName, bool formLocationSave)
        {
            // An empty pattern name means no "_pattern" suffix, so this writes the same element
            // that the one-pattern overloads read.
            SaveSerializeSettings(owner, configFileName, formLocationSave, string.Empty);
        }

        /// <summary>
        /// フォーム環境ファイルの保存
        /// </summary>
        /// <param name="owner">フォームが一つのとき用（デザイン用ファイルは除く）</param>
        /// <param name="configFileName">configファイル名</param>
        /// <param name="formLocationSave">位置、サイズを記録するか</param>
        public static void SaveSerializeSettings(Form owner, string configFileName, bool formLocationSave, string patternName)
        {
            // Set before the try so the catch block has a folder to look in even if splitting the
            // path below throws.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name;
            string formName = owner.Name;
            // A pattern gives one form several independent sections; for example, form "OrderForm"
            // with pattern "A" is stored under element "OrderForm_A". The result is used as an XML
            // element name and inside an XPath, so it must be a valid XML name or the work below
            // throws into the catch.
            if (!string.IsNullOrEmpty(patternName))
                formName += "_" + patternName;

            try
            {
                // A bare file name (no directory part) goes into the default folder. A path is
                // split instead; for example, @"D:\cfg\Main.Config" becomes path "D:\cfg" and name
                // "Main.Config". TrimEnd removes a trailing separator so the later join with @"\"
                // does not double it; for example, "C:\" becomes "C:".
                if (Path.GetFileName(configFileName) == configFileName)
                {
                    path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name;
                }
                else
                {
                    path = Path.GetDirectoryName(configFileName).TrimEnd('\\');
                    configFileName = Path.GetFileName(configFileName);
                }

                // Collected once here so the same list serves whichever of the three document
                // branches below runs.
                Control[] cons = GetAllControls(owner);

                // If the directory part trims down to nothing, the method returns without writing
                // any file.
                if (path == string.Empty)
                    return;

                // The folder is created first because XmlDocument.Save cannot create missing
                // directories.
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);


                // xmlドキュメントを作成
                XmlDocument xDoc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the loaded file are
                // not fetched.
                xDoc.XmlResolver = null;

                // Working variables shared by the three branches below; each branch builds its
                // nodes through whichever of them it needs.
                XmlNode root, windown, state, serializeflg, formStatenNode, formLocationX, formLocationY, height, width;
                XmlElement xe;
                XmlAttribute xa, attr;
                XmlNode n;
                XmlAttribute at;
                XmlNode windowState2, windowState3;
                XmlDeclaration xd;
                XmlNode xndft3;
                XmlAttribute xmat2;

                // xmlファイルの読み込み
                if (File.Exists(path + @"\" + configFileName))
                {
                    // A malformed file makes Load throw, which lands in the catch that renames the
                    // file aside.
                    xDoc.Load(path + @"\" + configFileName);
                    // An XPath lookup of the form's element directly under the root; only the
                    // first match is used if duplicates exist.
                    windown = xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName);
                    if (windown != null)
                    {
                        #region xmlファイルが存在する

                        // Bounds and state are rewritten only while the form is Normal, so closing
                        // minimized or maximized keeps the last normal bounds. Inside this branch
                        // WindowState is therefore always written as 0. For each field, an
                        // existing element has its text replaced; otherwise a new one is appended.
                        if (owner.WindowState == FormWindowState.Normal)
                        {
                            #region フォームの状態を設定

                            // WindowState is stored as the enum's integer: Normal 0, Minimized 1,
                            // Maximized 2. LoadSerializeSettings switches on that text.
                            if (xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/WindowState") != null)
                            {
                                xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/WindowState").InnerText = ((int)owner.WindowState).ToString();
                            }
                            else
                            {
                                windowState2 = xDoc.CreateNode(XmlNodeType.Element, "WindowState", "");
                                windowState2.InnerText = ((int)owner.WindowState).ToString();
                                windown.AppendChild(windowState2);
                            }

                            #endregion

                            #region フォームの大きさと位置を記録するかのフラグを設定

                            // bool.ToString writes "True" or "False", which bool.Parse reads back
                            // on load.
                            if (xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/FormLocationSave") != null)
                            {
                                xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/FormLocationSave").InnerText = formLocationSave.ToString();
                            }
                            else
                            {
                                formStatenNode = xDoc.CreateNode(XmlNodeType.Element, "FormLocationSave", "");
                                formStatenNode.InnerText = formLocationSave.ToString();
                                windown.AppendChild(formStatenNode);
                            }

                            #endregion

                            #region フォームの大きさと位置を設定

                            // X座標
                            if (xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/LocationX") != null)
                            {
                                xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/LocationX").InnerText = owner.Location.X.ToString();
                            }
                            else
                            {
                                formLocationX = xDoc.CreateNode(XmlNodeType.Element, "LocationX", "");
                                formLocationX.InnerText = owner.Location.X.ToString();
                                windown.AppendChild(formLocationX);
                            }

                            // Y座標
                            if (xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/LocationY") != null)
                            {
                                xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/LocationY").InnerText = owner.Location.Y.ToString();
                            }
                            else
                            {
                                formLocationY = xDoc.CreateNode(XmlNodeType.Element, "LocationY", "");
                                formLocationY.InnerText = owner.Location.Y.ToString();
                                windown.AppendChild(formLocationY);
                            }

                            // 高さ
                            if (xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/Height") != null)
                            {
                                xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/Height").InnerText = owner.Size.Height.ToString();
                            }
                            else
                            {
                                height = xDoc.CreateNode(XmlNodeType.Element, "Height", "");
                                height.InnerText = owner.Size.Height.ToString();
                                windown.AppendChild(height);
                            }

                            // 幅
                            if (xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/Width") != null)
                            {
                                xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/Width").InnerText = owner.Size.Width.ToString();
                            }
                            else
                            {
                                width = xDoc.CreateNode(XmlNodeType.Element, "Width", "");
                                width.InnerText = owner.Size.Width.ToString();
                                windown.AppendChild(width);
                            }

                            #endregion
                        }

                        #region コントロールの値を設定

                        // Only controls that implement the interface and have StateSerializable
                        // set are stored, each keyed by its Name. Controls are matched by name
                        // alone, so two same-named controls in different containers share one
                        // element, and the last one written wins.
                        foreach (Control con in cons)
                        {
                            if (con is INorlanexCanFocusCtrls && (con as INorlanexCanFocusCtrls).StateSerializable)
                            {
                                if (xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/" + con.Name) != null)
                                {
                                    xe = (XmlElement)xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/" + con.Name);
                                    // Removing and re-adding the attribute leaves exactly one
                                    // value attribute on the element, holding the new text.
                                    xe.RemoveAttribute("value");
                                    xa = xDoc.CreateAttribute("value");
                                    // For a control type GetControlValue does not handle, the
                                    // stored value is an empty string.
                                    xa.Value = GetControlValue(con);
                                    xe.Attributes.Append(xa);
                                }
                                else
                                {
                                    n = xDoc.CreateNode(XmlNodeType.Element, con.Name, "");
                                    at = xDoc.CreateAttribute("value");
                                    at.Value = GetControlValue(con);
                                    n.Attributes.Append(at);
                                    // The element goes under this form's element, next to the
                                    // bounds fields, so later lookups by
                                    // "/WINDOWBOUNDS/form/control" find it.
                                    windown.AppendChild(n);
                                }
                            }

                        }

                        #endregion

                        #endregion
                    }
                    else
                    {
                        #region 検索したウィンドウのデータが保存してない

                        // The form is new to an existing file, so a complete section is built.
                        // Unlike the update path, bounds here are written whatever the current
                        // WindowState is.
                        windown = xDoc.CreateNode(XmlNodeType.Element, formName, "");
                        serializeflg = xDoc.CreateNode(XmlNodeType.Element, "FormLocationSave", "");
                        formLocationX = xDoc.CreateNode(XmlNodeType.Element, "LocationX", "");
                        formLocationY = xDoc.CreateNode(XmlNodeType.Element, "LocationY", "");
                        height = xDoc.CreateNode(XmlNodeType.Element, "Height", "");
                        width = xDoc.CreateNode(XmlNodeType.Element, "Width", "");
                        windowState3 = xDoc.CreateNode(XmlNodeType.Element, "WindowState", "");

                        serializeflg.InnerText = formLocationSave.ToString();
                        formLocationX.InnerText = owner.Location.X.ToString();
                        formLocationY.InnerText = owner.Location.Y.ToString();
                        height.InnerText = owner.Size.Height.ToString();
                        width.InnerText = owner.Size.Width.ToString();
                        windowState3.InnerText = ((int)owner.WindowState).ToString();

                        windown.AppendChild(serializeflg);
                        windown.AppendChild(formLocationX);
                        windown.AppendChild(formLocationY);
                        windown.AppendChild(height);
                        windown.AppendChild(width);
                        windown.AppendChild(windowState3);

                        // Same per-control rule as the update path. Because nothing existing is
                        // looked up here, duplicate control names produce duplicate elements, and
                        // SelectSingleNode later returns the first.
                        foreach (Control con in cons)
                        {
                            if (con is INorlanexCanFocusCtrls && (con as INorlanexCanFocusCtrls).StateSerializable)
                            {
                                n = xDoc.CreateNode(XmlNodeType.Element, con.Name, "");
                                attr = xDoc.CreateAttribute("value");
                                attr.Value = GetControlValue(con);

                                n.Attributes.Append(attr);
                                windown.AppendChild(n);
                            }
                        }

                        // The new section is attached to the existing root. A loaded file without
                        // a WINDOWBOUNDS root leaves root null, the append throws, and the catch
                        // renames that file.
                        root = xDoc.SelectSingleNode("/WINDOWBOUNDS");
                        root.AppendChild(windown);
                        #endregion
                    }

                }
                else
                {
                    #region xmlファイルが存在しない

                    // The declaration is created now but appended to the document before the root
                    // below, because XmlDocument requires a declaration to be its first node.
                    xd = xDoc.CreateXmlDeclaration("1.0", "utf-8", null);

                    // ルート
                    root = xDoc.CreateNode(XmlNodeType.Element, "WINDOWBOUNDS", "");

                    // ウィンドウ
                    windown = xDoc.CreateNode(XmlNodeType.Element, formName, "");

                    // Serializeフラグ
                    serializeflg = xDoc.CreateNode(XmlNodeType.Element, "FormLocationSave", "");

                    // フォーム位置
                    formLocationX = xDoc.CreateNode(XmlNodeType.Element, "LocationX", "");
                    formLocationY = xDoc.CreateNode(XmlNodeType.Element, "LocationY", "");

                    // フォームサイズ
                    height = xDoc.CreateNode(XmlNodeType.Element, "Height", "");
                    width = xDoc.CreateNode(XmlNodeType.Element, "Width", "");

                    // フォームレイアウト設定
                    state = xDoc.CreateNode(XmlNodeType.Element, "WindowState", "");

                    // Values are taken straight from the form whatever its state, so a form first
                    // saved while maximized records maximized bounds.
                    serializeflg.InnerText = formLocationSave.ToString();
                    formLocationX.InnerText = owner.Location.X.ToString();
                    formLocationY.InnerText = owner.Location.Y.ToString();
                    height.InnerText = owner.Size.Height.ToString();
                    width.InnerText = owner.Size.Width.ToString();
                    state.InnerText = ((int)owner.WindowState).ToString();

                    windown.AppendChild(serializeflg);
                    windown.AppendChild(formLocationX);
                    windown.AppendChild(formLocationY);
                    windown.AppendChild(height);
                    windown.AppendChild(width);
                    windown.AppendChild(state);

                    // Each serializable control gets its own child element with a value attribute,
                    // in the depth-first order GetAllControls returned.
                    foreach (Control con in cons)
                    {
                        if (con is INorlanexCanFocusCtrls && (con as INorlanexCanFocusCtrls).StateSerializable)
                        {
                            xndft3 = xDoc.CreateNode(XmlNodeType.Element, con.Name, "");
                            xmat2 = xDoc.CreateAttribute("value");
                            xmat2.Value = GetControlValue(con);

                            xndft3.Attributes.Append(xmat2);
                            windown.AppendChild(xndft3);
                        }
                    }


                    // The form section is attached to the root before the root is added to the
                    // document, and the declaration is added ahead of the root.
                    root.AppendChild(windown);

                    xDoc.AppendChild(xd);
                    xDoc.AppendChild(root);
                    #endregion
                }

                // XMLファイルに保存
                xDoc.Save(path + @"\" + configFileName);

            }
            catch
            {
                // Any failure in the try, such as bad XML, a missing root, an invalid name or an
                // I/O error, shows this message. The file is then renamed with a 14-digit
                // yyyyMMddHHmmss prefix so the next save starts a fresh file. An exception thrown
                // by File.Move itself is not caught.
                MessageBox.Show("フォーム環境ファイルが破損している可能性があります。");
                if (File.Exists(path + @"\" + configFileName))
                {
                    File.Move(path + @"\" + configFileName, path + @"\" + DateTime.Now.ToString("yyyyMMddHHmmss") + configFileName);
                }
            }
        }
        /// <summary>
        /// フォーム環境ファイルの読込
        /// </summary>
        /// <param name="owner">フォームが一つのとき用（デザイン用ファイルは除く）</param>
        public static bool LoadSerializeSettings(Form owner)
        {
            // Same default location and naming rule as the one-argument save, so the two find the
            // same file.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name + @"\" + owner.Name + @".Config";

            // An empty pattern reads the element named by the form name alone.
            return LoadSerializeSettings(owner, path, string.Empty);
        }

        /// <summary>
        /// フォーム環境ファイルの読込
        /// </summary>
        /// <param name="owner">フォームが一つのとき用（デザイン用ファイルは除く）</param>
        public static bool LoadSerializeSettings(Form owner, string configFileName)
        {
            // configFileName may be a bare name (default folder) or a full path; the main overload
            // decides which.
            return LoadSerializeSettings(owner, configFileName, string.Empty);
        }

        /// <summary>
        /// フォーム環境ファイルの読込
        /// </summary>
        /// <param name="owner">フォームが一つのとき用（デザイン用ファイルは除く）</param>
        public static bool LoadSerializeSettings(Form owner, string configFileName, string patternName)
        {
            // Set before the try so the catch block has a folder to use even if splitting the path
            // throws.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name;
            string formName = owner.Name;
            if (!string.IsNullOrEmpty(patternName))
                formName += "_" + patternName;

            // The return value says whether the form's bounds restore is enabled. It starts from
            // the form's own StateSerializable for an NorlanexBaseForm and is false for any other
            // form. If the file holds a parseable flag, that flag replaces it.
            bool flg = false;

            if (owner is NorlanexBaseForm)
            {
                flg = (owner as NorlanexBaseForm).StateSerializable;
            }

            try
            {

                // Same bare-name-or-path split as in SaveSerializeSettings, so save and load agree
                // on the folder.
                if (Path.GetFileName(configFileName) == configFileName)
                {
                    path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name;
                }
                else
                {
                    path = Path.GetDirectoryName(configFileName).TrimEnd('\\');
                    configFileName = Path.GetFileName(configFileName);
                }

                // コントロール取得
                Control[] cons = GetAllControls(owner);

                // An empty directory ends the load early and returns the initial flag without
                // touching the form.
                if (path == string.Empty)
                    return flg;

                // The folder is created even when only reading; a missing file then simply leaves
                // the form unchanged.
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                string str_serializeflg;
                string str_formLocationX, str_formLocationY, str_height, str_width, str_state;
                int int_formLocationX, int_formLocationY, int_height, int_width;
                Rectangle windowBounds;

                // If there is no file, or no section for this form, nothing is changed and the
                // initial flag is returned.
                if (File.Exists(path + @"\" + configFileName))
                {
                    // xmlドキュメントを作成
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.XmlResolver = null;
                    xDoc.Load(path + @"\" + configFileName);

                    // ウィンドウ
                    XmlNode windown = xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName);
                    if (windown != null)
                    {
                        #region 検索したウィンドウのデータが保存されている

                        // These five elements are required. If one is missing, SelectSingleNode
                        // returns null, InnerText throws, and the outer catch renames the file.
                        str_serializeflg = xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/FormLocationSave").InnerText;
                        str_formLocationX = xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/LocationX").InnerText;
                        str_formLocationY = xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/LocationY").InnerText;
                        str_height = xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/Height").InnerText;
                        str_width = xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/Width").InnerText;
                        str_state = string.Empty;
                        // WindowState is optional; when it is absent str_state stays empty, and
                        // the bounds are applied by the else branch below.
                        if (xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/WindowState") != null)
                            str_state = xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/WindowState").InnerText;

                        #region ウィンドウの保存をするかフラグにより保存

                        // The catch only rethrows, so parse errors reach the outer catch. If
                        // bool.Parse succeeds but an int.Parse fails, flg already holds the file's
                        // flag and that value is returned.
                        try
                        {
                            // 文字列をbool値に変換
                            flg = bool.Parse(str_serializeflg);

                            // 文字列をint値に変換
                            int_formLocationX = int.Parse(str_formLocationX);
                            int_formLocationY = int.Parse(str_formLocationY);
                            int_width = int.Parse(str_width);
                            int_height = int.Parse(str_height);

                            // A saved flag of "False" skips all bounds restoring, while the
                            // controls below are still restored.
                            if (flg)
                            {
                                if (str_state != string.Empty)
                                {
                                    // States "0", "1" and "2" all apply the saved bounds the same
                                    // way, and the form's WindowState itself is never set from the
                                    // file. Any other text, for example "3", skips the bounds
                                    // entirely.
                                    switch (str_state)
                                    {
                                        case "1":  // 最小化
                                            // Location is applied only when one screen's working
                                            // area wholly contains the saved rectangle; Size is
                                            // applied regardless. For example, bounds saved at X =
                                            // -3000 on a monitor that is no longer attached match
                                            // no screen, so the form keeps its current position
                                            // but takes the saved size.
                                            windowBounds = new Rectangle(new Point(int_formLocationX, int_formLocationY), new Size(int_width, int_height));
                                            foreach (Screen screen in Screen.AllScreens)
                                            {
                                                if (screen.WorkingArea.Contains(windowBounds))
                                                {
                                                    owner.Location = windowBounds.Location;
                                                    break;
                                                }
                                            }
                                            owner.Size = windowBounds.Size;

                                            break;

                                        case "2":  // 最大化
                                            // Same containment test and size rule as the minimized
                                            // case.
                                            windowBounds = new Rectangle(new Point(int_formLocationX, int_formLocationY), new Size(int_width, int_height));
                                            foreach (Screen screen in Screen.AllScreens)
                                            {
                                                if (screen.WorkingArea.Contains(windowBounds))
                                                {
                                                    owner.Location = windowBounds.Location;
                                                    break;
                                                }
                                            }
                                            owner.Size = windowBounds.Size;

                                            break;

                                        case "0":  // 通常
                                            // フォーム位置の変更
                                            windowBounds = new Rectangle(new Point(int_formLocationX, int_formLocationY), new Size(int_width, int_height));
                                            foreach (Screen screen in Screen.AllScreens)
                                            {
                                                if (screen.WorkingArea.Contains(windowBounds))
                                                {
                                                    owner.Location = windowBounds.Location;
                                                    break;
                                                }
                                            }
                                            owner.Size = windowBounds.Size;

                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    // フォーム位置の変更
                                    windowBounds = new Rectangle(new Point(int_formLocationX, int_formLocationY), new Size(int_width, int_height));
                                    foreach (Screen screen in Screen.AllScreens)
                                    {
                                        if (screen.WorkingArea.Contains(windowBounds))
                                        {
                                            owner.Location = windowBounds.Location;
                                            break;
                                        }
                                    }
                                    owner.Size = windowBounds.Size;

                                }
                            }
                        }
                        catch
                        {
                            throw;
                        }
                        #endregion

                        // コントロールの値を設定
                        foreach (Control con in cons)
                        {
                            // Each stored control is restored by name. SetControlValue swallows
                            // its own errors, so one bad or missing value leaves only that control
                            // unchanged.
                            if (con is INorlanexCanFocusCtrls && (con as INorlanexCanFocusCtrls).StateSerializable)
                            {
                                SetControlValue(con, formName, xDoc);
                            }
                        }

                        #endregion
                    }
                }
            }
            catch
            {
                // Same recovery as on save: show the message and move the file aside. flg still
                // returns whatever value it held when the exception occurred.
                MessageBox.Show("フォーム環境ファイルが破損している可能性があります。");
                if (File.Exists(path + @"\" + configFileName))
                {
                    File.Move(path + @"\" + configFileName, path + @"\" + DateTime.Now.ToString("yyyyMMddHHmmss") + configFileName);
                }
            }

            return flg;
        }

        /// <summary>
        /// シリアライズから値を取得
        /// </summary>
        public static string GetSerializeSettingValue(string configFileName, string formName, string patternName, string targetName)
        {
            // Reads one control's stored value without needing the form object. It returns an
            // empty string if the file, section or element is missing, or on any error.
            string val = string.Empty;

            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name;
            // Same suffix rule as save and load, so "Main" with pattern "A" looks in section
            // "Main_A".
            if (!string.IsNullOrEmpty(patternName))
                formName += "_" + patternName;

            try
            {
                // Same bare-name-or-path split as the save and load methods. There is no
                // empty-directory check here, so an empty path makes Directory.Exists false and
                // CreateDirectory throw into the catch.
                if (Path.GetFileName(configFileName) == configFileName)
                {
                    path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name;
                }
                else
                {
                    path = Path.GetDirectoryName(configFileName).TrimEnd('\\');
                    configFileName = Path.GetFileName(configFileName);
                }

                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                if (File.Exists(path + @"\" + configFileName))
                {
                    // xmlドキュメントを作成
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.XmlResolver = null;
                    xDoc.Load(path + @"\" + configFileName);

                    // ウィンドウ
                    XmlNode windown = xDoc.SelectSingleNode("/WINDOWBOUNDS/" + formName + "/" + targetName);
                    if (windown != null)
                    {
                        // Only control elements carry a value attribute. Asking for a bounds field
                        // such as "LocationX" gets a null attribute, which throws and yields an
                        // empty string.
                        val = windown.Attributes["value"].Value;
                    }
                }
            }
            catch
            {
                // Every failure collapses to an empty string, so callers cannot tell a stored
                // empty value from a missing one.
                val = string.Empty;
            }

            return val;
        }

        #endregion

        #region コントロール

        /// <summary>
        /// コントロールの中央表示
        /// </summary>
        private static void CenterScreen(Control control)
        {
            // 画面サイズ
            var scrWidth = Screen.PrimaryScreen.WorkingArea.Width / 2;
            // Centres using half the primary working area minus half the control. For example, a
            // 1920×1040 area and an 800×600 control give (960-400, 520-300) = (560, 220). Integer
            // division drops odd pixels.
            var scrHeight = Screen.PrimaryScreen.WorkingArea.Height / 2;

            // コントロールサイズ //
            var ctlWidth = control.Size.Width / 2;
            var ctlHeight = control.Size.Height / 2;

            // フォーム位置の変更
            control.Location = new Point(scrWidth - ctlWidth, scrHeight - ctlHeight);
        }

        /// <summary>
        /// コントロールの値を取得する
        /// </summary>
        private static string GetControlValue(Control control)
        {
            // Types not matched below return this empty string.
            string val = string.Empty;

            // The first matching type wins. The text written here is what SetControlValue parses
            // back: an int for the check box, combo box and radio group, a bool for the radio
            // button, a DateTime for the two date boxes, a decimal for the numeric box, and raw
            // strings for the rest.
            if (control is NorlanexCheckBox)
            {
                val = (control as NorlanexCheckBox).Value.ToString();
            }
            else if (control is NorlanexComboBox)
            {
                val = (control as NorlanexComboBox).SelectedKey.ToString();
            }
            else if (control is NorlanexRadioButton)
            {
                val = (control as NorlanexRadioButton).Checked.ToString();
            }
            else if (control is NorlanexRadioGroup)
            {
                val = (control as NorlanexRadioGroup).SelectedKey.ToString();
            }
            else if (control is NorlanexCodeTextBox)
            {
                val = (control as NorlanexCodeTextBox).AsDBString.ToString();
            }
            else if (control is NorlanexDateMaskedTextBox)
            {
                // Date and number text comes from ToString in the current culture and is parsed
                // back in the current culture too. A file carried to a machine with different
                // culture settings may therefore fail to restore these values.
                val = (control as NorlanexDateMaskedTextBox).AsDBValue.ToString();
            }
            else if (control is NorlanexDateTextBox)
            {
                val = (control as NorlanexDateTextBox).AsDBValue.ToString();
            }
            else if (control is NorlanexMaskedTextBox)
            {
                val = (control as NorlanexMaskedTextBox).AsDBString.ToString();
            }
            else if (control is NorlanexNumericTextBox)
            {
                val = (control as NorlanexNumericTextBox).Value.ToString();
            }
            else if (control is NorlanexTelNoTextBox)
            {
                val = (control as NorlanexTelNoTextBox).AsDBString.ToString();
            }
            else if (control is NorlanexTextBox)
            {
                val = (control as NorlanexTextBox).AsDBString.ToString();
            }
            else if (control is NorlanexTimeTextBox)
            {
                val = (control as NorlanexTimeTextBox).AsDBString.ToString();
            }
            else if (control is NorlanexZipCodeTextBox)
            {
                val = (control as NorlanexZipCodeTextBox).AsDBString.ToString();
            }

            return val;
        }

        /// <summary>
        /// コントロールに値を設定する
        /// </summary>
        private static void SetControlValue(Control control, string ownerName, XmlDocument xdoc)
        {
            // Any failure, for example a control added after the file was saved (no element, so
            // null) or text that does not parse, leaves this control as it was.
            try
            {
                // Looked up by the control's Name inside the given section, matching the path
                // SaveSerializeSettings used when writing.
                string str_value = xdoc.SelectSingleNode("/WINDOWBOUNDS/" + ownerName + "/" + control.Name).Attributes["value"].Value;

                // The type checks run in the same order as GetControlValue, so a control is parsed
                // the way it was written.
                if (control is NorlanexCheckBox)
                {
                    (control as NorlanexCheckBox).Value = int.Parse(str_value);
                }
                else if (control is NorlanexComboBox)
                {
                    (control as NorlanexComboBox).SelectedKey = int.Parse(str_value);
                }
                else if (control is NorlanexRadioButton)
                {
                    (control as NorlanexRadioButton).Checked = bool.Parse(str_value);
                }
                else if (control is NorlanexRadioGroup)
                {
                    (control as NorlanexRadioGroup).SelectedKey = int.Parse(str_value);
                }
                else if (control is NorlanexCodeTextBox)
                {
                    (control as NorlanexCodeTextBox).AsDBString = str_value;
                }
                else if (control is NorlanexDateMaskedTextBox)
                {
                    (control as NorlanexDateMaskedTextBox).AsDBDate = DateTime.Parse(str_value);
                }
                else if (control is NorlanexDateTextBox)
                {
                    (control as NorlanexDateTextBox).AsDBValue = DateTime.Parse(str_value);
                }
                else if (control is NorlanexMaskedTextBox)
                {
                    (control as NorlanexMaskedTextBox).AsDBString = str_value;
                }
                else if (control is NorlanexNumericTextBox)
                {
                    // TryParse keeps a non-numeric or empty stored value from changing the box,
                    // without going through the catch.
                    decimal dec = 0;
                    if (decimal.TryParse(str_value, out dec))
                    {
                        (control as NorlanexNumericTextBox).Value = dec;
                    }
                }
                else if (control is NorlanexTelNoTextBox)
                {
                    (control as NorlanexTelNoTextBox).AsDBString = str_value;
                }
                else if (control is NorlanexTextBox)
                {
                    (control as NorlanexTextBox).AsDBString = str_value;
                }
                else if (control is NorlanexTimeTextBox)
                {
                    (control as NorlanexTimeTextBox).AsDBString = str_value;
                }
                else if (control is NorlanexZipCodeTextBox)
                {
                    (control as NorlanexZipCodeTextBox).AsDBString = str_value;
                }
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// すべてのコントロールを取得する
        /// </summary>
        private static Control[] GetAllControls(Control control)
        {
            // Depth-first collection: each named control is added before its descendants. Unnamed
            // controls are skipped, but their children are still searched.
            ArrayList arl = new ArrayList();

            foreach (Control con in control.Controls)
            {
                if (!string.IsNullOrEmpty(con.Name))
                {
                    arl.Add(con);
                }

                // Radio groups and the two date boxes are not descended into, so their inner
                // controls are never stored separately; only the outer control's value is saved.
                if (!(con is NorlanexRadioGroup) &&
                    !(con is NorlanexDateMaskedTextBox) &&
                    !(con is NorlanexDateTextBox))
                {
                    arl.AddRange(GetAllControls(con));
                }
            }

            // Converts the untyped list to a Control array in the order collected.
            return (Control[])arl.ToArray(typeof(Control));
        }

        #region グリッドグループ

        /// <summary>
        /// 指定したグリッドをグリッドグループに設定する
        /// </summary>
        public static GridGroup GetGridGroup(List<DataGridView> gridList, string groupName)
        {
            // Builds one GridProperty per grid, in list order, under the given group name.
            GridGroup gridGroup = new GridGroup();
            gridGroup.Name = groupName;

            foreach (DataGridView dgv in gridList)
            {
                // GetGridProperties requires each grid to be an NorlanexBaseDataGridView, as noted
                // there.
                GridProperty gridProperty = GetGridProperties(dgv);
                gridGroup.PropertyList.Add(gridProperty);
            }

            return gridGroup;
        }

        /// <summary>
        /// 指定したグリッドの設定を取得する
        /// </summary>
        public static GridProperty GetGridProperties(DataGridView grid)
        {
            // The grid must be an NorlanexBaseDataGridView. Any other grid makes the cast yield null,
            // and reading SerializeSetting throws.
            GridProperty gridProperty = new GridProperty();
            // Name and Index are always recorded. Each of the other five fields is recorded only
            // when the grid's matching SerializeSetting switch is on, and left null otherwise, so
            // SetGridProperties skips it.
            gridProperty.Name = grid.Name;

            foreach (DataGridViewColumn dgvc in grid.Columns)
            {
                GridColumn serializeColumn = new GridColumn();
                serializeColumn.Name = dgvc.Name;

                // Index is stored but not used by SetGridProperties, which matches columns by
                // Name.
                serializeColumn.Index = dgvc.Index;

                if ((grid as NorlanexBaseDataGridView).SerializeSetting.HeaderText)
                {
                    serializeColumn.HeaderText = dgvc.HeaderText;
                }
                else
                {
                    serializeColumn.HeaderText = null;
                }

                if ((grid as NorlanexBaseDataGridView).SerializeSetting.Width)
                {
                    serializeColumn.Width = dgvc.Width;
                }
                else
                {
                    serializeColumn.Width = null;
                }

                if ((grid as NorlanexBaseDataGridView).SerializeSetting.DisplayIndex)
                {
                    serializeColumn.DisplayIndex = dgvc.DisplayIndex;
                }
                else
                {
                    serializeColumn.DisplayIndex = null;
                }

                if ((grid as NorlanexBaseDataGridView).SerializeSetting.Visible)
                {
                    serializeColumn.Visible = dgvc.Visible;
                }
                else
                {
                    serializeColumn.Visible = null;
                }

                if ((grid as NorlanexBaseDataGridView).SerializeSetting.Frozen)
                {
                    serializeColumn.Frozen = dgvc.Frozen;
                }
                else
                {
                    serializeColumn.Frozen = null;
                }

                // Columns are added in the grid's Columns collection order, not in display order.
                gridProperty.GridColumns.Add(serializeColumn);
            }

            return gridProperty;
        }

        /// <summary>
        /// グリッドに設定を当てはめる
        /// </summary>
        /// <param name="gg">当てはめる環境ファイル</param>
        /// <param name="gridList">当てはめる先</param>
        public static void SetGridGroup(GridGroup gg, List<DataGridView> gridList)
        {
            // Each grid is handed the whole group, and the grid picks out only the entry with its
            // own name.
            foreach (DataGridView dgv in gridList)
            {
                SetGridGroup(gg, dgv);
            }
        }

        /// <summary>
        /// Every group whose name equals groupName is applied in list order, so with duplicate
        /// names the later group's values win.
        /// </summary>
        public static void SetGridGroup(List<GridGroup> ggList, List<DataGridView> gridList, string groupName)
        {
            foreach (GridGroup item in ggList)
            {
                if (groupName == item.Name)
                {
                    SetGridGroup(item, gridList);
                }
            }
        }

        /// <summary>
        /// Same name filter as the list overload, applied to a single grid.
        /// </summary>
        public static void SetGridGroup(List<GridGroup> ggList, DataGridView grid, string groupName)
        {
            foreach (GridGroup item in ggList)
            {
                if (groupName == item.Name)
                {
                    SetGridGroup(item, grid);
                }
            }
        }

        /// <summary>
        /// グリッドに設定を当てはめる
        /// </summary>
        /// <param name="gg">当てはめる環境ファイル</param>
        /// <param name="grid">当てはめる先</param>
        public static void SetGridGroup(GridGroup gg, DataGridView grid)
        {
            // Groups with any version other than "1.0", including null, are silently ignored.
            if (gg.Version != "1.0")
                return;

            // Only entries whose Name equals the grid's Name are applied; a renamed grid gets
            // nothing.
            foreach (GridProperty item in gg.PropertyList)
            {
                if (grid.Name == item.Name)
                {
                    SetGridProperties(item, grid);
                }
            }
        }

        #endregion

        /// <summary>
        /// グリッドに設定を当てはめる
        /// </summary>
        /// <param name="gp">当てはめる環境ファイル</param>
        /// <param name="grid">当てはめる先</param>
        public static void SetGridProperties(GridProperty gp, DataGridView grid)
        {
            // Only NorlanexBaseDataGridView grids are restored, since the switches come from their
            // SerializeSetting.
            if (!(grid is NorlanexBaseDataGridView))
                return;

            var baseGrid = grid as NorlanexBaseDataGridView;

            // A second name check, so a direct call with another grid's property set does nothing.
            if (baseGrid.Name != gp.Name)
                return;

            // Layout is suspended while many column properties change and resumed at the end.
            baseGrid.SuspendLayout();

            // With DisplayIndex off, saved columns are applied by name in stored order. With it
            // on, columns are applied in ascending saved display position, so each DisplayIndex
            // assignment goes into an order already built up to that point.
            if (!baseGrid.SerializeSetting.DisplayIndex)
            {
                foreach (GridColumn gc in gp.GridColumns)
                {
                    if (!string.IsNullOrEmpty(gc.Name))
                    {
                        // Looking up by name returns null for a saved column the grid no longer
                        // has, so that entry is skipped.
                        DataGridViewColumn dgvc = baseGrid.Columns[gc.Name];
                        if (dgvc != null)
                        {
                            // A header stored as null, because the switch was off when saving, is
                            // never applied.
                            if (baseGrid.SerializeSetting.HeaderText && gc.HeaderText != null)
                            {
                                dgvc.HeaderText = gc.HeaderText;
                            }
                            if (baseGrid.SerializeSetting.Width)
                            {
                                if (gc.Width.HasValue)
                                    dgvc.Width = gc.Width.Value;
                            }
                            if (baseGrid.SerializeSetting.DisplayIndex)
                            {
                                if(gc.DisplayIndex.HasValue)
                                    dgvc.DisplayIndex = gc.DisplayIndex.Value;
                            }
                            if (baseGrid.SerializeSetting.Visible)
                            {
                                if (gc.Visible.HasValue)
                                    dgvc.Visible = gc.Visible.Value;
                            }
                            if (baseGrid.SerializeSetting.Frozen)
                            {
                                if (gc.Frozen.HasValue)
                                    dgvc.Frozen = gc.Frozen.Value;
                            }
                        }
                    }
                }
            }
            else
            {
                // This walks display positions 0..Count-1 and finds the saved column for each. For
                // example, if A→2, B→0 and C→1 are saved, then i=0 sets B, i=1 sets C and i=2 sets
                // A. Saved positions at or beyond the current column count are never visited, and
                // Find takes the first column when two share a position.
                for (int i = 0; i < grid.Columns.Count; i++)
                {                    
                    // A null DisplayIndex never equals i, so columns saved without a position are
                    // not applied in this mode.
                    var col = gp.GridColumns.Find(x => x.DisplayIndex == i);

                    if (col != null)
                    {
                        // The column is located by name, not by the saved Index.
                        DataGridViewColumn dgvc = baseGrid.Columns[col.Name];
                        if (dgvc != null)
                        {
                            if (baseGrid.SerializeSetting.HeaderText && col.HeaderText != null)
                            {
                                dgvc.HeaderText = col.HeaderText;
                            }
                            if (baseGrid.SerializeSetting.Width)
                            {
                                if (col.Width.HasValue)
                                    dgvc.Width = col.Width.Value;
                            }
                            if (baseGrid.SerializeSetting.DisplayIndex)
                            {
                                if (col.DisplayIndex.HasValue)
                                    dgvc.DisplayIndex = col.DisplayIndex.Value;
                                // Mono puts a column given a taken DisplayIndex on either side of
                                // the holder; moving each to the end in saved order rebuilds the
                                // order
                                if (col.DisplayIndex.HasValue && MonoHost.IsMono)
                                    dgvc.DisplayIndex = baseGrid.Columns.Count;
                            }
                            if (baseGrid.SerializeSetting.Visible)
                            {
                                if (col.Visible.HasValue)
                                    dgvc.Visible = col.Visible.Value;
                            }
                            if (baseGrid.SerializeSetting.Frozen)
                            {
                                if (col.Frozen.HasValue)
                                    dgvc.Frozen = col.Frozen.Value;
                            }
                        }
                    }
                }
            }

            // Resumed once after all columns are set, so layout runs a single time.
            baseGrid.ResumeLayout();

        }

        #region エリアグループ

        /// <summary>
        /// The default file is named after the first group, for example
        /// ...\&lt;app&gt;\Orders.Config. An empty list makes ggList[0] throw.
        /// </summary>
        public static bool SaveGridProperties(List<GridGroup> ggList)
        {
            return SaveGridProperties(ggList, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name + @"\" + ggList[0].Name + @".Config");
        }

        /// <summary>
        /// A bare name goes into the default folder, for example "Grids.Config" becomes
        /// &lt;LocalApplicationData&gt;\&lt;app&gt;\Grids.Config. A name with a directory is used
        /// as given.
        /// </summary>
        public static bool SaveGridProperties(List<GridGroup> ggList, string fileName)
        {
            // 保存
            if(Path.GetFileName(fileName) == fileName)
                fileName = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name + @"\" + fileName;

            // Split back into folder and file for ObjectSerializer; its bool result is returned
            // unchanged.
            return ObjectSerializer.XmlSaveData(Path.GetDirectoryName(fileName), Path.GetFileName(fileName), ggList);
        }

        public static bool SaveGridProperties(GridGroup gg)
        {
            // The default file name comes from the group's own name.
            return SaveGridProperties(gg, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name + @"\" + gg.Name + @".Config");
        }

        public static bool SaveGridProperties(GridGroup gg, string fileName)
        {
            // Always saved as a list, even for one group, because LoadGridProperties reads the
            // file as List<GridGroup>.
            return SaveGridProperties(new List<GridGroup>() { gg }, fileName);
        }

        public static bool SaveGridProperties(DataGridView grid, string groupName)
        {
            // The file is named after groupName, the same name the matching LoadGridProperties
            // overload uses.
            return SaveGridProperties(grid, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name + @"\" + groupName + @".Config", groupName);
        }

        public static bool SaveGridProperties(DataGridView grid, string fileName, string groupName)
        {
            // Wrapped in a one-grid list so all grid saves share one path.
            return SaveGridProperties(new List<DataGridView>() { grid }, fileName, groupName);
        }

        public static bool SaveGridProperties(List<DataGridView> gridList, string groupName)
        {
            // Same file-naming rule as the single-grid overload.
            return SaveGridProperties(gridList, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name + @"\" + groupName + @".Config", groupName);
        }

        public static bool SaveGridProperties(List<DataGridView> gridList, string fileName, string groupName)
        {
            // A snapshot of every grid is taken under groupName and then saved as a one-group
            // list.
            GridGroup gg = GetGridGroup(gridList, groupName);

            return SaveGridProperties(gg, fileName);
        }

        public static void LoadGridProperties(DataGridView grid, string groupName)
        {
            // The default file matches the one SaveGridProperties(grid, groupName) writes.
            LoadGridProperties(grid, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name + @"\" + groupName + @".Config", groupName);
        }

        public static void LoadGridProperties(DataGridView grid, string fileName, string groupName)
        {
            // Starts empty, so if the file does not load as a group list nothing is applied.
            List<GridGroup> ggList = new List<GridGroup>();
            List<DataGridView> gridList = new List<DataGridView>();
            gridList.Add(grid);

            // Fills ggList from the file, then only groups named groupName are applied.
            LoadGridProperties(ref ggList, fileName);

            SetGridGroup(ggList, gridList, groupName);
        }

        public static void LoadGridProperties(List<DataGridView> gridList, string groupName)
        {
            // Same default file as the list save overload.
            LoadGridProperties(gridList, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name + @"\" + groupName + @".Config", groupName);
        }

        public static void LoadGridProperties(List<DataGridView> gridList, string fileName, string groupName)
        {
            // An empty starting list means a missing or unreadable file changes no grid.
            List<GridGroup> ggList = new List<GridGroup>();

            LoadGridProperties(ref ggList, fileName);

            SetGridGroup(ggList, gridList, groupName);
        }

        public static void LoadGridProperties(ref GridGroup gg, string groupName)
        {
            // Same default file naming as the other group-name overloads.
            LoadGridProperties(ref gg, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name + @"\" + groupName + @".Config", groupName);
        }

        public static void LoadGridProperties(ref GridGroup gg, string fileName, string groupName)
        {
            List<GridGroup> ggList = new List<GridGroup>();

            // If nothing loads, the list stays empty and gg is returned unchanged.
            LoadGridProperties(ref ggList, fileName);

            // 検索
            foreach (GridGroup item in ggList)
            {
                if (groupName == item.Name)
                {
                    // With duplicate names the last matching group is kept; no match leaves the
                    // caller's gg as it was.
                    gg = item;
                }
            }
        }

        public static void LoadGridProperties(ref List<GridGroup> ggList, string fileName)
        {
            object obj = null;
            // Same bare-name rule as SaveGridProperties, so a bare name resolves to the default
            // folder.
            if (Path.GetFileName(fileName) == fileName)
                fileName = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name + @"\" + fileName;

            obj = ObjectSerializer.XmlLoadData(Path.GetDirectoryName(fileName), Path.GetFileName(fileName), typeof(List<GridGroup>));

            // Only a List<GridGroup> replaces the caller's list; a null or differently typed
            // result leaves it untouched.
            if (obj is List<GridGroup>)
            {
                ggList = obj as List<GridGroup>;
            }
        }

        #endregion
    }
}
