using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;

using PelreLio.Motocho.Win.App.Common;

using Norlanex.Win.Controls;
using Norlanex.Win.Controls.Bases;

namespace PelreLio.Motocho.Win.App
{
    /// <summary>
    /// 仕訳帳データ検索条件パターン設定クラス
    /// </summary>
    public class SearchConditionPatterns
    {
        /// <summary>
        /// 環境ファイルの場所
        /// </summary>
        private string configFileDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name;
        /// <summary>
        /// 環境ファイル名
        /// </summary>
        private string patternConfigFileName = "PatternSettings.config";
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="_slipKind">仕訳帳区分</param>
        /// <param name="_Exclusion">排他フォーム・ファイルを使用</param>
        public SearchConditionPatterns(PelreLio.Motocho.Win.App.Common.SlipKind _slipKind, bool _Exclusion = false)
        {
            // The save, load, remove and list methods read SlipKind each time they run, and the
            // property has a public setter, so assigning it after construction sends later calls
            // to another ledger-kind element in the same file. The file itself cannot change after
            // construction, because the file name field is private and is set only here and in its
            // initializer.
            SlipKind = _slipKind;
            // Exclusion is private and read only in the test just below, so its whole effect is
            // the choice of file name. A normal instance and an exclusive instance for the same
            // ledger kind therefore keep separate pattern lists in separate files.
            Exclusion = _Exclusion;
            if (Exclusion)
            {
                // The exclusive form uses its own file, so its patterns never mix with those of
                // the normal form.
                patternConfigFileName = "PatternSettingsEx.config";
            }
            // SelectedPatternSettings is never null after construction. Save methods read every
            // field from it.
            SelectedPatternSettings = new SearchConditionPatternSettings();
            // Clear sets the starting values. A pattern saved before the caller assigns anything
            // stores whatever Clear left, and LoadPatternSettings calls Clear again so that fields
            // absent from a stored entry fall back to the same values.
            SelectedPatternSettings.Clear();
        }

        /// <summary>
        /// Nothing outside the constructor reads this flag, so changing it later has no effect on
        /// which file is used.
        /// </summary>
        private bool Exclusion;           // 排他フォーム・ファイルを使用

        /// <summary>
        /// 帳簿種類
        /// </summary>
        public PelreLio.Motocho.Win.App.Common.SlipKind SlipKind { get; set; }

        /// <summary>
        /// 選択した検索条件パターン設定
        /// </summary>
        public SearchConditionPatternSettings SelectedPatternSettings { get; set; }

        /// <summary>
        /// 検索条件パターン設定を保存します
        /// </summary>
        /// <param name="patternIndex"></param>
        public void SavePatternSettings(int patternIndex)
        {
            // The text of SlipKind names the element that holds this kind's patterns directly
            // under the root. It is both inserted into XPath queries and passed to CreateNode, so
            // it has to form a valid XML element name. If the text for a kind changed, entries
            // stored under the old text would no longer be found by any method here.
            string slipDivParam = SlipKind.ToString();
            // The index is zero-padded to four digits to form the element name, so 5 becomes
            // "Index0005". Values of 10000 or more simply get longer names, such as "Index12345".
            string indexParam = "Index" + patternIndex.ToString("0000");

            // The try covers everything from the folder check through the final Save. A malformed
            // file, a file without the SearchConditionPatterns root, a string field that is null
            // when ToString is called on it, or a write refused by the file system all end in the
            // same catch, which reports the problem and moves the file.
            try
            {
                // With an empty folder path the method returns immediately. Nothing is written and
                // no message appears, so the caller sees the same outcome as after a successful
                // save.
                if (configFileDir == string.Empty)
                {
                    return;
                }
                // The folder is created before the File.Exists test and the final Save, so a first
                // save on a machine with no per-user folder yet can still write the file.
                // CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(configFileDir))
                {
                    Directory.CreateDirectory(configFileDir);
                }

                // 環境ファイル準備
                XmlNode rootNode;
                // A single XmlDocument serves the whole call. It is either filled from the
                // existing file or built from nothing in the last branch, and either way this same
                // object is written by the Save that follows the branches.
                XmlDocument doc = new XmlDocument();
                // Clearing XmlResolver stops the document from resolving external DTDs or entities
                // while it loads.
                doc.XmlResolver = null;
                // This test chooses between editing an existing file and building a new one. The
                // full path is assembled again from the folder and file name each time, so the
                // test, the Load and the Save all refer to the same file.
                if (File.Exists(configFileDir + "\\" + patternConfigFileName))
                {
                    // Load parses the whole file. If the XML is malformed it throws, the catch
                    // moves the file aside, and the values being saved are lost; the next save
                    // then finds no file and creates one holding only its own entry.
                    doc.Load(configFileDir + "\\" + patternConfigFileName);
                    // The same absolute path is the prefix for every field lookup in the update
                    // branch, so each field query starts again at the document root. With a kind
                    // whose text is K and index 5, the path is
                    // /SearchConditionPatterns/K/Index0005, and the name lookup is that path plus
                    // /PatternName.
                    string xPathSp = "/SearchConditionPatterns/" + slipDivParam + "/" + indexParam;
                    // SelectSingleNode returns the first match in document order. If two elements
                    // with the same index name existed under one kind, only the first would be
                    // updated here, and LoadPatternSettings would read that same first one.
                    XmlNode target = doc.SelectSingleNode(xPathSp);

                    // If the index element already exists, each field is updated in place. A field
                    // that is absent is appended at the end, so element order can differ between
                    // files, and loading looks fields up by name rather than by position.
                    if (target != null)
                    {

                        // PatternName
                        if (doc.SelectSingleNode(xPathSp + "/PatternName") != null)
                        {
                            // Values are written with ToString(), so dates use the current
                            // culture's format. The loader reads them back with DateTime.TryParse
                            // under the same culture.
                            doc.SelectSingleNode(xPathSp + "/PatternName").InnerText = SelectedPatternSettings.PatternName.ToString();
                        }
                        else
                        {
                            // rootNode is a scratch variable reused for every new element. Each
                            // element is created, given its text and appended to target before the
                            // variable is reassigned, so reusing it loses nothing.
                            rootNode = doc.CreateNode(XmlNodeType.Element, "PatternName", "");
                            rootNode.InnerText = SelectedPatternSettings.PatternName.ToString();
                            target.AppendChild(rootNode);
                        }
                        // DateKind
                        if (doc.SelectSingleNode(xPathSp + "/DateKind") != null)
                        {
                            // DateKind is written as its ToString text. LoadPatternSettings parses
                            // that text as an Int32, so the stored text must stay a plain integer
                            // for the value to survive a round trip.
                            doc.SelectSingleNode(xPathSp + "/DateKind").InnerText = SelectedPatternSettings.DateKind.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "DateKind", "");
                            rootNode.InnerText = SelectedPatternSettings.DateKind.ToString();
                            target.AppendChild(rootNode);
                        }
                        // DateStart
                        if (doc.SelectSingleNode(xPathSp + "/DateStart") != null)
                        {
                            // When DateStart holds a DateTime, its default ToString text includes
                            // the time of day as well as the date. LoadPatternSettings parses that
                            // whole text, so the time part is restored too.
                            doc.SelectSingleNode(xPathSp + "/DateStart").InnerText = SelectedPatternSettings.DateStart.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "DateStart", "");
                            rootNode.InnerText = SelectedPatternSettings.DateStart.ToString();
                            target.AppendChild(rootNode);
                        }
                        // DateEnd
                        if (doc.SelectSingleNode(xPathSp + "/DateEnd") != null)
                        {
                            // The end of the date range is written exactly like the start. A file
                            // carried to a machine with different regional settings therefore
                            // affects both ends in the same way when it is loaded.
                            doc.SelectSingleNode(xPathSp + "/DateEnd").InnerText = SelectedPatternSettings.DateEnd.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "DateEnd", "");
                            rootNode.InnerText = SelectedPatternSettings.DateEnd.ToString();
                            target.AppendChild(rootNode);
                        }

                        // SlipDivision
                        if (doc.SelectSingleNode(xPathSp + "/SlipDivision") != null)
                        {
                            // SlipDivision is a separate stored number. SlipKind is not written
                            // into the entry at all, because it only decides which parent element
                            // holds the entry.
                            doc.SelectSingleNode(xPathSp + "/SlipDivision").InnerText = SelectedPatternSettings.SlipDivision.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "SlipDivision", "");
                            rootNode.InnerText = SelectedPatternSettings.SlipDivision.ToString();
                            target.AppendChild(rootNode);
                        }

                        // DetailDivision
                        #region DetailDivision_0
                        if (doc.SelectSingleNode(xPathSp + "/DetailDivision_0") != null)
                        {
                            // Each of the ten DetailDivision flags, numbered 0 to 9, has its own
                            // element. An entry that lacks some of them gains the missing ones at
                            // the end of its element list on the next save, while the flags it
                            // already has are updated in place.
                            doc.SelectSingleNode(xPathSp + "/DetailDivision_0").InnerText = SelectedPatternSettings.DetailDivision_0.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_0", "");
                            rootNode.InnerText = SelectedPatternSettings.DetailDivision_0.ToString();
                            target.AppendChild(rootNode);
                        }
                        #endregion
                        #region DetailDivision_1
                        if (doc.SelectSingleNode(xPathSp + "/DetailDivision_1") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/DetailDivision_1").InnerText = SelectedPatternSettings.DetailDivision_1.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_1", "");
                            rootNode.InnerText = SelectedPatternSettings.DetailDivision_1.ToString();
                            target.AppendChild(rootNode);
                        }
                        #endregion
                        #region DetailDivision_2
                        if (doc.SelectSingleNode(xPathSp + "/DetailDivision_2") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/DetailDivision_2").InnerText = SelectedPatternSettings.DetailDivision_2.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_2", "");
                            rootNode.InnerText = SelectedPatternSettings.DetailDivision_2.ToString();
                            target.AppendChild(rootNode);
                        }
                        #endregion
                        #region DetailDivision_3
                        if (doc.SelectSingleNode(xPathSp + "/DetailDivision_3") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/DetailDivision_3").InnerText = SelectedPatternSettings.DetailDivision_3.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_3", "");
                            rootNode.InnerText = SelectedPatternSettings.DetailDivision_3.ToString();
                            target.AppendChild(rootNode);
                        }
                        #endregion
                        #region DetailDivision_4
                        if (doc.SelectSingleNode(xPathSp + "/DetailDivision_4") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/DetailDivision_4").InnerText = SelectedPatternSettings.DetailDivision_4.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_4", "");
                            rootNode.InnerText = SelectedPatternSettings.DetailDivision_4.ToString();
                            target.AppendChild(rootNode);
                        }
                        #endregion
                        #region DetailDivision_5
                        if (doc.SelectSingleNode(xPathSp + "/DetailDivision_5") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/DetailDivision_5").InnerText = SelectedPatternSettings.DetailDivision_5.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_5", "");
                            rootNode.InnerText = SelectedPatternSettings.DetailDivision_5.ToString();
                            target.AppendChild(rootNode);
                        }
                        #endregion
                        #region DetailDivision_6
                        if (doc.SelectSingleNode(xPathSp + "/DetailDivision_6") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/DetailDivision_6").InnerText = SelectedPatternSettings.DetailDivision_6.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_6", "");
                            rootNode.InnerText = SelectedPatternSettings.DetailDivision_6.ToString();
                            target.AppendChild(rootNode);
                        }
                        #endregion
                        #region DetailDivision_7
                        if (doc.SelectSingleNode(xPathSp + "/DetailDivision_7") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/DetailDivision_7").InnerText = SelectedPatternSettings.DetailDivision_7.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_7", "");
                            rootNode.InnerText = SelectedPatternSettings.DetailDivision_7.ToString();
                            target.AppendChild(rootNode);
                        }
                        #endregion
                        #region DetailDivision_8
                        if (doc.SelectSingleNode(xPathSp + "/DetailDivision_8") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/DetailDivision_8").InnerText = SelectedPatternSettings.DetailDivision_8.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_8", "");
                            rootNode.InnerText = SelectedPatternSettings.DetailDivision_8.ToString();
                            target.AppendChild(rootNode);
                        }
                        #endregion
                        #region DetailDivision_9
                        if (doc.SelectSingleNode(xPathSp + "/DetailDivision_9") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/DetailDivision_9").InnerText = SelectedPatternSettings.DetailDivision_9.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_9", "");
                            rootNode.InnerText = SelectedPatternSettings.DetailDivision_9.ToString();
                            target.AppendChild(rootNode);
                        }
                        #endregion

                        // TargetItem1
                        if (doc.SelectSingleNode(xPathSp + "/TargetItem1") != null)
                        {
                            // Ten condition rows follow, numbered 1 to 10, and each row uses four
                            // elements: a TargetItem number, a CodeStart and CodeEnd pair, and a
                            // StrValue. Each element goes through the same step as the fields
                            // above: test, then set or append.
                            doc.SelectSingleNode(xPathSp + "/TargetItem1").InnerText = SelectedPatternSettings.TargetItem1.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem1", "");
                            rootNode.InnerText = SelectedPatternSettings.TargetItem1.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeStart1
                        if (doc.SelectSingleNode(xPathSp + "/CodeStart1") != null)
                        {
                            // CodeStart values are written as text. Setting InnerText escapes
                            // characters such as & and < when the document is saved, and Load
                            // unescapes them, so such characters come back unchanged.
                            doc.SelectSingleNode(xPathSp + "/CodeStart1").InnerText = SelectedPatternSettings.CodeStart1.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart1", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeStart1.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeEnd1
                        if (doc.SelectSingleNode(xPathSp + "/CodeEnd1") != null)
                        {
                            // CodeEnd is written independently of CodeStart; nothing here compares
                            // the two ends of the code range or requires one to come before the
                            // other.
                            doc.SelectSingleNode(xPathSp + "/CodeEnd1").InnerText = SelectedPatternSettings.CodeEnd1.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd1", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeEnd1.ToString();
                            target.AppendChild(rootNode);
                        }
                        // StrValue1
                        if (doc.SelectSingleNode(xPathSp + "/StrValue1") != null)
                        {
                            // StrValue1 is stored as text like the code range values. An empty
                            // string gives an element with no text, which LoadPatternSettings
                            // reads back as an empty string rather than as the Clear default.
                            doc.SelectSingleNode(xPathSp + "/StrValue1").InnerText = SelectedPatternSettings.StrValue1.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue1", "");
                            rootNode.InnerText = SelectedPatternSettings.StrValue1.ToString();
                            target.AppendChild(rootNode);
                        }

                        // TargetItem2
                        if (doc.SelectSingleNode(xPathSp + "/TargetItem2") != null)
                        {
                            // Row 2 repeats the four-element pattern of row 1 with the suffix 2.
                            // The rows do not depend on each other, so any row can be updated or
                            // appended without touching the others.
                            doc.SelectSingleNode(xPathSp + "/TargetItem2").InnerText = SelectedPatternSettings.TargetItem2.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem2", "");
                            rootNode.InnerText = SelectedPatternSettings.TargetItem2.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeStart2
                        if (doc.SelectSingleNode(xPathSp + "/CodeStart2") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/CodeStart2").InnerText = SelectedPatternSettings.CodeStart2.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart2", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeStart2.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeEnd2
                        if (doc.SelectSingleNode(xPathSp + "/CodeEnd2") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/CodeEnd2").InnerText = SelectedPatternSettings.CodeEnd2.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd2", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeEnd2.ToString();
                            target.AppendChild(rootNode);
                        }
                        // StrValue2
                        if (doc.SelectSingleNode(xPathSp + "/StrValue2") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/StrValue2").InnerText = SelectedPatternSettings.StrValue2.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue2", "");
                            rootNode.InnerText = SelectedPatternSettings.StrValue2.ToString();
                            target.AppendChild(rootNode);
                        }

                        // TargetItem3
                        if (doc.SelectSingleNode(xPathSp + "/TargetItem3") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/TargetItem3").InnerText = SelectedPatternSettings.TargetItem3.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem3", "");
                            rootNode.InnerText = SelectedPatternSettings.TargetItem3.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeStart3
                        if (doc.SelectSingleNode(xPathSp + "/CodeStart3") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/CodeStart3").InnerText = SelectedPatternSettings.CodeStart3.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart3", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeStart3.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeEnd3
                        if (doc.SelectSingleNode(xPathSp + "/CodeEnd3") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/CodeEnd3").InnerText = SelectedPatternSettings.CodeEnd3.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd3", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeEnd3.ToString();
                            target.AppendChild(rootNode);
                        }
                        // StrValue3
                        if (doc.SelectSingleNode(xPathSp + "/StrValue3") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/StrValue3").InnerText = SelectedPatternSettings.StrValue3.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue3", "");
                            rootNode.InnerText = SelectedPatternSettings.StrValue3.ToString();
                            target.AppendChild(rootNode);
                        }

                        // TargetItem4
                        if (doc.SelectSingleNode(xPathSp + "/TargetItem4") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/TargetItem4").InnerText = SelectedPatternSettings.TargetItem4.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem4", "");
                            rootNode.InnerText = SelectedPatternSettings.TargetItem4.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeStart4
                        if (doc.SelectSingleNode(xPathSp + "/CodeStart4") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/CodeStart4").InnerText = SelectedPatternSettings.CodeStart4.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart4", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeStart4.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeEnd4
                        if (doc.SelectSingleNode(xPathSp + "/CodeEnd4") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/CodeEnd4").InnerText = SelectedPatternSettings.CodeEnd4.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd4", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeEnd4.ToString();
                            target.AppendChild(rootNode);
                        }
                        // StrValue4
                        if (doc.SelectSingleNode(xPathSp + "/StrValue4") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/StrValue4").InnerText = SelectedPatternSettings.StrValue4.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue4", "");
                            rootNode.InnerText = SelectedPatternSettings.StrValue4.ToString();
                            target.AppendChild(rootNode);
                        }

                        // TargetItem5
                        if (doc.SelectSingleNode(xPathSp + "/TargetItem5") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/TargetItem5").InnerText = SelectedPatternSettings.TargetItem5.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem5", "");
                            rootNode.InnerText = SelectedPatternSettings.TargetItem5.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeStart5
                        if (doc.SelectSingleNode(xPathSp + "/CodeStart5") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/CodeStart5").InnerText = SelectedPatternSettings.CodeStart5.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart5", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeStart5.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeEnd5
                        if (doc.SelectSingleNode(xPathSp + "/CodeEnd5") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/CodeEnd5").InnerText = SelectedPatternSettings.CodeEnd5.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd5", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeEnd5.ToString();
                            target.AppendChild(rootNode);
                        }
                        // StrValue5
                        if (doc.SelectSingleNode(xPathSp + "/StrValue5") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/StrValue5").InnerText = SelectedPatternSettings.StrValue5.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue5", "");
                            rootNode.InnerText = SelectedPatternSettings.StrValue5.ToString();
                            target.AppendChild(rootNode);
                        }

                        // TargetItem6
                        if (doc.SelectSingleNode(xPathSp + "/TargetItem6") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/TargetItem6").InnerText = SelectedPatternSettings.TargetItem6.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem6", "");
                            rootNode.InnerText = SelectedPatternSettings.TargetItem6.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeStart6
                        if (doc.SelectSingleNode(xPathSp + "/CodeStart6") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/CodeStart6").InnerText = SelectedPatternSettings.CodeStart6.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart6", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeStart6.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeEnd6
                        if (doc.SelectSingleNode(xPathSp + "/CodeEnd6") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/CodeEnd6").InnerText = SelectedPatternSettings.CodeEnd6.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd6", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeEnd6.ToString();
                            target.AppendChild(rootNode);
                        }
                        // StrValue6
                        if (doc.SelectSingleNode(xPathSp + "/StrValue6") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/StrValue6").InnerText = SelectedPatternSettings.StrValue6.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue6", "");
                            rootNode.InnerText = SelectedPatternSettings.StrValue6.ToString();
                            target.AppendChild(rootNode);
                        }

                        // TargetItem7
                        if (doc.SelectSingleNode(xPathSp + "/TargetItem7") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/TargetItem7").InnerText = SelectedPatternSettings.TargetItem7.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem7", "");
                            rootNode.InnerText = SelectedPatternSettings.TargetItem7.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeStart7
                        if (doc.SelectSingleNode(xPathSp + "/CodeStart7") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/CodeStart7").InnerText = SelectedPatternSettings.CodeStart7.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart7", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeStart7.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeEnd7
                        if (doc.SelectSingleNode(xPathSp + "/CodeEnd7") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/CodeEnd7").InnerText = SelectedPatternSettings.CodeEnd7.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd7", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeEnd7.ToString();
                            target.AppendChild(rootNode);
                        }
                        // StrValue7
                        if (doc.SelectSingleNode(xPathSp + "/StrValue7") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/StrValue7").InnerText = SelectedPatternSettings.StrValue7.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue7", "");
                            rootNode.InnerText = SelectedPatternSettings.StrValue7.ToString();
                            target.AppendChild(rootNode);
                        }

                        // TargetItem8
                        if (doc.SelectSingleNode(xPathSp + "/TargetItem8") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/TargetItem8").InnerText = SelectedPatternSettings.TargetItem8.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem8", "");
                            rootNode.InnerText = SelectedPatternSettings.TargetItem8.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeStart8
                        if (doc.SelectSingleNode(xPathSp + "/CodeStart8") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/CodeStart8").InnerText = SelectedPatternSettings.CodeStart8.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart8", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeStart8.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeEnd8
                        if (doc.SelectSingleNode(xPathSp + "/CodeEnd8") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/CodeEnd8").InnerText = SelectedPatternSettings.CodeEnd8.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd8", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeEnd8.ToString();
                            target.AppendChild(rootNode);
                        }
                        // StrValue8
                        if (doc.SelectSingleNode(xPathSp + "/StrValue8") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/StrValue8").InnerText = SelectedPatternSettings.StrValue8.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue8", "");
                            rootNode.InnerText = SelectedPatternSettings.StrValue8.ToString();
                            target.AppendChild(rootNode);
                        }

                        // TargetItem9
                        if (doc.SelectSingleNode(xPathSp + "/TargetItem9") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/TargetItem9").InnerText = SelectedPatternSettings.TargetItem9.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem9", "");
                            rootNode.InnerText = SelectedPatternSettings.TargetItem9.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeStart9
                        if (doc.SelectSingleNode(xPathSp + "/CodeStart9") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/CodeStart9").InnerText = SelectedPatternSettings.CodeStart9.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart9", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeStart9.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeEnd9
                        if (doc.SelectSingleNode(xPathSp + "/CodeEnd9") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/CodeEnd9").InnerText = SelectedPatternSettings.CodeEnd9.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd9", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeEnd9.ToString();
                            target.AppendChild(rootNode);
                        }
                        // StrValue9
                        if (doc.SelectSingleNode(xPathSp + "/StrValue9") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/StrValue9").InnerText = SelectedPatternSettings.StrValue9.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue9", "");
                            rootNode.InnerText = SelectedPatternSettings.StrValue9.ToString();
                            target.AppendChild(rootNode);
                        }
                        // TargetItem10
                        if (doc.SelectSingleNode(xPathSp + "/TargetItem10") != null)
                        {
                            // TargetItem10 is the last row. The number in each element name is not
                            // padded, but XPath matches whole names, so a lookup for TargetItem1
                            // never matches TargetItem10.
                            doc.SelectSingleNode(xPathSp + "/TargetItem10").InnerText = SelectedPatternSettings.TargetItem10.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem10", "");
                            rootNode.InnerText = SelectedPatternSettings.TargetItem10.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeStart10
                        if (doc.SelectSingleNode(xPathSp + "/CodeStart10") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/CodeStart10").InnerText = SelectedPatternSettings.CodeStart10.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart10", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeStart10.ToString();
                            target.AppendChild(rootNode);
                        }
                        // CodeEnd10
                        if (doc.SelectSingleNode(xPathSp + "/CodeEnd10") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/CodeEnd10").InnerText = SelectedPatternSettings.CodeEnd10.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd10", "");
                            rootNode.InnerText = SelectedPatternSettings.CodeEnd10.ToString();
                            target.AppendChild(rootNode);
                        }
                        // StrValue10
                        if (doc.SelectSingleNode(xPathSp + "/StrValue10") != null)
                        {
                            doc.SelectSingleNode(xPathSp + "/StrValue10").InnerText = SelectedPatternSettings.StrValue10.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue10", "");
                            rootNode.InnerText = SelectedPatternSettings.StrValue10.ToString();
                            target.AppendChild(rootNode);
                        }

                        // SearchMethod
                        if (doc.SelectSingleNode(xPathSp + "/SearchMethod") != null)
                        {
                            // The enum is stored as its integer value so that the loader can parse
                            // it back with Int32.TryParse and a cast.
                            doc.SelectSingleNode(xPathSp + "/SearchMethod").InnerText = ((int)SelectedPatternSettings.SearchMethod).ToString();
                        }
                        else
                        {
                            // In the append case the enum is converted to the same integer text as
                            // in the update case, so an entry loads the same way whichever path
                            // wrote it.
                            rootNode = doc.CreateNode(XmlNodeType.Element, "SearchMethod", "");
                            rootNode.InnerText = ((int)SelectedPatternSettings.SearchMethod).ToString();
                            target.AppendChild(rootNode);
                        }

                        // Unique
                        if (doc.SelectSingleNode(xPathSp + "/Unique") != null)
                        {
                            // Unique is written with bool's ToString, which gives True or False,
                            // texts that bool.TryParse on the load side accepts.
                            doc.SelectSingleNode(xPathSp + "/Unique").InnerText = SelectedPatternSettings.Unique.ToString();
                        }
                        else
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, "Unique", "");
                            rootNode.InnerText = SelectedPatternSettings.Unique.ToString();
                            target.AppendChild(rootNode);
                        }
                    }
                    else
                    {
                        // The file exists but has no entry for this index. The ledger-kind element
                        // is created on demand, and the new index element is appended after any
                        // existing ones.
                        XmlNode root = doc.SelectSingleNode("/SearchConditionPatterns");
                        // If the file lacks a SearchConditionPatterns root, root is null and this
                        // call throws, which sends the file to the move-aside path.
                        XmlNode slipDiv = root.SelectSingleNode(slipDivParam.ToString());
                        // The ledger-kind element is looked up under the root. When the file so
                        // far holds patterns only for other kinds, it is missing, and it is
                        // created here after the existing kinds.
                        if (slipDiv == null)
                        {
                            rootNode = doc.CreateNode(XmlNodeType.Element, slipDivParam, "");
                            // AppendChild returns the node it attached, so slipDiv now refers to
                            // the element inside the document tree, and the finished index element
                            // is attached under it at the end of this branch.
                            slipDiv = root.AppendChild(rootNode);
                        }
                        // The new index element is built detached from the tree. Its children are
                        // appended in a fixed order in which the DetailDivision elements come
                        // after the ten condition rows, unlike the order the update branch checks
                        // them in.
                        XmlNode current = doc.CreateNode(XmlNodeType.Element, indexParam, "");
                        // PatternName
                        rootNode = doc.CreateNode(XmlNodeType.Element, "PatternName", "");
                        // PatternName is written first. The two list builders read only this
                        // element from each entry, and LoadPatternSettings uses its own
                        // placeholder name when it is missing.
                        rootNode.InnerText = SelectedPatternSettings.PatternName.ToString();
                        current.AppendChild(rootNode);
                        // DateKind
                        rootNode = doc.CreateNode(XmlNodeType.Element, "DateKind", "");
                        rootNode.InnerText = SelectedPatternSettings.DateKind.ToString();
                        current.AppendChild(rootNode);
                        // DateStart
                        rootNode = doc.CreateNode(XmlNodeType.Element, "DateStart", "");
                        rootNode.InnerText = SelectedPatternSettings.DateStart.ToString();
                        current.AppendChild(rootNode);
                        // DateEnd
                        rootNode = doc.CreateNode(XmlNodeType.Element, "DateEnd", "");
                        rootNode.InnerText = SelectedPatternSettings.DateEnd.ToString();
                        current.AppendChild(rootNode);

                        // SlipDivision
                        rootNode = doc.CreateNode(XmlNodeType.Element, "SlipDivision", "");
                        rootNode.InnerText = SelectedPatternSettings.SlipDivision.ToString();
                        current.AppendChild(rootNode);


                        // TargetItem1
                        rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem1", "");
                        // Every element is created through doc, because a node can only be
                        // appended within the document that created it. Each one is attached to
                        // current, which is not yet part of the live tree.
                        rootNode.InnerText = SelectedPatternSettings.TargetItem1.ToString();
                        current.AppendChild(rootNode);
                        // CodeStart1
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart1", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeStart1.ToString();
                        current.AppendChild(rootNode);
                        // CodeEnd1
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd1", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeEnd1.ToString();
                        current.AppendChild(rootNode);
                        // StrValue1
                        rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue1", "");
                        rootNode.InnerText = SelectedPatternSettings.StrValue1.ToString();
                        current.AppendChild(rootNode);

                        // TargetItem2
                        rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem2", "");
                        rootNode.InnerText = SelectedPatternSettings.TargetItem2.ToString();
                        current.AppendChild(rootNode);
                        // CodeStart2
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart2", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeStart2.ToString();
                        current.AppendChild(rootNode);
                        // CodeEnd2
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd2", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeEnd2.ToString();
                        current.AppendChild(rootNode);
                        // StrValue2
                        rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue2", "");
                        rootNode.InnerText = SelectedPatternSettings.StrValue2.ToString();
                        current.AppendChild(rootNode);

                        // TargetItem3
                        rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem3", "");
                        rootNode.InnerText = SelectedPatternSettings.TargetItem3.ToString();
                        current.AppendChild(rootNode);
                        // CodeStart3
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart3", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeStart3.ToString();
                        current.AppendChild(rootNode);
                        // CodeEnd3
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd3", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeEnd3.ToString();
                        current.AppendChild(rootNode);
                        // StrValue3
                        rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue3", "");
                        rootNode.InnerText = SelectedPatternSettings.StrValue3.ToString();
                        current.AppendChild(rootNode);

                        // TargetItem4
                        rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem4", "");
                        rootNode.InnerText = SelectedPatternSettings.TargetItem4.ToString();
                        current.AppendChild(rootNode);
                        // CodeStart4
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart4", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeStart4.ToString();
                        current.AppendChild(rootNode);
                        // CodeEnd4
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd4", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeEnd4.ToString();
                        current.AppendChild(rootNode);
                        // StrValue4
                        rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue4", "");
                        rootNode.InnerText = SelectedPatternSettings.StrValue4.ToString();
                        current.AppendChild(rootNode);

                        // TargetItem5
                        rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem5", "");
                        rootNode.InnerText = SelectedPatternSettings.TargetItem5.ToString();
                        current.AppendChild(rootNode);
                        // CodeStart5
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart5", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeStart5.ToString();
                        current.AppendChild(rootNode);
                        // CodeEnd5
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd5", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeEnd5.ToString();
                        current.AppendChild(rootNode);
                        // StrValue5
                        rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue5", "");
                        rootNode.InnerText = SelectedPatternSettings.StrValue5.ToString();
                        current.AppendChild(rootNode);

                        // TargetItem6
                        rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem6", "");
                        rootNode.InnerText = SelectedPatternSettings.TargetItem6.ToString();
                        current.AppendChild(rootNode);
                        // CodeStart6
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart6", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeStart6.ToString();
                        current.AppendChild(rootNode);
                        // CodeEnd6
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd6", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeEnd6.ToString();
                        current.AppendChild(rootNode);
                        // StrValue6
                        rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue6", "");
                        rootNode.InnerText = SelectedPatternSettings.StrValue6.ToString();
                        current.AppendChild(rootNode);

                        // TargetItem7
                        rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem7", "");
                        rootNode.InnerText = SelectedPatternSettings.TargetItem7.ToString();
                        current.AppendChild(rootNode);
                        // CodeStart7
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart7", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeStart7.ToString();
                        current.AppendChild(rootNode);
                        // CodeEnd7
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd7", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeEnd7.ToString();
                        current.AppendChild(rootNode);
                        // StrValue7
                        rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue7", "");
                        rootNode.InnerText = SelectedPatternSettings.StrValue7.ToString();
                        current.AppendChild(rootNode);

                        // TargetItem8
                        rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem8", "");
                        rootNode.InnerText = SelectedPatternSettings.TargetItem8.ToString();
                        current.AppendChild(rootNode);
                        // CodeStart8
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart8", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeStart8.ToString();
                        current.AppendChild(rootNode);
                        // CodeEnd8
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd8", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeEnd8.ToString();
                        current.AppendChild(rootNode);
                        // StrValue8
                        rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue8", "");
                        rootNode.InnerText = SelectedPatternSettings.StrValue8.ToString();
                        current.AppendChild(rootNode);

                        // TargetItem9
                        rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem9", "");
                        rootNode.InnerText = SelectedPatternSettings.TargetItem9.ToString();
                        current.AppendChild(rootNode);
                        // CodeStart9
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart9", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeStart9.ToString();
                        current.AppendChild(rootNode);
                        // CodeEnd9
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd9", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeEnd9.ToString();
                        current.AppendChild(rootNode);
                        // StrValue9
                        rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue9", "");
                        rootNode.InnerText = SelectedPatternSettings.StrValue9.ToString();
                        current.AppendChild(rootNode);
                        // TargetItem10
                        rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem10", "");
                        rootNode.InnerText = SelectedPatternSettings.TargetItem10.ToString();
                        current.AppendChild(rootNode);
                        // CodeStart10
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart10", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeStart10.ToString();
                        current.AppendChild(rootNode);
                        // CodeEnd10
                        rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd10", "");
                        rootNode.InnerText = SelectedPatternSettings.CodeEnd10.ToString();
                        current.AppendChild(rootNode);
                        // StrValue10
                        rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue10", "");
                        rootNode.InnerText = SelectedPatternSettings.StrValue10.ToString();
                        current.AppendChild(rootNode);

                        // DetailDivision
                        #region DetailDivision_0
                        rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_0", "");
                        rootNode.InnerText = SelectedPatternSettings.DetailDivision_0.ToString();
                        current.AppendChild(rootNode);
                        #endregion
                        #region DetailDivision_1
                        rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_1", "");
                        rootNode.InnerText = SelectedPatternSettings.DetailDivision_1.ToString();
                        current.AppendChild(rootNode);
                        #endregion
                        #region DetailDivision_2
                        rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_2", "");
                        rootNode.InnerText = SelectedPatternSettings.DetailDivision_2.ToString();
                        current.AppendChild(rootNode);
                        #endregion
                        #region DetailDivision_3
                        rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_3", "");
                        rootNode.InnerText = SelectedPatternSettings.DetailDivision_3.ToString();
                        current.AppendChild(rootNode);
                        #endregion
                        #region DetailDivision_4
                        rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_4", "");
                        rootNode.InnerText = SelectedPatternSettings.DetailDivision_4.ToString();
                        current.AppendChild(rootNode);
                        #endregion
                        #region DetailDivision_5
                        rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_5", "");
                        rootNode.InnerText = SelectedPatternSettings.DetailDivision_5.ToString();
                        current.AppendChild(rootNode);
                        #endregion
                        #region DetailDivision_6
                        rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_6", "");
                        rootNode.InnerText = SelectedPatternSettings.DetailDivision_6.ToString();
                        current.AppendChild(rootNode);
                        #endregion
                        #region DetailDivision_7
                        rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_7", "");
                        rootNode.InnerText = SelectedPatternSettings.DetailDivision_7.ToString();
                        current.AppendChild(rootNode);
                        #endregion
                        #region DetailDivision_8
                        rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_8", "");
                        rootNode.InnerText = SelectedPatternSettings.DetailDivision_8.ToString();
                        current.AppendChild(rootNode);
                        #endregion
                        #region DetailDivision_9
                        rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_9", "");
                        rootNode.InnerText = SelectedPatternSettings.DetailDivision_9.ToString();
                        current.AppendChild(rootNode);
                        #endregion

                        // SearchMethod
                        rootNode = doc.CreateNode(XmlNodeType.Element, "SearchMethod", "");
                        // This is stored as an integer, to match the loader.
                        rootNode.InnerText = ((int)SelectedPatternSettings.SearchMethod).ToString();
                        current.AppendChild(rootNode);

                        // Unique
                        rootNode = doc.CreateNode(XmlNodeType.Element, "Unique", "");
                        rootNode.InnerText = SelectedPatternSettings.Unique.ToString();
                        // Unique is the last child of a newly inserted entry, after SearchMethod.
                        current.AppendChild(rootNode);


                        // The index element is attached to the document only after all its fields
                        // are built.
                        slipDiv.AppendChild(current);
                    }
                }
                else
                {
                    // 作成
                    XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                    // In the new-file branch nothing is attached to the document itself until the
                    // end. The root and the ledger-kind element are linked first, then the filled
                    // index element, and finally the declaration and the root, in that order.
                    XmlNode root = doc.CreateNode(XmlNodeType.Element, "SearchConditionPatterns", "");
                    // A new file starts with only this ledger kind. Other kinds are added by the
                    // existing-file branch when their first pattern is saved.
                    XmlNode slipDiv = doc.CreateNode(XmlNodeType.Element, slipDivParam, "");
                    root.AppendChild(slipDiv);

                    XmlNode current = doc.CreateNode(XmlNodeType.Element, indexParam, "");
                    current = doc.CreateNode(XmlNodeType.Element, indexParam, "");
                    // PatternName
                    rootNode = doc.CreateNode(XmlNodeType.Element, "PatternName", "");
                    // The new-file branch writes the same fields in the same order as the insert
                    // branch for an existing file, so an entry that starts a file looks the same
                    // as one appended later.
                    rootNode.InnerText = SelectedPatternSettings.PatternName.ToString();
                    current.AppendChild(rootNode);
                    // DateKind
                    rootNode = doc.CreateNode(XmlNodeType.Element, "DateKind", "");
                    rootNode.InnerText = SelectedPatternSettings.DateKind.ToString();
                    current.AppendChild(rootNode);
                    // DateStart
                    rootNode = doc.CreateNode(XmlNodeType.Element, "DateStart", "");
                    rootNode.InnerText = SelectedPatternSettings.DateStart.ToString();
                    current.AppendChild(rootNode);
                    // DateEnd
                    rootNode = doc.CreateNode(XmlNodeType.Element, "DateEnd", "");
                    rootNode.InnerText = SelectedPatternSettings.DateEnd.ToString();
                    current.AppendChild(rootNode);

                    // SlipDivision
                    rootNode = doc.CreateNode(XmlNodeType.Element, "SlipDivision", "");
                    rootNode.InnerText = SelectedPatternSettings.SlipDivision.ToString();
                    current.AppendChild(rootNode);


                    // TargetItem1
                    rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem1", "");
                    rootNode.InnerText = SelectedPatternSettings.TargetItem1.ToString();
                    current.AppendChild(rootNode);
                    // CodeStart1
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart1", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeStart1.ToString();
                    current.AppendChild(rootNode);
                    // CodeEnd1
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd1", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeEnd1.ToString();
                    current.AppendChild(rootNode);
                    // StrValue1
                    rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue1", "");
                    rootNode.InnerText = SelectedPatternSettings.StrValue1.ToString();
                    current.AppendChild(rootNode);

                    // TargetItem2
                    rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem2", "");
                    rootNode.InnerText = SelectedPatternSettings.TargetItem2.ToString();
                    current.AppendChild(rootNode);
                    // CodeStart2
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart2", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeStart2.ToString();
                    current.AppendChild(rootNode);
                    // CodeEnd2
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd2", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeEnd2.ToString();
                    current.AppendChild(rootNode);
                    // StrValue2
                    rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue2", "");
                    rootNode.InnerText = SelectedPatternSettings.StrValue2.ToString();
                    current.AppendChild(rootNode);

                    // TargetItem3
                    rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem3", "");
                    rootNode.InnerText = SelectedPatternSettings.TargetItem3.ToString();
                    current.AppendChild(rootNode);
                    // CodeStart3
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart3", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeStart3.ToString();
                    current.AppendChild(rootNode);
                    // CodeEnd3
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd3", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeEnd3.ToString();
                    current.AppendChild(rootNode);
                    // StrValue3
                    rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue3", "");
                    rootNode.InnerText = SelectedPatternSettings.StrValue3.ToString();
                    current.AppendChild(rootNode);

                    // TargetItem4
                    rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem4", "");
                    rootNode.InnerText = SelectedPatternSettings.TargetItem4.ToString();
                    current.AppendChild(rootNode);
                    // CodeStart4
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart4", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeStart4.ToString();
                    current.AppendChild(rootNode);
                    // CodeEnd4
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd4", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeEnd4.ToString();
                    current.AppendChild(rootNode);
                    // StrValue4
                    rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue4", "");
                    rootNode.InnerText = SelectedPatternSettings.StrValue4.ToString();
                    current.AppendChild(rootNode);

                    // TargetItem5
                    rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem5", "");
                    rootNode.InnerText = SelectedPatternSettings.TargetItem5.ToString();
                    current.AppendChild(rootNode);
                    // CodeStart5
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart5", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeStart5.ToString();
                    current.AppendChild(rootNode);
                    // CodeEnd5
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd5", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeEnd5.ToString();
                    current.AppendChild(rootNode);
                    // StrValue5
                    rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue5", "");
                    rootNode.InnerText = SelectedPatternSettings.StrValue5.ToString();
                    current.AppendChild(rootNode);

                    // TargetItem6
                    rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem6", "");
                    rootNode.InnerText = SelectedPatternSettings.TargetItem6.ToString();
                    current.AppendChild(rootNode);
                    // CodeStart6
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart6", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeStart6.ToString();
                    current.AppendChild(rootNode);
                    // CodeEnd6
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd6", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeEnd6.ToString();
                    current.AppendChild(rootNode);
                    // StrValue6
                    rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue6", "");
                    rootNode.InnerText = SelectedPatternSettings.StrValue6.ToString();
                    current.AppendChild(rootNode);

                    // TargetItem7
                    rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem7", "");
                    rootNode.InnerText = SelectedPatternSettings.TargetItem7.ToString();
                    current.AppendChild(rootNode);
                    // CodeStart7
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart7", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeStart7.ToString();
                    current.AppendChild(rootNode);
                    // CodeEnd7
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd7", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeEnd7.ToString();
                    current.AppendChild(rootNode);
                    // StrValue7
                    rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue7", "");
                    rootNode.InnerText = SelectedPatternSettings.StrValue7.ToString();
                    current.AppendChild(rootNode);

                    // TargetItem8
                    rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem8", "");
                    rootNode.InnerText = SelectedPatternSettings.TargetItem8.ToString();
                    current.AppendChild(rootNode);
                    // CodeStart8
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart8", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeStart8.ToString();
                    current.AppendChild(rootNode);
                    // CodeEnd8
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd8", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeEnd8.ToString();
                    current.AppendChild(rootNode);
                    // StrValue8
                    rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue8", "");
                    rootNode.InnerText = SelectedPatternSettings.StrValue8.ToString();
                    current.AppendChild(rootNode);

                    // TargetItem9
                    rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem9", "");
                    rootNode.InnerText = SelectedPatternSettings.TargetItem9.ToString();
                    current.AppendChild(rootNode);
                    // CodeStart9
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart9", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeStart9.ToString();
                    current.AppendChild(rootNode);
                    // CodeEnd9
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd9", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeEnd9.ToString();
                    current.AppendChild(rootNode);
                    // StrValue9
                    rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue9", "");
                    rootNode.InnerText = SelectedPatternSettings.StrValue9.ToString();
                    current.AppendChild(rootNode);
                    // TargetItem10
                    rootNode = doc.CreateNode(XmlNodeType.Element, "TargetItem10", "");
                    rootNode.InnerText = SelectedPatternSettings.TargetItem10.ToString();
                    current.AppendChild(rootNode);
                    // CodeStart10
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeStart10", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeStart10.ToString();
                    current.AppendChild(rootNode);
                    // CodeEnd10
                    rootNode = doc.CreateNode(XmlNodeType.Element, "CodeEnd10", "");
                    rootNode.InnerText = SelectedPatternSettings.CodeEnd10.ToString();
                    current.AppendChild(rootNode);
                    // StrValue10
                    rootNode = doc.CreateNode(XmlNodeType.Element, "StrValue10", "");
                    rootNode.InnerText = SelectedPatternSettings.StrValue10.ToString();
                    current.AppendChild(rootNode);

                    // DetailDivision
                    #region DetailDivision_0
                    rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_0", "");
                    rootNode.InnerText = SelectedPatternSettings.DetailDivision_0.ToString();
                    current.AppendChild(rootNode);
                    #endregion
                    #region DetailDivision_1
                    rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_1", "");
                    rootNode.InnerText = SelectedPatternSettings.DetailDivision_1.ToString();
                    current.AppendChild(rootNode);
                    #endregion
                    #region DetailDivision_2
                    rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_2", "");
                    rootNode.InnerText = SelectedPatternSettings.DetailDivision_2.ToString();
                    current.AppendChild(rootNode);
                    #endregion
                    #region DetailDivision_3
                    rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_3", "");
                    rootNode.InnerText = SelectedPatternSettings.DetailDivision_3.ToString();
                    current.AppendChild(rootNode);
                    #endregion
                    #region DetailDivision_4
                    rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_4", "");
                    rootNode.InnerText = SelectedPatternSettings.DetailDivision_4.ToString();
                    current.AppendChild(rootNode);
                    #endregion
                    #region DetailDivision_5
                    rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_5", "");
                    rootNode.InnerText = SelectedPatternSettings.DetailDivision_5.ToString();
                    current.AppendChild(rootNode);
                    #endregion
                    #region DetailDivision_6
                    rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_6", "");
                    rootNode.InnerText = SelectedPatternSettings.DetailDivision_6.ToString();
                    current.AppendChild(rootNode);
                    #endregion
                    #region DetailDivision_7
                    rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_7", "");
                    rootNode.InnerText = SelectedPatternSettings.DetailDivision_7.ToString();
                    current.AppendChild(rootNode);
                    #endregion
                    #region DetailDivision_8
                    rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_8", "");
                    rootNode.InnerText = SelectedPatternSettings.DetailDivision_8.ToString();
                    current.AppendChild(rootNode);
                    #endregion
                    #region DetailDivision_9
                    rootNode = doc.CreateNode(XmlNodeType.Element, "DetailDivision_9", "");
                    rootNode.InnerText = SelectedPatternSettings.DetailDivision_9.ToString();
                    current.AppendChild(rootNode);
                    #endregion

                    // SearchMethod
                    rootNode = doc.CreateNode(XmlNodeType.Element, "SearchMethod", "");
                    // This is stored as an integer, to match the loader.
                    rootNode.InnerText = ((int)SelectedPatternSettings.SearchMethod).ToString();
                    current.AppendChild(rootNode);

                    // Unique
                    rootNode = doc.CreateNode(XmlNodeType.Element, "Unique", "");
                    rootNode.InnerText = SelectedPatternSettings.Unique.ToString();
                    current.AppendChild(rootNode);

                    // The completed entry is attached under the ledger-kind element, which is
                    // already a child of root, so the whole subtree enters the document when root
                    // is appended.
                    slipDiv.AppendChild(current);
                    // The declaration must be appended before the root, because XmlDocument
                    // requires the declaration to be the first node.
                    doc.AppendChild(xmldecl);
                    doc.AppendChild(root);
                }

                // Save replaces the whole file with the in-memory tree, so entries for other
                // indexes and other ledger kinds that were loaded are written back along with the
                // change.
                doc.Save(configFileDir + "\\" + patternConfigFileName);
            }
            catch
            {
                // MessageBox.Show is modal, so the file is moved only after the user closes the
                // message. RemovePatternSettings shows this same text, while the load and list
                // methods show a different one.
                MessageBox.Show("フォーム環境ファイルが破損している可能性があります。");
                // A failure can happen before any file exists, for example while the new-file
                // branch is building the tree, so the move is attempted only when the file is
                // there.
                if (File.Exists(configFileDir + "\\" + patternConfigFileName))
                {
                    // The damaged file is moved aside under a yyyyMMddHHmmss prefix instead of
                    // being deleted, so the next save starts a fresh file and the old content is
                    // kept. Two failures within the same second would collide on the target name.
                    File.Move(configFileDir + "\\" + patternConfigFileName, configFileDir + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + patternConfigFileName);
                }
            }
        }

        /// <summary>
        /// 指定されたパターンから検索条件パターン設定を取り込みます
        /// </summary>
        /// <param name="patternIndex"></param>
        public bool LoadPatternSettings(int patternIndex)
        {
            // The ledger kind is read at call time. After SlipKind changes, this looks under the
            // other kind's element, and an index saved under the first kind is not found.
            string slipDivParam = SlipKind.ToString();
            // This must build the same "Index" plus four-digit name as SavePatternSettings, or
            // saved patterns will not be found.
            string indexParam = "Index" + patternIndex.ToString("0000");

            try
            {
                // An empty folder path returns false, the same result as a missing file or
                // pattern, and leaves SelectedPatternSettings untouched.
                if (configFileDir == string.Empty)
                {
                    return false;
                }
                // The folder is created even though this method only reads, so after any load call
                // with a non-empty path the per-user folder exists.
                if (!Directory.Exists(configFileDir))
                {
                    Directory.CreateDirectory(configFileDir);
                }

                // When the file does not exist, the method goes straight to the final return
                // false, and SelectedPatternSettings keeps its current values.
                if (File.Exists(configFileDir + "\\" + patternConfigFileName))
                {
                    XmlDocument doc = new XmlDocument();
                    // External resolution is turned off here as well.
                    doc.XmlResolver = null;
                    // A malformed file makes Load throw. The catch then moves it aside, so after a
                    // failed load the next save starts a new file.
                    doc.Load(configFileDir + "\\" + patternConfigFileName);
                    // This absolute path matches the one SavePatternSettings builds. The field
                    // lookups below are made relative to target, so each reads only children of
                    // this entry and never a field of another index.
                    XmlNode target = doc.SelectSingleNode("/SearchConditionPatterns/" + slipDivParam + "/" + indexParam);
                    if (target != null)
                    {
                        // The settings are reset first, so any field missing from the file keeps
                        // its Clear() default instead of a value from a previously loaded pattern.
                        SelectedPatternSettings.Clear();

                        // PatternName
                        if (target.SelectSingleNode("PatternName") != null)
                        {
                            // The name is copied as it stands. An element with no text gives an
                            // empty name, which differs from the placeholder used when the element
                            // is absent.
                            SelectedPatternSettings.PatternName = target.SelectSingleNode("PatternName").InnerText;
                        }
                        else
                        {
                            // If the name element is missing, a placeholder name is shown instead
                            // of an empty one.
                            SelectedPatternSettings.PatternName = "パターン名なし";
                        }

                        #region DateKind
                        if (target.SelectSingleNode("DateKind") != null)
                        {
                            int DateKind = 0;
                            // TryParse writes 0 when parsing fails, so unreadable text becomes 0
                            // rather than an exception.
                            Int32.TryParse(target.SelectSingleNode("DateKind").InnerText, out DateKind);
                            // Once the element exists, its parsed value always replaces the Clear
                            // value, even when that value is 0 because the text could not be
                            // parsed.
                            SelectedPatternSettings.DateKind = DateKind;
                        }
                        #endregion
                        #region DateStart
                        if (target.SelectSingleNode("DateStart") != null)
                        {
                            // An empty date element leaves the default from Clear() in place. Text
                            // that is present but fails to parse becomes DateTime.MinValue.
                            if (!string.IsNullOrEmpty(target.SelectSingleNode("DateStart").InnerText.ToString()))
                            {
                                DateTime DateStart = new DateTime();
                                DateTime.TryParse(target.SelectSingleNode("DateStart").InnerText, out DateStart);
                                // Text written under one regional format and read under another
                                // can parse to a different date, for example with day and month
                                // swapped, or can fail and give DateTime.MinValue.
                                SelectedPatternSettings.DateStart = DateStart;
                            }
                        }
                        #endregion
                        #region DateEnd
                        if (target.SelectSingleNode("DateEnd") != null)
                        {
                            // This follows the same empty-versus-unparseable rule as DateStart.
                            if (!string.IsNullOrEmpty(target.SelectSingleNode("DateEnd").InnerText.ToString()))
                            {
                                DateTime DateEnd = new DateTime();
                                DateTime.TryParse(target.SelectSingleNode("DateEnd").InnerText, out DateEnd);
                                // DateEnd is set independently of DateStart. The loader does not
                                // compare them, so the loaded end may fall before the loaded
                                // start.
                                SelectedPatternSettings.DateEnd = DateEnd;
                            }
                        }
                        #endregion

                        // SlipDivision
                        if (target.SelectSingleNode("SlipDivision") != null)
                        {
                            int SlipDivision = 0;
                            Int32.TryParse(target.SelectSingleNode("SlipDivision").InnerText, out SlipDivision);
                            // SlipDivision follows the same rule as DateKind: text that is present
                            // but unreadable becomes 0 rather than keeping the Clear value.
                            SelectedPatternSettings.SlipDivision = SlipDivision;
                        }

                        // DetailDivision
                        #region DetailDivision_0
                        if (target.SelectSingleNode("DetailDivision_0") != null)
                        {
                            bool DetailDivision_0 = false;
                            // If parsing fails, TryParse leaves false. Only "True" or "False", in
                            // any letter case, parse successfully.
                            bool.TryParse(target.SelectSingleNode("DetailDivision_0").InnerText, out DetailDivision_0);
                            // Each flag is read on its own, so an entry holding only some of the
                            // ten DetailDivision elements leaves the others at their Clear values.
                            SelectedPatternSettings.DetailDivision_0 = DetailDivision_0;
                        }
                        #endregion
                        #region DetailDivision_1
                        if (target.SelectSingleNode("DetailDivision_1") != null)
                        {
                            bool DetailDivision_1 = false;
                            bool.TryParse(target.SelectSingleNode("DetailDivision_1").InnerText, out DetailDivision_1);
                            SelectedPatternSettings.DetailDivision_1 = DetailDivision_1;
                        }
                        #endregion
                        #region DetailDivision_2
                        if (target.SelectSingleNode("DetailDivision_2") != null)
                        {
                            bool DetailDivision_2 = false;
                            bool.TryParse(target.SelectSingleNode("DetailDivision_2").InnerText, out DetailDivision_2);
                            SelectedPatternSettings.DetailDivision_2 = DetailDivision_2;
                        }
                        #endregion
                        #region DetailDivision_3
                        if (target.SelectSingleNode("DetailDivision_3") != null)
                        {
                            bool DetailDivision_3 = false;
                            bool.TryParse(target.SelectSingleNode("DetailDivision_3").InnerText, out DetailDivision_3);
                            SelectedPatternSettings.DetailDivision_3 = DetailDivision_3;
                        }
                        #endregion
                        #region DetailDivision_4
                        if (target.SelectSingleNode("DetailDivision_4") != null)
                        {
                            bool DetailDivision_4 = false;
                            bool.TryParse(target.SelectSingleNode("DetailDivision_4").InnerText, out DetailDivision_4);
                            SelectedPatternSettings.DetailDivision_4 = DetailDivision_4;
                        }
                        #endregion
                        #region DetailDivision_5
                        if (target.SelectSingleNode("DetailDivision_5") != null)
                        {
                            bool DetailDivision_5 = false;
                            bool.TryParse(target.SelectSingleNode("DetailDivision_5").InnerText, out DetailDivision_5);
                            SelectedPatternSettings.DetailDivision_5 = DetailDivision_5;
                        }
                        #endregion
                        #region DetailDivision_6
                        if (target.SelectSingleNode("DetailDivision_6") != null)
                        {
                            bool DetailDivision_6 = false;
                            bool.TryParse(target.SelectSingleNode("DetailDivision_6").InnerText, out DetailDivision_6);
                            SelectedPatternSettings.DetailDivision_6 = DetailDivision_6;
                        }
                        #endregion
                        #region DetailDivision_7
                        if (target.SelectSingleNode("DetailDivision_7") != null)
                        {
                            bool DetailDivision_7 = false;
                            bool.TryParse(target.SelectSingleNode("DetailDivision_7").InnerText, out DetailDivision_7);
                            SelectedPatternSettings.DetailDivision_7 = DetailDivision_7;
                        }
                        #endregion
                        #region DetailDivision_8
                        if (target.SelectSingleNode("DetailDivision_8") != null)
                        {
                            bool DetailDivision_8 = false;
                            bool.TryParse(target.SelectSingleNode("DetailDivision_8").InnerText, out DetailDivision_8);
                            SelectedPatternSettings.DetailDivision_8 = DetailDivision_8;
                        }
                        #endregion
                        #region DetailDivision_9
                        if (target.SelectSingleNode("DetailDivision_9") != null)
                        {
                            bool DetailDivision_9 = false;
                            bool.TryParse(target.SelectSingleNode("DetailDivision_9").InnerText, out DetailDivision_9);
                            SelectedPatternSettings.DetailDivision_9 = DetailDivision_9;
                        }
                        #endregion

                        // TargetItem1
                        if (target.SelectSingleNode("TargetItem1") != null)
                        {
                            int TargetItem1 = 1;
                            // Int32.TryParse always assigns its out value, so a failed parse gives
                            // 0, not the initial 1.
                            Int32.TryParse(target.SelectSingleNode("TargetItem1").InnerText, out TargetItem1);
                            // A missing TargetItem1 element leaves the Clear value, not the 1
                            // above, because this block runs only when the element exists.
                            SelectedPatternSettings.TargetItem1 = TargetItem1;
                        }
                        // CodeStart1
                        if (target.SelectSingleNode("CodeStart1") != null)
                        {
                            // The code range and search text values are copied as raw strings,
                            // with no trimming or parsing, and an element with no text gives an
                            // empty string.
                            SelectedPatternSettings.CodeStart1 = target.SelectSingleNode("CodeStart1").InnerText;
                        }
                        // CodeEnd1
                        if (target.SelectSingleNode("CodeEnd1") != null)
                        {
                            SelectedPatternSettings.CodeEnd1 = target.SelectSingleNode("CodeEnd1").InnerText;
                        }
                        // StrValue1
                        if (target.SelectSingleNode("StrValue1") != null)
                        {
                            SelectedPatternSettings.StrValue1 = target.SelectSingleNode("StrValue1").InnerText;
                        }

                        // TargetItem2
                        if (target.SelectSingleNode("TargetItem2") != null)
                        {
                            // From row 2 on, the local starts at 0 instead of 1. TryParse
                            // overwrites it either way, so the different starting value has no
                            // effect on the result.
                            int TargetItem2 = 0;
                            Int32.TryParse(target.SelectSingleNode("TargetItem2").InnerText, out TargetItem2);
                            SelectedPatternSettings.TargetItem2 = TargetItem2;
                        }
                        // CodeStart2
                        if (target.SelectSingleNode("CodeStart2") != null)
                        {
                            SelectedPatternSettings.CodeStart2 = target.SelectSingleNode("CodeStart2").InnerText;
                        }
                        // CodeEnd2
                        if (target.SelectSingleNode("CodeEnd2") != null)
                        {
                            SelectedPatternSettings.CodeEnd2 = target.SelectSingleNode("CodeEnd2").InnerText;
                        }
                        // StrValue2
                        if (target.SelectSingleNode("StrValue2") != null)
                        {
                            SelectedPatternSettings.StrValue2 = target.SelectSingleNode("StrValue2").InnerText;
                        }

                        // TargetItem3
                        if (target.SelectSingleNode("TargetItem3") != null)
                        {
                            int TargetItem3 = 0;
                            Int32.TryParse(target.SelectSingleNode("TargetItem3").InnerText, out TargetItem3);
                            SelectedPatternSettings.TargetItem3 = TargetItem3;
                        }
                        // CodeStart3
                        if (target.SelectSingleNode("CodeStart3") != null)
                        {
                            SelectedPatternSettings.CodeStart3 = target.SelectSingleNode("CodeStart3").InnerText;
                        }
                        // CodeEnd3
                        if (target.SelectSingleNode("CodeEnd3") != null)
                        {
                            SelectedPatternSettings.CodeEnd3 = target.SelectSingleNode("CodeEnd3").InnerText;
                        }
                        // StrValue3
                        if (target.SelectSingleNode("StrValue3") != null)
                        {
                            SelectedPatternSettings.StrValue3 = target.SelectSingleNode("StrValue3").InnerText;
                        }

                        // TargetItem4
                        if (target.SelectSingleNode("TargetItem4") != null)
                        {
                            int TargetItem4 = 0;
                            Int32.TryParse(target.SelectSingleNode("TargetItem4").InnerText, out TargetItem4);
                            // Rows 2 to 10 are read exactly like row 1. A row whose four elements
                            // are all missing keeps the four Clear values.
                            SelectedPatternSettings.TargetItem4 = TargetItem4;
                        }
                        // CodeStart4
                        if (target.SelectSingleNode("CodeStart4") != null)
                        {
                            SelectedPatternSettings.CodeStart4 = target.SelectSingleNode("CodeStart4").InnerText;
                        }
                        // CodeEnd4
                        if (target.SelectSingleNode("CodeEnd4") != null)
                        {
                            SelectedPatternSettings.CodeEnd4 = target.SelectSingleNode("CodeEnd4").InnerText;
                        }
                        // StrValue4
                        if (target.SelectSingleNode("StrValue4") != null)
                        {
                            SelectedPatternSettings.StrValue4 = target.SelectSingleNode("StrValue4").InnerText;
                        }

                        // TargetItem5
                        if (target.SelectSingleNode("TargetItem5") != null)
                        {
                            int TargetItem5 = 0;
                            Int32.TryParse(target.SelectSingleNode("TargetItem5").InnerText, out TargetItem5);
                            SelectedPatternSettings.TargetItem5 = TargetItem5;
                        }
                        // CodeStart5
                        if (target.SelectSingleNode("CodeStart5") != null)
                        {
                            SelectedPatternSettings.CodeStart5 = target.SelectSingleNode("CodeStart5").InnerText;
                        }
                        // CodeEnd5
                        if (target.SelectSingleNode("CodeEnd5") != null)
                        {
                            SelectedPatternSettings.CodeEnd5 = target.SelectSingleNode("CodeEnd5").InnerText;
                        }
                        // StrValue5
                        if (target.SelectSingleNode("StrValue5") != null)
                        {
                            SelectedPatternSettings.StrValue5 = target.SelectSingleNode("StrValue5").InnerText;
                        }

                        // TargetItem6
                        if (target.SelectSingleNode("TargetItem6") != null)
                        {
                            int TargetItem6 = 0;
                            Int32.TryParse(target.SelectSingleNode("TargetItem6").InnerText, out TargetItem6);
                            SelectedPatternSettings.TargetItem6 = TargetItem6;
                        }
                        // CodeStart6
                        if (target.SelectSingleNode("CodeStart6") != null)
                        {
                            SelectedPatternSettings.CodeStart6 = target.SelectSingleNode("CodeStart6").InnerText;
                        }
                        // CodeEnd6
                        if (target.SelectSingleNode("CodeEnd6") != null)
                        {
                            SelectedPatternSettings.CodeEnd6 = target.SelectSingleNode("CodeEnd6").InnerText;
                        }
                        // StrValue6
                        if (target.SelectSingleNode("StrValue6") != null)
                        {
                            SelectedPatternSettings.StrValue6 = target.SelectSingleNode("StrValue6").InnerText;
                        }

                        // TargetItem7
                        if (target.SelectSingleNode("TargetItem7") != null)
                        {
                            int TargetItem7 = 0;
                            Int32.TryParse(target.SelectSingleNode("TargetItem7").InnerText, out TargetItem7);
                            SelectedPatternSettings.TargetItem7 = TargetItem7;
                        }
                        // CodeStart7
                        if (target.SelectSingleNode("CodeStart7") != null)
                        {
                            SelectedPatternSettings.CodeStart7 = target.SelectSingleNode("CodeStart7").InnerText;
                        }
                        // CodeEnd7
                        if (target.SelectSingleNode("CodeEnd7") != null)
                        {
                            SelectedPatternSettings.CodeEnd7 = target.SelectSingleNode("CodeEnd7").InnerText;
                        }
                        // StrValue7
                        if (target.SelectSingleNode("StrValue7") != null)
                        {
                            SelectedPatternSettings.StrValue7 = target.SelectSingleNode("StrValue7").InnerText;
                        }

                        // TargetItem8
                        if (target.SelectSingleNode("TargetItem8") != null)
                        {
                            int TargetItem8 = 0;
                            Int32.TryParse(target.SelectSingleNode("TargetItem8").InnerText, out TargetItem8);
                            SelectedPatternSettings.TargetItem8 = TargetItem8;
                        }
                        // CodeStart8
                        if (target.SelectSingleNode("CodeStart8") != null)
                        {
                            SelectedPatternSettings.CodeStart8 = target.SelectSingleNode("CodeStart8").InnerText;
                        }
                        // CodeEnd8
                        if (target.SelectSingleNode("CodeEnd8") != null)
                        {
                            SelectedPatternSettings.CodeEnd8 = target.SelectSingleNode("CodeEnd8").InnerText;
                        }
                        // StrValue8
                        if (target.SelectSingleNode("StrValue8") != null)
                        {
                            SelectedPatternSettings.StrValue8 = target.SelectSingleNode("StrValue8").InnerText;
                        }

                        // TargetItem9
                        if (target.SelectSingleNode("TargetItem9") != null)
                        {
                            int TargetItem9 = 0;
                            Int32.TryParse(target.SelectSingleNode("TargetItem9").InnerText, out TargetItem9);
                            SelectedPatternSettings.TargetItem9 = TargetItem9;
                        }
                        // CodeStart9
                        if (target.SelectSingleNode("CodeStart9") != null)
                        {
                            SelectedPatternSettings.CodeStart9 = target.SelectSingleNode("CodeStart9").InnerText;
                        }
                        // CodeEnd9
                        if (target.SelectSingleNode("CodeEnd9") != null)
                        {
                            SelectedPatternSettings.CodeEnd9 = target.SelectSingleNode("CodeEnd9").InnerText;
                        }
                        // StrValue9
                        if (target.SelectSingleNode("StrValue9") != null)
                        {
                            SelectedPatternSettings.StrValue9 = target.SelectSingleNode("StrValue9").InnerText;
                        }

                        // TargetItem10
                        if (target.SelectSingleNode("TargetItem10") != null)
                        {
                            int TargetItem10 = 0;
                            Int32.TryParse(target.SelectSingleNode("TargetItem10").InnerText, out TargetItem10);
                            SelectedPatternSettings.TargetItem10 = TargetItem10;
                        }
                        // CodeStart10
                        if (target.SelectSingleNode("CodeStart10") != null)
                        {
                            SelectedPatternSettings.CodeStart10 = target.SelectSingleNode("CodeStart10").InnerText;
                        }
                        // CodeEnd10
                        if (target.SelectSingleNode("CodeEnd10") != null)
                        {
                            SelectedPatternSettings.CodeEnd10 = target.SelectSingleNode("CodeEnd10").InnerText;
                        }
                        // StrValue10
                        if (target.SelectSingleNode("StrValue10") != null)
                        {
                            SelectedPatternSettings.StrValue10 = target.SelectSingleNode("StrValue10").InnerText;
                        }

                        // SearchMethod
                        if (target.SelectSingleNode("SearchMethod") != null)
                        {
                            int searchMethod = 0;
                            // A failed parse gives 0, which is then cast like any other number, so
                            // unreadable text yields the SearchMethod value whose integer is 0.
                            Int32.TryParse(target.SelectSingleNode("SearchMethod").InnerText, out searchMethod);
                            // The integer is cast directly, so a number with no matching
                            // SearchMethod member is kept as-is, without any check.
                            SelectedPatternSettings.SearchMethod = (SearchMethod)searchMethod;
                        }

                        // Unique
                        if (target.SelectSingleNode("Unique") != null)
                        {
                            bool Unique = false;
                            bool.TryParse(target.SelectSingleNode("Unique").InnerText, out Unique);
                            // Unique is the last field read. Reaching the return after this block
                            // means the entry was found and each element this method knows, if
                            // present in the entry, has been applied.
                            SelectedPatternSettings.Unique = Unique;
                        }

                        // This returns true only when the index element exists. A missing file or
                        // a missing entry returns false without changing SelectedPatternSettings.
                        return true;
                    }
                }
            }
            catch
            {
                // This message text is shared with the list builders and differs from the one
                // SavePatternSettings shows. An exception thrown after Clear would leave
                // SelectedPatternSettings partly filled when false is returned, because nothing
                // restores the earlier values.
                MessageBox.Show("設定保存ファイルが破損している可能性があります。");
                if (File.Exists(configFileDir + "\\" + patternConfigFileName))
                {
                    // This uses the same move-aside rule as on save. Afterwards the method falls
                    // through to return false, as it does when no pattern was found.
                    File.Move(configFileDir + "\\" + patternConfigFileName, configFileDir + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + patternConfigFileName);
                }
            }

            // False comes from three paths: no file, no entry for this kind and index, or a caught
            // exception. An empty folder path returns false earlier.
            return false;
        }

        /// <summary>
        /// 指定されたパターンを削除します
        /// </summary>
        /// <param name="patternIndex"></param>
        public void RemovePatternSettings(int patternIndex)
        {
            // The ledger kind is read at call time, so only the entry under the current kind is
            // removed; an entry with the same index under another kind stays.
            string slipDivParam = SlipKind.ToString();
            // This uses the same element naming as save and load, so index 7 removes "Index0007"
            // under the current ledger kind.
            string indexParam = "Index" + patternIndex.ToString("0000");

            try
            {
                // An empty folder path returns without touching the file or showing a message.
                if (configFileDir == string.Empty)
                {
                    return;
                }
                // As in the other methods, the folder is created if missing, which only matters
                // for the Save that follows when no file exists.
                if (!Directory.Exists(configFileDir))
                {
                    Directory.CreateDirectory(configFileDir);
                }

                // 環境ファイル
                XmlDocument doc = new XmlDocument();
                // External resolution is off for this load too, as in the other methods of this
                // class.
                doc.XmlResolver = null;
                // When the file exists it is loaded into the same document that the Save below
                // writes. When it does not, the document stays empty.
                if (File.Exists(configFileDir + "\\" + patternConfigFileName))
                {
                    // Removing an entry is a load, remove and save of the whole file, so
                    // concurrent writers can overwrite each other.
                    doc.Load(configFileDir + "\\" + patternConfigFileName);
                    string xPathSp = "/SearchConditionPatterns/" + slipDivParam + "/" + indexParam;
                    // Only the first matching element is removed. A second element with the same
                    // index name, if present, would become the one later loads find.
                    XmlNode target = doc.SelectSingleNode(xPathSp);
                    // target.ParentNode is the ledger-kind element. Only the index element goes;
                    // the ledger-kind element stays even when it becomes empty, and
                    // comboBoxSelectPatternItemsCreate then treats it as a kind with no entries
                    // and saves a placeholder pattern 0.
                    if (target != null)
                    {
                        // A missing index is not an error. The document is still saved unchanged.
                        target.ParentNode.RemoveChild(target);
                    }
                }
                // If the file did not exist, this saves an empty document. That throws, because
                // the document has no root, and ends in the catch block, where there is nothing to
                // move.
                doc.Save(configFileDir + "\\" + patternConfigFileName);
            }
            catch
            {
                // This is the same message text as in SavePatternSettings.
                MessageBox.Show("フォーム環境ファイルが破損している可能性があります。");
                // After the move the file is gone, so a later save builds a new file holding a
                // single entry.
                if (File.Exists(configFileDir + "\\" + patternConfigFileName))
                {
                    // This uses the same move-aside rule as on save.
                    File.Move(configFileDir + "\\" + patternConfigFileName, configFileDir + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + patternConfigFileName);
                }
            }
        }

        /// <summary>
        /// Configファイルに保存されている情報を取得する
        /// </summary>
        /// <param name="configFileName">Configファイル名</param>
        /// <param name="formName">フォーム名</param>
        /// <param name="patternName">パターン名</param>
        /// <param name="targetName">保存された項目名</param>
        /// <returns>Configファイルから取得された情報</returns>
        public string GetSerializeSettingValue(string configFileName, string formName, string patternName, string targetName)
        {
            // The result stays empty unless a matching node with a value attribute is found, so a
            // missing file, section or item all return an empty string.
            string retValue = string.Empty;
            // This uses the same per-user folder as configFileDir, as the default when
            // configFileName has no directory part.
            string exeFileDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name;

            // A null or empty patternName leaves formName unchanged, so the section looked up is
            // the plain form name.
            if (!string.IsNullOrEmpty(patternName))
            {
                // With a pattern name, the lookup section becomes formName_patternName, for
                // example "Main_A".
                formName = formName + "_" + patternName;
            }

            // The try covers the path split, folder creation, loading and lookup, so a failure in
            // any of them yields an empty string.
            try
            {
                // フォルダ指定の場合はフォルダ名を取得
                if (Path.GetFileName(configFileName) == configFileName)
                {
                    // A configFileName with no folder part is read from the per-user application
                    // folder. This assignment repeats the value set at declaration.
                    exeFileDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name;
                }
                else
                {
                    // Otherwise the path is split, and the trailing backslash is removed so the
                    // folder and file can be joined with a single separator.
                    exeFileDir = Path.GetDirectoryName(configFileName).TrimEnd(@"\".ToCharArray());
                    // After the split, exeFileDir holds the folder and configFileName the bare
                    // file name, so the path below has exactly one backslash between them. For
                    // conf\app.config, the folder becomes conf and the name becomes app.config.
                    configFileName = Path.GetFileName(configFileName);
                }
                // The folder is created if missing, even when the caller named it, before the file
                // is looked for.
                if (!Directory.Exists(exeFileDir))
                {
                    Directory.CreateDirectory(exeFileDir);
                }


                // A missing file is not an error: nothing is read and the empty default is
                // returned.
                if (File.Exists(exeFileDir + "\\" + configFileName))
                {
                    // XMLファイルに保存した設定値を取得する
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    // Unlike the pattern methods of this class, which store values as element
                    // text, this lookup reads a value attribute from
                    // /SearchConditionPatterns/section/item. Here section is the formName as
                    // extended above. Both names go into the XPath as given, so a name that does
                    // not form a valid path step makes the query throw, which also ends in an
                    // empty string.
                    doc.Load(exeFileDir + "\\" + configFileName);

                    // 対応する項目を探し出し返します
                    XmlNode target = doc.SelectSingleNode("/SearchConditionPatterns/" + formName + "/" + targetName);
                    if (target != null)
                    {
                        // A node without a "value" attribute throws here, and the catch block
                        // turns that into an empty string.
                        retValue = target.Attributes["value"].Value;
                    }
                }
            }
            catch
            {
                // Unlike the other methods, a failure here returns an empty string, and the file
                // is neither reported nor moved.
                retValue = string.Empty;
            }

            // The value is returned as the attribute text, with no trimming or conversion.
            return retValue;
        }
        /// <summary>
        /// 指定したコントロールに含まれるすべてのコントロールを返します。
        /// </summary>
        /// <param name="control">親コントロールを示す Control 。</param>
        /// <returns>指定したコントロールに含まれるすべてのコントロールの配列 (Control[])。</returns>
        private static Control[] GetAllControls(Control control)
        {
            // Results are gathered in an untyped ArrayList and converted to a Control array at the
            // end.
            System.Collections.ArrayList controls = new System.Collections.ArrayList();
            // Children are visited in the order of each parent's Controls collection.
            foreach (Control subControl in control.Controls)
            {
                // A control with an empty Name is left out of the result, but the recursion below
                // still visits its children, so named controls inside an unnamed container are
                // found.
                if (!string.IsNullOrEmpty(subControl.Name))
                {
                    controls.Add(subControl);
                }
                // These composite controls are returned as single units. Their inner child
                // controls are not collected.
                if (subControl is NorlanexRadioGroup ||
                    subControl is NorlanexDateMaskedTextBox ||
                    subControl is NorlanexDateTextBox)
                {
                    // continue skips only the recursion. A composite control was already added
                    // above if it has a name.
                    continue;
                }
                else
                {
                    // The recursion goes one call deeper for each level of nested containers, and
                    // each level's results are added right after the parent that contains them.
                    controls.AddRange(GetAllControls(subControl));
                }
            }
            // The array holds controls in depth-first order, with each parent before its
            // descendants.
            return (Control[])controls.ToArray(typeof(Control));
        }

        /// <summary>
        /// This fills the combo box with index and name pairs for the current ledger kind. It
        /// returns false only when there is no folder path.
        /// </summary>
        public bool comboBoxSelectPatternItemsCreate(ref NorlanexComboBox combo)
        {
            // Only the current ledger kind's entries are listed; patterns stored under other kinds
            // do not appear.
            string slipDivParam = SlipKind.ToString();
            // TrimStart treats this string as the set of letters I, n, d, e and x, and strips any
            // leading run of them rather than the exact prefix.
            string indexParam = "Index";
            try
            {
                // An empty folder path returns false before anything is cleared, so the combo box
                // is left as it was.
                if (configFileDir == string.Empty)
                {
                    return false;
                }
                // The folder is created if missing, so the placeholder save below can write a new
                // file.
                if (!Directory.Exists(configFileDir))
                {
                    Directory.CreateDirectory(configFileDir);
                }

                // With the file present, the list is built from it. Without it, the last branch
                // creates the file through SavePatternSettings.
                if (File.Exists(configFileDir + "\\" + patternConfigFileName))
                {
                    XmlDocument doc = new XmlDocument();
                    // External resolution is off here as in the other loads.
                    doc.XmlResolver = null;
                    doc.Load(configFileDir + "\\" + patternConfigFileName);
                    XmlNode target = doc.SelectSingleNode("/SearchConditionPatterns/" + slipDivParam);
                    // 子要素のアイテム属性を探す
                    combo.Items.Clear();
                    // target is null when the file holds no element for this kind, and it has no
                    // children when all its entries have been removed. Both cases go to the
                    // placeholder branch.
                    if (target != null && target.HasChildNodes)
                    {
                        // Children are read in document order, which is the order in which entries
                        // were first created, not the order of their index numbers.
                        foreach (XmlNode node in target.ChildNodes)
                        {
                            if (node != null)
                            {
                                // The number parsed from the element name becomes the item's
                                // index. For Index0012 that is 12, and for a negative index saved
                                // as Index-0005 the stripped text -0005 parses to -5, so the
                                // number matches what SavePatternSettings was given.
                                int index = 0;
                                // name stays empty when the entry has no PatternName element.
                                // Unlike LoadPatternSettings, no placeholder text is used here.
                                string name = string.Empty;
                                // Each child element name such as "Index0012" has the characters
                                // of "Index" stripped from its front, leaving "0012", which parses
                                // to 12. Children whose remaining name is not a number are
                                // skipped.
                                if (Int32.TryParse(node.Name.TrimStart(indexParam.ToCharArray()).ToString(), out index))
                                {
                                    // PatternName is looked up relative to the entry node, so a
                                    // name from another entry is never picked up.
                                    if (node.SelectSingleNode("PatternName") != null)
                                    {
                                        name = node.SelectSingleNode("PatternName").InnerText;
                                    }
                                    // Items are added as they are read, with no sorting and no
                                    // check for repeated numbers.
                                    combo.Items.Add(new NorlanexComboValue(index, name));
                                }
                            }
                        }
                        // If no child element parses as an index, the list is given the
                        // placeholder item at index 0 so it is never empty.
                        if (combo.Items.Count == 0)
                        {
                            // This is reached only when the kind element has children but none of
                            // them parses as an entry, so no placeholder is saved to the file
                            // here, unlike the branches below.
                            combo.Items.Add(new NorlanexComboValue(0, "指定なし"));
                        }
                    }
                    else
                    {
                        // If the ledger kind has no entries, a placeholder pattern 0 is saved so
                        // that later loads find it. This overwrites the name in
                        // SelectedPatternSettings.
                        SelectedPatternSettings.PatternName = "指定なし";
                        // SavePatternSettings loads the file itself and appends Index0000 under
                        // this kind, creating the kind element if it is missing. It catches its
                        // own exceptions, so a failure there shows its own message and does not
                        // reach the catch below.
                        SavePatternSettings(0);
                        // The placeholder item is added even if the save above failed and moved
                        // the file aside, because that save handles its own errors.
                        combo.Items.Add(new NorlanexComboValue(0, "指定なし"));
                    }
                }
                else
                {
                    // The placeholder name is set before saving so that the stored PatternName
                    // matches the item added below.
                    SelectedPatternSettings.PatternName = "指定なし";
                    // With no file at all, saving pattern 0 creates the file. Its fields come from
                    // the current SelectedPatternSettings.
                    SavePatternSettings(0);
                    // After this call the file exists with a single entry, Index0000, under the
                    // current kind, unless the save failed.
                    combo.Items.Add(new NorlanexComboValue(0, "指定なし"));
                }
            }
            catch
            {
                // This is the same message text as in LoadPatternSettings.
                MessageBox.Show("設定保存ファイルが破損している可能性があります。");
                if (File.Exists(configFileDir + "\\" + patternConfigFileName))
                {
                    // This uses the same move-aside rule. The method still returns true, so the
                    // caller cannot tell this path from success, and the combo box may be left
                    // cleared or only partly filled.
                    File.Move(configFileDir + "\\" + patternConfigFileName, configFileDir + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + patternConfigFileName);
                }
            }
            // The result is true in every case except an empty folder path.
            return true;
        }

        /// <summary>
        /// This fills the list box with pattern names only, in file order. Unlike the combo box
        /// version, it never adds a placeholder and never saves a pattern.
        /// </summary>
        public bool ListBoxSelectPatternItemsCreate(ref ListBox listBox)
        {
            // Only the current ledger kind's entries are listed, as in the combo box version.
            string slipDivParam = SlipKind.ToString();
            string indexParam = "Index";
            try
            {
                // An empty folder path returns false and leaves the list box unchanged.
                if (configFileDir == string.Empty)
                {
                    return false;
                }
                // The folder is created here too, although this method never writes a file.
                if (!Directory.Exists(configFileDir))
                {
                    Directory.CreateDirectory(configFileDir);
                }

                // With no file, the method returns true and leaves the list box unchanged.
                if (File.Exists(configFileDir + "\\" + patternConfigFileName))
                {
                    XmlDocument doc = new XmlDocument();
                    // External resolution is off here as in the other loads.
                    doc.XmlResolver = null;
                    doc.Load(configFileDir + "\\" + patternConfigFileName);
                    // The kind element is looked up the same way as in the combo box version.
                    XmlNode target = doc.SelectSingleNode("/SearchConditionPatterns/" + slipDivParam);
                    // 子要素のアイテム属性を探す
                    if (target != null && target.HasChildNodes)
                    {
                        // The list box is cleared only when entries exist. Otherwise its current
                        // items are left as they were.
                        listBox.Items.Clear();
                        // Entries are listed in document order.
                        foreach (XmlNode node in target.ChildNodes)
                        {
                            if (node != null)
                            {
                                // The parsed number only decides whether a child is an entry, and
                                // is then discarded.
                                int index = 0;
                                string name = string.Empty;
                                // The name is stripped the same way as in the combo box version,
                                // so "Index0003" yields 3. Only the name is added here, so list
                                // position, not the stored index, is what the caller sees.
                                if (Int32.TryParse(node.Name.TrimStart(indexParam.ToCharArray()).ToString(), out index))
                                {
                                    // PatternName is read relative to the entry node, as in the
                                    // combo box version.
                                    if (node.SelectSingleNode("PatternName") != null)
                                    {
                                        name = node.SelectSingleNode("PatternName").InnerText;
                                    }
                                    // An entry without a PatternName adds an empty string, so
                                    // every parsed entry still gets one line and list positions
                                    // stay matched to the entries in document order.
                                    listBox.Items.Add(name);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // This is the same message text as in the load and combo box methods.
                MessageBox.Show("設定保存ファイルが破損している可能性があります。");
                if (File.Exists(configFileDir + "\\" + patternConfigFileName))
                {
                    // This uses the same move-aside rule. The return value stays true here as
                    // well.
                    File.Move(configFileDir + "\\" + patternConfigFileName, configFileDir + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + patternConfigFileName);
                }
            }
            // The result is true in every case except an empty folder path, including after a
            // caught exception.
            return true;
        }
    }
}
