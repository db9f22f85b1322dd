/*
 * Saves objects to files and loads them back, either as XML through XmlSerializer or in binary
 * through BinaryFormatter. Each of the four methods first strips one trailing separator from the
 * folder. It then builds the path as folder plus a backslash plus the file name, using the type
 * name when the file name is empty and adding ".xml" or ".abd" when the name has no extension. The
 * save methods create a missing folder, delete the target file when writing fails, and report the
 * outcome as true or false. The load methods return null when the file is absent or cannot be
 * read, so a load finds a saved file only when given the same folder, name and type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Norlanex.Utilities
{
    /// <summary>
    /// オブジェクトのシリアル化に関するライブラリです。
    /// </summary>
    public class ObjectSerializer
    {
        /// <summary>
        /// データをxmlファイルに保存します。
        /// </summary>
        /// <param name="saveFolder">保存先のフォルダのパス</param>
        /// <param name="fileName">保存するファイル名(拡張子.xml)　省略したら、保存するデータの型名になります。</param>
        /// <param name="userdata">保存するデータのオブジェクト</param>
        /// <returns>成功か失敗</returns>
        public static bool XmlSaveData(string saveFolder, string fileName, object userdata)
        {
            //フォルダパスの末尾の「\」を削除する
            if (saveFolder.Length > 0
                && saveFolder.Substring(saveFolder.Length - 1, 1).Equals(Path.DirectorySeparatorChar.ToString()) == true)
            {
                // Only one trailing separator is removed, so "C:\data\" becomes "C:\data" and the
                // backslash added below is not doubled.
                saveFolder = saveFolder.Remove(saveFolder.Length - 1, 1);
            }

            //保存先のフォルダがなかったら作る
            if (Directory.Exists(saveFolder) == false)
            {
                // If the folder cannot be created, the save ends with false before any file is
                // opened.
                try
                {
                    Directory.CreateDirectory(saveFolder);
                }
                catch (Exception)
                {
                    return false;
                }
            }


            //保存するファイルのパスを作る
            string savePath = "";
            if (fileName.Length == 0)
            {
                // With an empty name, an object whose runtime type is Settings goes to
                // "<folder>\Settings.xml"; only the short type name is used, so same-named types
                // in different namespaces share one file.
                savePath = saveFolder + "\\" + userdata.GetType().Name + ".xml";
            }
            else
            {
                // Any exception from the extension check ends the save with false.
                try
                {
                    //拡張子が無い場合は自動で付加する。
                    if (Path.GetExtension(fileName) == "")
                    {
                        // "config" becomes "config.xml", while a name that already has an
                        // extension, such as "config.txt", is kept as given.
                        fileName += ".xml";
                    }
                }
                catch (Exception)
                {
                    return false;
                }
                savePath = saveFolder + "\\" + fileName;
            }

            // The writer is opened with append set to false, so an existing file is overwritten;
            // the serializer is built from the runtime type, which is the type a later load must
            // pass.
            try
            {
                //保存先のファイルを開く
                using (StreamWriter writer = new StreamWriter(savePath, false, Encoding.GetEncoding("sjis")))
                {
                    //ファイルに保存する
                    XmlSerializer xs = new XmlSerializer(userdata.GetType());
                    xs.Serialize(writer, userdata);
                }
            }
            catch (Exception)
            {

                //失敗したらファイルを削除する
                try
                {
                    // Removes the file that failed to be written, so no partial XML remains; any
                    // existing file at that path is deleted as well, and errors from the delete
                    // are ignored.
                    if(File.Exists(savePath) == true)
                    {
                        File.Delete(savePath);
                    }
                }
                catch (Exception)
                {
                }

                // The caller sees only false and cannot tell whether opening, serializing or
                // cleanup failed.
                return false;
            }

            return true;

        }

        /// <summary>
        /// xmlファイルからデータを読み込みます。
        /// </summary>
        /// <param name="loadFolder">読み込み先のフォルダのパス</param>
        /// <param name="fileName">読み込むファイル名(拡張子.xml)　省略したら、保存するデータの型名になります。</param>
        /// <param name="type">読み込むデータの型</param>
        /// <returns>読み込んだオブジェクト。失敗したら、nullが返ります。</returns>
        public static object XmlLoadData(string loadFolder, string fileName, Type type)
        {
            //フォルダパスの末尾の「\」を削除する
            if (loadFolder.Length > 0
                && loadFolder.Substring(loadFolder.Length - 1, 1).Equals(Path.DirectorySeparatorChar.ToString()) == true)
            {
                // This is the same single-separator trim as in the save methods, so a folder given
                // with or without a trailing separator resolves to the same path.
                loadFolder = loadFolder.Remove(loadFolder.Length - 1, 1);
            }

            //読み込むオブジェクト
            object ret = null;

            //読み込むファイルのパスを作る
            string loadPath = "";
            if (fileName.Length == 0)
            {
                // The default name comes from the requested type, so it matches what XmlSaveData
                // chose only when the saved object had exactly that runtime type.
                loadPath = loadFolder + "\\" + type.Name + ".xml";
            }
            else
            {
                try
                {
                    //拡張子が無い場合は自動で付加する。
                    if (Path.GetExtension(fileName) == "")
                    {
                        // The ".xml" extension is added by the same rule as in XmlSaveData, so the
                        // same fileName argument reaches the same file.
                        fileName += ".xml";
                    }
                }
                catch (Exception)
                {
                    return ret;
                }

                loadPath = loadFolder + "\\" + fileName;
            }

            //読み込むファイルが存在するかしない
            if (File.Exists(loadPath) == true)
            {
                try
                {
                    //ファイルから読み込む
                    XmlSerializer ser = new XmlSerializer(type);
                    // The file is opened read-only, and any deserialization error falls into the
                    // empty catch, so ret stays null.
                    using (FileStream fs = new FileStream(loadPath, FileMode.Open, FileAccess.Read))
                    {
                        ret = ser.Deserialize(fs);
                        fs.Close();
                    }
                }
                catch (Exception)
                {
                }
            }

            // A null result covers a missing file, a bad name and unreadable content alike.
            return ret;
        }


        /// <summary>
        /// データをファイルにバイナリ形式で保存します。
        /// </summary>
        /// <param name="saveFolder">保存先のフォルダのパス</param>
        /// <param name="fileName">保存するファイル名　省略したら、保存するデータの型名になります。</param>
        /// <param name="userdata">保存するデータのオブジェクト</param>
        /// <returns>成功か失敗</returns>
        public static bool BinarySaveData(string saveFolder, string fileName, object userdata)
        {
            //フォルダパスの末尾の「\」を削除する
            if (saveFolder.Length > 0
                && saveFolder.Substring(saveFolder.Length - 1, 1).Equals(Path.DirectorySeparatorChar.ToString()) == true)
            {
                saveFolder = saveFolder.Remove(saveFolder.Length - 1, 1);
            }

            //保存先のフォルダがなかったら作る
            if (Directory.Exists(saveFolder) == false)
            {
                try
                {
                    Directory.CreateDirectory(saveFolder);
                }
                catch (Exception)
                {
                    return false;
                }
            }


            //保存するファイルのパスを作る
            string savePath = "";
            if (fileName.Length == 0)
            {
                // Binary files get the ".abd" extension, both for the type-name default and when
                // the given name has no extension.
                savePath = saveFolder + "\\" + userdata.GetType().Name + ".abd";
            }
            else
            {
                try
                {
                    //拡張子が無い場合は自動で付加する。
                    if (Path.GetExtension(fileName) == "")
                    {
                        fileName += ".abd";
                    }
                }
                catch (Exception)
                {
                    return false;
                }

                savePath = saveFolder + "\\" + fileName;
            }

            // File.Create overwrites any existing file, so a failed save below loses the old
            // contents as well.
            try
            {
                //保存先のファイルを開く
                Stream saveFile = File.Create(savePath);

                //オブジェクトをバイナリ形式で保存
                BinaryFormatter bf = new BinaryFormatter();
                // The inner catch closes the stream before rethrowing, because the outer catch
                // then deletes the file, and that delete needs the handle released.
                try
                {
                    bf.Serialize(saveFile, userdata);
                }
                catch (Exception)
                {
                    saveFile.Close();
                    // Rethrowing passes control to the outer catch, which deletes the partial file
                    // and returns false.
                    throw;
                }
                saveFile.Close();
            }
            catch (Exception)
            {

                //失敗したらファイルを削除する
                try
                {
                    if(File.Exists(savePath) == true)
                    {
                        File.Delete(savePath);
                    }
                }
                catch (Exception)
                {
                }

                return false;
            }

            return true;

        }

        /// <summary>
        /// ファイルからバイナリ形式でデータを読み込みます。
        /// </summary>
        /// <param name="loadFolder">読み込み先のフォルダのパス</param>
        /// <param name="fileName">読み込むファイル名　省略したら、保存するデータの型名になります。</param>
        /// <param name="type">読み込むデータの型</param>
        /// <returns>読み込んだオブジェクト。失敗したら、nullが返ります。</returns>
        public static object BinaryLoadData(string loadFolder, string fileName, Type type)
        {
            //フォルダパスの末尾の「\」を削除する
            if (loadFolder.Length > 0
                && loadFolder.Substring(loadFolder.Length - 1, 1).Equals(Path.DirectorySeparatorChar.ToString()) == true)
            {
                loadFolder = loadFolder.Remove(loadFolder.Length - 1, 1);
            }

            //読み込むオブジェクト
            object ret = null;

            //読み込むファイルのパスを作る
            string loadPath = "";
            if (fileName.Length == 0)
            {
                loadPath = loadFolder + "\\" + type.Name + ".abd";
            }
            else
            {
                try
                {
                    //拡張子が無い場合は自動で付加する。
                    if (Path.GetExtension(fileName) == "")
                    {
                        fileName += ".abd";
                    }
                }
                catch (Exception)
                {
                    return ret;
                }

                loadPath = loadFolder + "\\" + fileName;
            }


            //読み込むファイルが存在するかしない
            if (File.Exists(loadPath) == true)
            {
                //ファイルから読み込む
                try
                {
                    // The file is opened for reading only, and if this open throws there is no
                    // stream to close.
                    Stream loadFile = File.OpenRead(loadPath);
                    BinaryFormatter bf = new BinaryFormatter();
                    try
                    {
                        // Deserialization errors are swallowed here, and the stream is still
                        // closed on the next line.
                        ret = bf.Deserialize(loadFile);
                    }
                    catch (Exception)
                    {
                    }
                    loadFile.Close();
                }
                catch (Exception)
                {
                }
            }

            // This is the object as BinaryFormatter produced it; the type argument only builds the
            // default file name and is not used to check the result.
            return ret;
        }
    }

}
