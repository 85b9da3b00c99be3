/*
 * Persists each calculation screen's view model as a BinaryFormatter byte file named from the key
 * plus a per-screen extension, inside a 計算データ folder under AppConfig.DataDirPath and the current
 * AppConfig.工事名. Each Save serializes into memory, creates the folder when absent and overwrites
 * the file. The matching Read rebuilds the path from the same parts and returns null when the file
 * is missing, unreadable or holds another type. A Save and its Read must use the same extension
 * and view model type, and a file saved under one 工事名 is only found while that name is current.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行;
using 精算システム_維持補修.Model.ViewModel.陥没調査計算実行;
using 精算システム_維持補修.Model.ViewModel.桝上部計算実行;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削計算実行;
using 精算システム_維持補修.Model.ViewModel.人孔補修工機械計算実行;
using 精算システム_維持補修.Model.ViewModel.内面被覆入力;

namespace 精算システム_維持補修.Util
{
    /// <summary>
    /// Stateless; every method depends only on its arguments, the file system and the static
    /// AppConfig values read at call time.
    /// </summary>
    public class FileUtil
    {
        /// <summary>
        /// Writes vm to key.ms; any exception from serialization or file access reaches the caller,
        /// since nothing in this method catches.
        /// </summary>
        public static void Save計算実行(string key, 計算実行ViewModel vm)
        {
            // 直列化
            byte[] result;
            // バイナリに変換する
            BinaryFormatter serializer = new BinaryFormatter();
            using (MemoryStream m = new MemoryStream())
            {
                // Serializing the whole object into memory first means a failure here throws
                // before the folder or file is touched, leaving any earlier save intact.
                serializer.Serialize(m, vm);
                // ToArray copies the buffer out, so result stays usable after the stream is
                // disposed.
                result = m.ToArray();

                // フォルダがなかったら作成
                string dirPath = AppConfig.DataDirPath + AppConfig.工事名 + "\\計算データ";
                // DataDirPath is joined to 工事名 with no separator added, so the folder lands
                // wherever that plain concatenation points; a null key gives a file named just
                // .ms.
                string fileName = key + ".ms";
                // CreateDirectory also builds missing parent folders, so a new 工事名 folder appears
                // on its first save.
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                // FileMode.Create truncates an existing file, so each save replaces the previous
                // one for that key rather than appending.
                using (FileStream fs = new FileStream((dirPath + @"\" + fileName), FileMode.Create))
                {
                    // BODYを書く　↑どれか一つでもエラー起こせば弾く
                    fs.Write(result, 0, result.Length);
                }
            }
        }

        /// <summary>
        /// Loads what Save計算実行 wrote for the same key and 工事名.
        /// </summary>
        public static 計算実行ViewModel Read計算実行(string key)
        {
            // Built from the same parts as the path in Save計算実行; changing either side alone makes
            // saved data unreachable.
            string filePath = AppConfig.DataDirPath + AppConfig.工事名 + "\\計算データ" + @"\" + key + ".ms";
            // A missing file is treated as no saved data rather than as an error.
            if (!File.Exists(filePath))
            {
                return null;
            }

            // The try also covers the read, so a file that is locked or removed between the
            // existence check and the read yields null too.
            try
            {
                byte[] result = File.ReadAllBytes(filePath);
                BinaryFormatter b = new BinaryFormatter();

                // The bytes are fully read before deserializing, so the file handle is already
                // released when the object graph is rebuilt.
                using (MemoryStream m = new MemoryStream(result))
                {
                    // The as cast turns a file holding another type into null instead of throwing.
                    return b.Deserialize(m) as 計算実行ViewModel;
                }
            }
            catch(Exception ex)
            {
                // Any read or deserialization failure, such as a truncated or foreign file, is
                // swallowed and reported as null, so callers cannot tell it apart from a missing
                // file.
                return null;
            }
        }

        /// <summary>
        /// Same write scheme as Save計算実行, with the .hs extension.
        /// </summary>
        public static void Save舗装集計計算実行(string key, 舗装集計計算実行ViewModel vm)
        {
            // 直列化
            byte[] result;
            // バイナリに変換する
            BinaryFormatter serializer = new BinaryFormatter();
            using (MemoryStream m = new MemoryStream())
            {
                serializer.Serialize(m, vm);
                result = m.ToArray();

                // フォルダがなかったら作成
                string dirPath = AppConfig.DataDirPath + AppConfig.工事名 + "\\計算データ";
                string fileName = key + ".hs";
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                using (FileStream fs = new FileStream((dirPath + @"\" + fileName), FileMode.Create))
                {
                    // BODYを書く　↑どれか一つでもエラー起こせば弾く
                    fs.Write(result, 0, result.Length);
                }
            }
        }

        /// <summary>
        /// Counterpart of Save舗装集計計算実行; reads key.hs with the same null-on-missing and
        /// null-on-failure rules.
        /// </summary>
        public static 舗装集計計算実行ViewModel Read舗装集計計算実行(string key)
        {
            string filePath = AppConfig.DataDirPath + AppConfig.工事名 + "\\計算データ" + @"\" + key + ".hs";
            if (!File.Exists(filePath))
            {
                return null;
            }

            try
            {
                byte[] result = File.ReadAllBytes(filePath);
                BinaryFormatter b = new BinaryFormatter();

                using (MemoryStream m = new MemoryStream(result))
                {
                    return b.Deserialize(m) as 舗装集計計算実行ViewModel;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Stores the same view model type as Save舗装集計計算実行 but under .hts, so both can be kept for
        /// one key without overwriting each other.
        /// </summary>
        public static void Save本復旧単独計算実行(string key, 舗装集計計算実行ViewModel vm)
        {
            // 直列化
            byte[] result;
            // バイナリに変換する
            BinaryFormatter serializer = new BinaryFormatter();
            using (MemoryStream m = new MemoryStream())
            {
                serializer.Serialize(m, vm);
                result = m.ToArray();

                // フォルダがなかったら作成
                string dirPath = AppConfig.DataDirPath + AppConfig.工事名 + "\\計算データ";
                string fileName = key + ".hts";
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                using (FileStream fs = new FileStream((dirPath + @"\" + fileName), FileMode.Create))
                {
                    // BODYを書く　↑どれか一つでもエラー起こせば弾く
                    fs.Write(result, 0, result.Length);
                }
            }
        }

        /// <summary>
        /// Reads key.hts only; a .hs file with the same key is not consulted.
        /// </summary>
        public static 舗装集計計算実行ViewModel Read本復旧単独計算実行(string key)
        {
            string filePath = AppConfig.DataDirPath + AppConfig.工事名 + "\\計算データ" + @"\" + key + ".hts";
            if (!File.Exists(filePath))
            {
                return null;
            }

            try
            {
                byte[] result = File.ReadAllBytes(filePath);
                BinaryFormatter b = new BinaryFormatter();

                using (MemoryStream m = new MemoryStream(result))
                {
                    return b.Deserialize(m) as 舗装集計計算実行ViewModel;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Same write scheme with the .kb extension.
        /// </summary>
        public static void Save陥没調査計算実行(string key, 陥没調査計算実行ViewModel vm)
        {
            // 直列化
            byte[] result;
            // バイナリに変換する
            BinaryFormatter serializer = new BinaryFormatter();
            using (MemoryStream m = new MemoryStream())
            {
                serializer.Serialize(m, vm);
                result = m.ToArray();

                // フォルダがなかったら作成
                string dirPath = AppConfig.DataDirPath + AppConfig.工事名 + "\\計算データ";
                string fileName = key + ".kb";
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                using (FileStream fs = new FileStream((dirPath + @"\" + fileName), FileMode.Create))
                {
                    // BODYを書く　↑どれか一つでもエラー起こせば弾く
                    fs.Write(result, 0, result.Length);
                }
            }
        }

        /// <summary>
        /// Reads key.kb, returning null when it is absent, unreadable or not a 陥没調査計算実行ViewModel.
        /// </summary>
        public static 陥没調査計算実行ViewModel Read陥没調査計算実行(string key)
        {
            string filePath = AppConfig.DataDirPath + AppConfig.工事名 + "\\計算データ" + @"\" + key + ".kb";
            if (!File.Exists(filePath))
            {
                return null;
            }

            try
            {
                byte[] result = File.ReadAllBytes(filePath);
                BinaryFormatter b = new BinaryFormatter();

                using (MemoryStream m = new MemoryStream(result))
                {
                    return b.Deserialize(m) as 陥没調査計算実行ViewModel;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }



        /// <summary>
        /// Writes the 桝上部計算ViewModel to key.mj, replacing any file already there.
        /// </summary>
        public static void Save桝上部計算実行(string key, 桝上部計算ViewModel vm)
        {
            // 直列化
            byte[] result;
            // バイナリに変換する
            BinaryFormatter serializer = new BinaryFormatter();
            using (MemoryStream m = new MemoryStream())
            {
                serializer.Serialize(m, vm);
                result = m.ToArray();

                // フォルダがなかったら作成
                string dirPath = AppConfig.DataDirPath + AppConfig.工事名 + "\\計算データ";
                string fileName = key + ".mj";
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                using (FileStream fs = new FileStream((dirPath + @"\" + fileName), FileMode.Create))
                {
                    // BODYを書く　↑どれか一つでもエラー起こせば弾く
                    fs.Write(result, 0, result.Length);
                }
            }
        }

        /// <summary>
        /// Writes to key.jkai; the machine variant below uses .jkikai, so the two screens keep
        /// separate files per key.
        /// </summary>
        public static void Save人孔補修工開削計算実行(string key, 人孔補修工開削計算ViewModel vm)
        {
            // 直列化
            byte[] result;
            // バイナリに変換する
            BinaryFormatter serializer = new BinaryFormatter();
            using (MemoryStream m = new MemoryStream())
            {
                serializer.Serialize(m, vm);
                result = m.ToArray();

                // フォルダがなかったら作成
                string dirPath = AppConfig.DataDirPath + AppConfig.工事名 + "\\計算データ";
                string fileName = key + ".jkai";
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                using (FileStream fs = new FileStream((dirPath + @"\" + fileName), FileMode.Create))
                {
                    // BODYを書く　↑どれか一つでもエラー起こせば弾く
                    fs.Write(result, 0, result.Length);
                }
            }
        }

        /// <summary>
        /// Writes to key.jkikai by the same steps.
        /// </summary>
        public static void Save人孔補修工機械計算実行(string key, 人孔補修工機械計算ViewModel vm)
        {
            // 直列化
            byte[] result;
            // バイナリに変換する
            BinaryFormatter serializer = new BinaryFormatter();
            using (MemoryStream m = new MemoryStream())
            {
                serializer.Serialize(m, vm);
                result = m.ToArray();

                // フォルダがなかったら作成
                string dirPath = AppConfig.DataDirPath + AppConfig.工事名 + "\\計算データ";
                string fileName = key + ".jkikai";
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                using (FileStream fs = new FileStream((dirPath + @"\" + fileName), FileMode.Create))
                {
                    // BODYを書く　↑どれか一つでもエラー起こせば弾く
                    fs.Write(result, 0, result.Length);
                }
            }
        }


        /// <summary>
        /// Reads key.mj as written by Save桝上部計算実行.
        /// </summary>
        public static 桝上部計算ViewModel Read桝上部計算実行(string key)
        {
            string filePath = AppConfig.DataDirPath + AppConfig.工事名 + "\\計算データ" + @"\" + key + ".mj";
            if (!File.Exists(filePath))
            {
                return null;
            }

            try
            {
                byte[] result = File.ReadAllBytes(filePath);
                BinaryFormatter b = new BinaryFormatter();

                using (MemoryStream m = new MemoryStream(result))
                {
                    return b.Deserialize(m) as 桝上部計算ViewModel;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads key.mj and returns it only when the stored object is a 内面被覆入力ViewModel, otherwise
        /// null.
        /// </summary>
        public static 内面被覆入力ViewModel Read内面被覆入力(string key)
        {
            string filePath = AppConfig.DataDirPath + AppConfig.工事名 + "\\計算データ" + @"\" + key + ".mj";
            if (!File.Exists(filePath))
            {
                return null;
            }

            try
            {
                byte[] result = File.ReadAllBytes(filePath);
                BinaryFormatter b = new BinaryFormatter();

                using (MemoryStream m = new MemoryStream(result))
                {
                    return b.Deserialize(m) as 内面被覆入力ViewModel;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads key.jkai as written by Save人孔補修工開削計算実行.
        /// </summary>
        public static 人孔補修工開削計算ViewModel Read人孔補修工開削計算実行(string key)
        {
            string filePath = AppConfig.DataDirPath + AppConfig.工事名 + "\\計算データ" + @"\" + key + ".jkai";
            if (!File.Exists(filePath))
            {
                return null;
            }

            try
            {
                byte[] result = File.ReadAllBytes(filePath);
                BinaryFormatter b = new BinaryFormatter();

                using (MemoryStream m = new MemoryStream(result))
                {
                    return b.Deserialize(m) as 人孔補修工開削計算ViewModel;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads key.jkikai as written by Save人孔補修工機械計算実行; any exception after the existence check
        /// is caught and turned into null.
        /// </summary>
        public static 人孔補修工機械計算ViewModel Read人孔補修工機械計算実行(string key)
        {
            string filePath = AppConfig.DataDirPath + AppConfig.工事名 + "\\計算データ" + @"\" + key + ".jkikai";
            if (!File.Exists(filePath))
            {
                return null;
            }

            try
            {
                byte[] result = File.ReadAllBytes(filePath);
                BinaryFormatter b = new BinaryFormatter();

                using (MemoryStream m = new MemoryStream(result))
                {
                    return b.Deserialize(m) as 人孔補修工機械計算ViewModel;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
