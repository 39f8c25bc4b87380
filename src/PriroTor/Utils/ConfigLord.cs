/*
 * Stores and loads settings objects as binary-serialized files, one per ConfigType, in a ".config"
 * folder beside the application executable. SaveConfigInfo writes a serializable object to a file
 * named after the enum member, and the private GetConfigInfo reads it back as an untyped object.
 * Each public Get method pairs one ConfigType with its model type. It casts the loaded object when
 * the type matches and otherwise returns a freshly constructed default, so callers get a non-null
 * settings object even when nothing has been saved yet. Any I/O or serialization error is
 * swallowed on both the save and load paths.
 */
using System;
using PriroTor.Setting;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using PriroTor.Model;

namespace PriroTor.Utils
{
    /// <summary>
    /// Has only static members; the private constructor keeps it from being instantiated.
    /// </summary>
    public class ConfigLord
    {
        private ConfigLord()
        {
        }

        /// <summary>
        ///  获取删除配置信息
        /// </summary>
        public static DeleteInfo GetDeleteInfo()
        {
            DeleteInfo deleteInfo;
            // Reading falls back to null on a missing or unreadable file, so a first run with no
            // saved settings lands in the else branch.
            Object obj = GetConfigInfo(ConfigType.DeleteInfo);
            // A null result or an object of another type, such as a file holding a different
            // model, both yield the default instance.
            if (obj != null && obj is DeleteInfo)
            {
                deleteInfo = (DeleteInfo)obj;
            }
            else
            {
                // Default values come from the DeleteInfo constructor, and this instance is not
                // written back to disk.
                deleteInfo = new DeleteInfo();
            }
            return deleteInfo;
        }

        /// <summary>
        /// 获取扩展配置信息
        /// </summary>
        public static ExtentionInfo GetExtentionInfo()
        {
            ExtentionInfo exInfo;
            Object obj = GetConfigInfo(ConfigType.ExtentionInfo);
            if (obj != null && obj is ExtentionInfo)
            {
                exInfo = (ExtentionInfo)obj;
            }
            else
            {
                exInfo = new ExtentionInfo();
            }
            return exInfo;
        }

        /// <summary>
        /// 获取文件大小写信息
        /// </summary>
        public static FileNameCaseInfo GetFileNameCaseInfo()
        {
            FileNameCaseInfo fileNameCaseInfo;
            Object obj = GetConfigInfo(ConfigType.FileNameCaseInfo);
            if (obj != null && obj is FileNameCaseInfo)
            {
                fileNameCaseInfo = (FileNameCaseInfo)obj;
            }
            else
            {
                fileNameCaseInfo = new FileNameCaseInfo();
            }
            return fileNameCaseInfo;
        }

        /// <summary>
        ///  获取文件修正信息
        /// </summary>
        public static FixsInfo GetFixsInfo()
        {
            FixsInfo fixsInfo;
            Object obj = GetConfigInfo(ConfigType.FixsInfo);
            if (obj != null && obj is FixsInfo)
            {
                fixsInfo = (FixsInfo)obj;
            }
            else
            {
                fixsInfo = new FixsInfo();
            }
            return fixsInfo;
        }

        /// <summary>
        ///  获取文件夹大小写信息
        /// </summary>
        public static FolderNameCaseInfo GetFolderNameCaseInfo()
        {
            FolderNameCaseInfo folderNameCaseInfo;
            Object obj = GetConfigInfo(ConfigType.FolderNameCaseInfo);
            if (obj != null && obj is FolderNameCaseInfo)
            {
                folderNameCaseInfo = (FolderNameCaseInfo)obj;
            }
            else
            {
                folderNameCaseInfo = new FolderNameCaseInfo();
            }
            return folderNameCaseInfo;
        }

        /// <summary>
        ///  获取插入信息
        /// </summary>
        public static InsertInfo GetInsertInfo()
        {
            InsertInfo insertInfo;
            Object obj = GetConfigInfo(ConfigType.InsertInfo);
            if (obj != null && obj is InsertInfo)
            {
                insertInfo = (InsertInfo)obj;
            }
            else
            {
                insertInfo = new InsertInfo();
            }
            return insertInfo;
        }

        /// <summary>
        ///获取数字信息
        /// </summary>
        public static NumInfo GetNumInfo()
        {
            NumInfo numInfo;
            Object obj = GetConfigInfo(ConfigType.NumInfo);
            if (obj != null && obj is NumInfo)
            {
                numInfo = (NumInfo)obj;
            }
            else
            {
                numInfo = new NumInfo();
            }
            return numInfo;
        }

        /// <summary>
        /// 获取随机数字信息
        /// </summary>
        public static RandomInfo GetRandomInfo()
        {
            RandomInfo randomInfo;
            Object obj = GetConfigInfo(ConfigType.RandomInfo);
            if (obj != null && obj is RandomInfo)
            {
                randomInfo = (RandomInfo)obj;
            }
            else
            {
                randomInfo = new RandomInfo();
            }
            return randomInfo;
        }

        /// <summary>
        /// 获取返回替换配置信息
        /// </summary>
        public static ReplaceInfo GetReplaceInfo()
        {
            ReplaceInfo replaceInfo;
            Object obj = GetConfigInfo(ConfigType.ReplaceInfo);
            if (obj != null && obj is ReplaceInfo)
            {
                replaceInfo = (ReplaceInfo)obj;
            }
            else
            {
                replaceInfo = new ReplaceInfo();
            }
            return replaceInfo;
        }

        /// <summary>
        /// The caller must pass an object whose type matches configType, because the Get methods
        /// discard a mismatched type and return defaults instead.
        /// </summary>
        public static void SaveConfigInfo(Object obj, ConfigType configType)
        {
            try
            {
                // Builds the same location as GetConfigInfo, so the two paths must stay in step.
                String rootPath = Path.Combine(Application.StartupPath, ".config");

                if (!Directory.Exists(rootPath))
                {
                    Directory.CreateDirectory(rootPath);
                }

                // The file name is the enum member name; for example, ConfigType.NumInfo gives
                // "<startup folder>\.config\NumInfo" with no extension.
                String cfPath = Path.Combine(rootPath, configType.ToString());

                BinaryFormatter binaryFormatter = new BinaryFormatter();

                // FileMode.Create replaces any existing file, so each save completely overwrites
                // the previous settings of that type.
                FileStream fileStream = new FileStream(cfPath, FileMode.Create, FileAccess.ReadWrite);

                // The type of obj must be marked serializable for BinaryFormatter; otherwise an
                // exception is thrown and the save is silently dropped by the catch below.
                binaryFormatter.Serialize(fileStream, obj);

                fileStream.Close();
            }
            catch { }

        }

        #region  获取模型
        /// <summary>
        /// Returns the deserialized object for the given type, or null when any step fails.
        /// </summary>
        private static Object GetConfigInfo(ConfigType o)
        {
            try
            {
                String rootPath = Path.Combine(Application.StartupPath, ".config");
                // Creating the folder here means a first read on a fresh install still reaches the
                // file open, which then throws and returns null.
                if (!Directory.Exists(rootPath))
                {
                    Directory.CreateDirectory(rootPath);
                }

                String cfPath = Path.Combine(rootPath, o.ToString());

                using FileStream fileStream = new FileStream(cfPath, FileMode.Open, FileAccess.Read);
                BinaryFormatter binaryFormatter = new BinaryFormatter();

                // Deserialize returns whatever object graph the file holds, and the public Get
                // methods check the type.
                Object obj = binaryFormatter.Deserialize(fileStream);

                fileStream.Close();
                return obj;
            }
            catch
            {
                // A missing file, a read failure or corrupt data all end here, and the callers
                // turn null into default settings.
                return null;
            }
        }
        #endregion
    }
}
