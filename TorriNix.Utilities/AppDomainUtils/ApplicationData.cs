/*
 * Resolves file and folder paths under the user's roaming application-data folder, plus local
 * application data and caller-given folders, and wraps XML serialization, write-permission probes
 * and Revit library-path registration around them. Folder names come from resource defaults that
 * AppDomain values can override through ConfigAppDomain.GetValue, usually a product folder with a
 * sub-product folder below it. The file-path builders create missing folders segment by segment.
 * They then apply a FileExistsAction to an existing file: keep it, delete it, or switch to a
 * numbered name. The serialize, deserialize, delete and rename helpers get their paths from these
 * builders before calling Serializer or the file APIs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TorriNix.Utilities.FileUtils;
using TorriNix.Utilities.SerializationUtils;
using Autodesk.Revit.UI;

namespace TorriNix.Utilities.AppDomainUtils
{
    /// <summary>
    /// Has no fields, and every call reads the AppDomain settings again. A value set through
    /// ConfigAppDomain.SetValue or InitAppDomain therefore changes the folders of the next call,
    /// and calls made before such values exist use the resource names.
    /// </summary>
    public class ApplicationData
    {
        /// <summary>
        /// Chooses what the path builders do when the resolved file already exists; when it does
        /// not exist, every option returns the plain path.
        /// </summary>
        public enum FileExistsAction
        {
            /// <summary>
            /// Returns the existing file's path unchanged and leaves the file in place.
            /// </summary>
            None,
            /// <summary>
            /// Removes the existing file through InputOutputUtilities.DeleteFile and returns the
            /// same path.
            /// </summary>
            Delete,
            /// <summary>
            /// Tries File.Delete; if that throws, for example on a locked file, a numbered name is
            /// chosen instead and the old file stays.
            /// </summary>
            DeleteOrAddIndex,
            /// <summary>
            /// Never deletes; always switches to the first free numbered name, such as data1.xml
            /// for data.xml.
            /// </summary>
            AddIndex
        }

        /// <summary>
        /// true maps to Delete and false to None, so these bool overloads never produce a numbered
        /// name.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            return GetFileName(FileName, (DeleteIfExist) ?  FileExistsAction.Delete : FileExistsAction.None);
        }
        /// <summary>
        /// Same true/false mapping as above, for files placed directly in the product folder.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            return GetFileNameInToolsFolder(FileName, (DeleteIfExist) ? FileExistsAction.Delete : FileExistsAction.None);
        }
        /// <summary>
        /// Builds AppData\product\sub-product without creating it. Example: with no AppDomain
        /// values and resource names P and S the result is AppData\P\S; once InitAppDomain has
        /// stored other names, those are used instead.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productH37 = Properties.Resources.ApplicationData_ProductH37;
            string subproductH37 = Properties.Resources.ApplicationData_SubProductH37;

            string subfolder = ConfigAppDomain.GetValue("ApplicationData_ProductH37", productH37);
            string subproduct = ConfigAppDomain.GetValue("ApplicationData_SubProductH37", subproductH37);
            // A value under this third key replaces the sub-product chosen above; without it, the
            // previous choice is passed back as the default and kept.
            subproduct = ConfigAppDomain.GetValue("ApplicationData_SubProductH37_HACK", subproduct);
            string AppDataFolderProduct = Path.Combine(subfolder, subproduct);
            return Path.Combine(AppDataFolder, AppDataFolderProduct);
        }

        /// <summary>
        /// Creates a folder if not exist and returns it path
        /// </summary>
        /// <param name="folderName"></param>
        /// <param name="createIfNotExist"></param>
        /// <returns></returns>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            // Path.Combine drops the application-data prefix when folderName is an absolute path,
            // so such a name is created and returned as given.
            string folder = GetApplicationDataAndToolFolder();
            folder = Path.Combine(folder, folderName);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(folder))
            {
                InputOutputUtilities.CreateDirectory(folder);
            }
            return folder;
        }
        /// <summary>
        /// Uses toolName where the other overload uses the configured sub-product, and reads no
        /// override key. The folder is created only when asked, and the default here is false.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productH37 = Properties.Resources.ApplicationData_ProductH37;
            string subfolder  = ConfigAppDomain.GetValue("ApplicationData_ProductH37", productH37);
            string subproduct = toolName;
            string AppDataFolderProduct = Path.Combine(subfolder, subproduct);
            string T4RPath = Path.Combine(AppDataFolder, AppDataFolderProduct);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(T4RPath))
            {
                InputOutputUtilities.CreateDirectory(T4RPath);
            }
            return T4RPath;
        }
        /// <summary>
        /// Plain combination with no configuration lookup and no folder creation; the caller
        /// supplies both folder names.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), t4rName, toolWithVersionName);
        }
        /// <summary>
        /// Returns only the product folder, without a sub-product and without creating it.
        /// </summary>
        public static string GetApplicationData()
        {
            string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productH37 = Properties.Resources.ApplicationData_ProductH37;
            string AppDataFolderProduct = ConfigAppDomain.GetValue("ApplicationData_ProductH37", productH37);
            return Path.Combine(AppDataFolder, AppDataFolderProduct);
        }

        /// <summary>
        /// Works with paths in file name. 
        /// The product and sub product folders are added to the result path automatically
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="fileExistsAction"></param>
        /// <returns></returns>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            // FileName first passes through StringUtils.PrepareFileName; it may still hold folder
            // parts, which end up below the sub-product folder.
            FileName = StringUtils.PrepareFileName(FileName);
            var AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productH37 = Properties.Resources.ApplicationData_ProductH37;
            string subproductH37 = Properties.Resources.ApplicationData_SubProductH37;
            string subfolder = ConfigAppDomain.GetValue("ApplicationData_ProductH37", productH37);
            string subproduct = ConfigAppDomain.GetValue("ApplicationData_SubProductH37", subproductH37);

            // For the CLT, OAK and documentation configurations, the sub-product comes from a
            // separate key whose default is the resource name, not the AppDomain value read just
            // above.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                subproduct = ConfigAppDomain.GetValue("ApplicationData_SubProductH37StaticFolder", subproductH37);
            }
            // The override key is applied last and wins over both branches above.
            subproduct = ConfigAppDomain.GetValue("ApplicationData_SubProductH37_HACK", subproduct);

            string AppDataFolderProduct = Path.Combine(subfolder, subproduct);
            // Combining and then splitting again moves any folder part of FileName into the
            // directory. Example: product P, sub-product S and FileName Reports\a.xml give
            // pureFileName a.xml and AppDataFolderProduct P\S\Reports.
            string productFolderAndFileName = Path.Combine(AppDataFolderProduct, FileName);
            string pureFileName = Path.GetFileName(productFolderAndFileName);
            AppDataFolderProduct = Path.GetDirectoryName(productFolderAndFileName);
            var FullPath = Path.Combine(AppDataFolder, AppDataFolderProduct);
            // Missing folders are created one backslash-separated segment at a time below the
            // application-data folder. The product, sub-product and FileName folders therefore all
            // exist before the path is returned.
            if (!Directory.Exists(FullPath))
            {
                string[] Folder = AppDataFolderProduct.Split('\\');
                string folderToCreate = AppDataFolder;
                for (int i = 0; i <= Folder.Length - 1; i++)
                {
                    folderToCreate = Path.Combine(folderToCreate, Folder[i]);
                    if (!Directory.Exists(folderToCreate))
                    {
                        Directory.CreateDirectory(folderToCreate);
                    }
                }
            }
            // From here on the path is final unless the file exists and the action asks for a
            // numbered name.
            string fileName = FullPath + @"\" + pureFileName;
            if (File.Exists(fileName))
            {
                // None has no case, so an existing file's path is returned untouched.
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(fileName);
                            break;
                        }

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                // On success the original path is returned, and it now names no
                                // file.
                                File.Delete(fileName);
                            }
                            catch (Exception)
                            {
                                // Numbering starts at 1 and stops at the first free name: with
                                // data.xml and data1.xml present, the result is data2.xml. The
                                // name is built from FileName without its folder part and placed
                                // inside FullPath.
                                int i = 1;
                                do
                                {
                                    var newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                    fileName = Path.Combine(FullPath, newFileName);
                                    i++;
                                }
                                while (File.Exists(fileName));
                            }
                            break;
                        }

                    case FileExistsAction.AddIndex:
                        {
                            // Same numbering as above, but the existing file is never deleted.
                            int i = 1;
                            do
                            {
                                var newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                fileName = Path.Combine(FullPath, newFileName);
                                i++;
                            }
                            while (File.Exists(fileName));
                            break;
                        }
                }
            }
            return fileName;
        }

        /// <summary>
        /// Builds a path under local, not roaming, application data. Only Delete is acted on; with
        /// any other action an existing file's path comes back unchanged and no numbered name is
        /// chosen.
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            var localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            string path = Path.Combine(localAppData, Folder);
            if (!Directory.Exists(path))
            {
                // Folder may name several levels, and each is created in turn.
                string[] dirs = Folder.Split('\\');
                var folder = localAppData;
                for (int i = 0; i <= dirs.Length - 1; i++)
                {
                    folder += @"\" + dirs[i];
                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }
                }
            }

            // FileName is used as given: it does not pass through PrepareFileName, and any folder
            // parts it contains are not created.
            string fileName = Path.Combine(path, FileName);
            if (File.Exists(fileName) && fileExistsAction == FileExistsAction.Delete)
            {
                InputOutputUtilities.DeleteFile(fileName);
            }
            return fileName;
        }
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            string path = Folder;
            // The subfolders below are created only when Folder itself is missing; if Folder
            // already exists, nothing is created here.
            if (!Directory.Exists(path))
            {
                // Folder is created, then the folder parts of FileName under it; the last part is
                // the file's own name and is not created.
                string[] dirs = FileName.Split('\\');
                string folder = Folder;
                Directory.CreateDirectory(folder);
                for (int i = 0; i < dirs.Length - 1; i++)
                {
                    folder += @"\" + dirs[i];
                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }
                }
            }
            // Collision handling matches GetFileName, with path in place of the product folder.
            string fileName = path + @"\" + FileName;
            if (File.Exists(fileName))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(fileName);
                            break;
                        }

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(fileName);
                            }
                            catch (Exception)
                            {
                                int i = 1;
                                do
                                {
                                    var newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                    fileName = Path.Combine(path, newFileName);
                                    i++;
                                }
                                while (File.Exists(fileName));
                            }
                            break;
                        }

                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                var newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                fileName = Path.Combine(path, newFileName);
                                i++;
                            }
                            while (File.Exists(fileName));
                            break;
                        }
                }
            }
            return fileName;
        }
        /// <summary>
        /// Returns only the configured product folder name: the resource default unless the
        /// AppDomain overrides it.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string productH37 = Properties.Resources.ApplicationData_ProductH37;
            return ConfigAppDomain.GetValue("ApplicationData_ProductH37", productH37);
        }
        /// <summary>
        /// Works with paths in file name
        /// </summary>
        /// <param name="FolderName"></param>
        /// <param name="Folder"></param>
        /// <param name="fileExistsAction"></param>
        /// <returns></returns>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            // Returns Folder combined with FolderName and creates each missing level of FolderName
            // below Folder. Example: Folder C:\Data and FolderName A\B create C:\Data\A and then
            // C:\Data\A\B. Directory.CreateDirectory also creates Folder itself if it is absent.
            string path = Path.Combine(Folder, FolderName);
            if (!Directory.Exists(path))
            {
                string[] dirs = FolderName.Split('\\');
                string folder = Folder;
                for (int i = 0; i <= dirs.Length - 1; i++)
                {
                    folder += @"\" + dirs[i];
                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }
                }
            }
            return path;
        }
        /// <summary>
        /// Works like GetFileName, but without PrepareFileName and without the sub-product level;
        /// collisions are handled the same way.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            var AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productH37 = Properties.Resources.ApplicationData_ProductH37;
            string subfolder = ConfigAppDomain.GetValue("ApplicationData_ProductH37", productH37);
            // Files here sit directly under the product folder, not the sub-product.
            string fullPathWithFolder = Path.Combine(AppDataFolder, subfolder);
            if (!Directory.Exists(fullPathWithFolder))
            {
                // The product folder name may itself contain backslash-separated levels.
                string[] Folder = subfolder.Split('\\');
                string folderToCreate = AppDataFolder;
                for (int i = 0; i <= Folder.Length - 1; i++)
                {
                    folderToCreate += @"\" + Folder[i];
                    if (!Directory.Exists(folderToCreate))
                    {
                        Directory.CreateDirectory(folderToCreate);
                    }
                }
            }
            string fileName = fullPathWithFolder + @"\" + FileName;
            if (File.Exists(fileName))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(fileName);
                            break;
                        }

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(fileName);
                            }
                            catch (Exception)
                            {
                                int i = 1;
                                do
                                {
                                    var newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                    fileName = Path.Combine(fullPathWithFolder, newFileName);
                                    i++;
                                }
                                while (File.Exists(fileName));
                            }
                            break;
                        }

                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                var newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                fileName = Path.Combine(fullPathWithFolder, newFileName);
                                i++;
                            }
                            while (File.Exists(fileName));
                            break;
                        }
                }
            }
            return fileName;
        }

        #region Serialize and Deserialize in Xml

        /// <summary>
        /// Delete removes any existing file before Serializer writes, and resolving the path
        /// creates the product folders.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            string filePath = ApplicationData.GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, filePath);
        }

        /// <summary>
        /// Takes product and sub-product from the caller instead of the configuration. The folders
        /// are created, GetFullPath deletes any existing file, and then the object is written.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            var folder = Path.Combine(productFolder, subProductFolder);
            var data = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var path = Path.Combine(data, folder);
            if (!Directory.Exists(path))
            {
                string[] products = folder.Split('\\');
                var currentFolder = data;
                for (int i = 0; i < products.Length; i++)
                {
                    currentFolder += @"\" + products[i];
                    if (!Directory.Exists(currentFolder))
                    {
                        Directory.CreateDirectory(currentFolder);
                    }
                }
            }
            var fullFilePath = ApplicationData.GetFullPath(path, sFileName, FileExistsAction.Delete);
            Serializer.SerializeXml(oSerializationObject, fullFilePath);
        }

        /// <summary>
        /// GetFileName with true already deletes an existing file and creates the folders on the
        /// way; the call below then targets the same path.
        /// </summary>
        public static void DeleteFile(string sFileName)
        {
            string filePath = ApplicationData.GetFileName(sFileName, true);
            InputOutputUtilities.DeleteFile(filePath);
        }

        /// <summary>
        /// Returns null when the file is missing; resolving the path with None still creates the
        /// product folders.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            string filePath = ApplicationData.GetFileName(sFileName, false);
            return File.Exists(filePath) ? Serializer.DeserializeXml(oSerializationClass, filePath, false, false) : null;
        }

        /// <summary>
        /// Reads from caller-given folders without creating them; a missing file gives null.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            var folder = Path.Combine(productFolder, subProductFolder);
            var source = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder);
            var filePath = ApplicationData.GetFullPath(source, sFileName, FileExistsAction.None);
            return File.Exists(filePath) ? Serializer.DeserializeXml(oSerializationClass, filePath, false, false) : null;
        }

        /// <summary>
        /// Returns the path whether or not the file exists.
        /// </summary>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            var folder= Path.Combine(productFolder, subProductFolder);
            var source = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder);
            return ApplicationData.GetFullPath(source, sFileName, FileExistsAction.None);
        }

        /// <summary>
        /// Joins folder and FileName with a backslash and applies the collision action. It creates
        /// no folders, so folder must exist before anything is written to the result.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            string fileName = folder + @"\" + FileName;
            if (File.Exists(fileName))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(fileName);
                            break;
                        }

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(fileName);
                            }
                            catch (Exception)
                            {
                                // Stops at the first free numbered name, which gives the same
                                // result as the do-while loops in the other builders.
                                for (int i = 1; i <= int.MaxValue; i++)
                                {
                                    var newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                    fileName = Path.Combine(folder, newFileName);
                                    if (!File.Exists(fileName))
                                        break;
                                }
                            }
                            break;
                        }

                    case FileExistsAction.AddIndex:
                        {
                            for (int i = 1; i <= int.MaxValue; i++)
                            {
                                var newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                fileName = Path.Combine(folder, newFileName);
                                if (!File.Exists(fileName))
                                    break;
                            }
                            break;
                        }
                }
            }
            return fileName;
        }

        #endregion

        /// <summary>
        /// Probes write access by creating, writing and deleting test_Permissions.txt. It uses only
        /// the resource folder names, not AppDomain overrides. Any exception gives false, and
        /// success gives true.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productH37 = Properties.Resources.ApplicationData_ProductH37;
            string subproductH37 = Properties.Resources.ApplicationData_SubProductH37;
            string AppDataFolderProduct = Path.Combine(productH37, subproductH37);
            string rootFolder = Path.Combine(AppDataFolder, AppDataFolderProduct);
            string tempFile = rootFolder + @"\" + "test_Permissions.txt";
            // When the product folder is missing, the probe uses the application-data folder
            // itself instead.
            if (Directory.Exists(rootFolder))
            {
                try
                {
                    // FileMode.Create overwrites a leftover probe file of the same name.
                    using (FileStream fs = new FileStream(tempFile, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("some text");
                        }
                    }
                    File.Delete(tempFile);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                tempFile = AppDataFolder + @"\" + "test_Permissions.txt";
                try
                {
                    using (FileStream fs = new FileStream(tempFile, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("sometext");
                        }
                    }
                    File.Delete(tempFile);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true without probing when folder does not exist; only an existing folder is
        /// tested.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string tempFile = folder + @"\" + "test_Permissions.txt";
            if (Directory.Exists(folder))
            {
                try
                {
                    using (FileStream fs = new FileStream(tempFile, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("some text");
                        }
                    }
                    File.Delete(tempFile);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        #region Add for transition


        /// <summary>
        /// A missing file gives null. With catchExceptions an error while locating or reading also
        /// gives null; without it the error reaches the caller.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                // Resolving the path creates the product folders even when the file turns out to
                // be missing.
                string filePath = ApplicationData.GetFileName(sFileName, false);
                return File.Exists(filePath) ? Serializer.DeserializeXml(oSerializationClass, filePath, false, false) : null;
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }
        /// <summary>
        /// Deserialize xml file from full path in file system 
        /// </summary>
        /// <param name="oSerializationClass"></param>
        /// <param name="fullPath"></param>
        /// <returns></returns>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            // Uses no configuration and creates no folders: the full path is read as given, and
            // useCanDeserializeToCheck is passed to Serializer unchanged.
            return File.Exists(fullPath) ? Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck) : null;
        }
        public static string GetFilePath(string sFileName)
        {
            return ApplicationData.GetFileName(sFileName, false);
        }
        /// <summary>
        /// Copy then delete; the copy overwrites an existing destination, so a failed copy leaves
        /// it as it was. Failures are ignored and may leave both files.
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                // Both names resolve under the configured product folders, which are created if
                // missing.
                string oldFile = ApplicationData.GetFileName(pathOld, false);
                string newFile = ApplicationData.GetFileName(pathNew, false);
                File.Copy(oldFile, newFile, true);
                File.Delete(oldFile);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Serialize xml file from full path in file system
        /// </summary>
        /// <param name="oSerializationObject"></param>
        /// <param name="fullPath"></param>
        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            // Writes to the given path directly, with no folder creation or deletion beforehand.
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }
        /// <summary>
        /// Serialize xml file from full path in file system. 
        /// Without deleting file
        /// </summary>
        /// <param name="oSerializationObject"></param>
        /// <param name="fullPath"></param>
        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {
            // Only an existing file has dates to keep; otherwise the object is written directly.
            if (File.Exists(fullPath))
            {
                try
                {
                    // The times are read before serializing and set on the temp file after it is
                    // written, because writing sets new times. The temp file is then copied over
                    // the target and removed.
                    var tempFile = FileNameUtils.GetFileTempName(fullPath);
                    var tempWriteDate = FileInfoUtils.GetLastWriteTime(fullPath);
                    var tempCreateDate = FileInfoUtils.GetCreationTime(fullPath);
                    Serializer.SerializeXml(oSerializationObject, tempFile);
                    FileInfoUtils.SetCreationTime(tempFile, tempCreateDate);
                    FileInfoUtils.SetLastWriteTime(tempFile, tempWriteDate);
                    InputOutputUtilities.CopyFile(tempFile, fullPath);
                    InputOutputUtilities.DeleteFile(tempFile);
                }
                catch 
                {
                    // Any failure in the steps above falls back to writing the target directly,
                    // and the dates are not kept.
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        /// <summary>
        /// Creates no folders and only returns the combined path.
        /// </summary>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            var folder = Path.Combine(productFolder, subProductFolder);
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder);
        }
        /// <summary>
        /// Delete a file by full path in windows file system
        /// </summary>
        /// <param name="fullPath"></param>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                // Any exception, including one for an invalid path, is ignored.
                File.Delete(fullPath);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Copyes file form full path to the application data folder
        /// </summary>
        /// <param name="sourceFullFileName"></param>
        /// <param name="destinationFileName"></param>
        /// <returns></returns>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            // The destination resolves with None, so the copy overwrites an existing file instead
            // of using a numbered name; the folders are created.
            string destFullFileName = ApplicationData.GetFileName(destinationFileName, false);
            try
            {
                File.Copy(sourceFullFileName, destFullFileName, true);
                return destFullFileName;
            }
            catch
            {
            }
            // String.Empty signals a failed copy, and the cause is discarded.
            return String.Empty;
        }

        /// <summary>
        /// Registers libraryPath in Revit's library paths under displayName with the T4B prefix.
        /// </summary>
        public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
        {
            // Clears any entry under the bare, T4B or T4R name first, so one display name ends up
            // with a single entry.
            RemoveFromLibraryPath(application, displayName);
            IDictionary<string, string> libs = application.ControlledApplication.GetLibraryPaths();
            displayName = "T4B " + displayName;

            // An entry still present under the prefixed name is kept if its path matches, or
            // replaced and saved if it does not. The return right after ends the loop, so
            // enumeration does not continue over a changed dictionary.
            foreach (var lib in libs)
            {
                if (lib.Key.Equals(displayName))
                {
                    if (!lib.Value.Equals(libraryPath))
                    {
                        libs.Remove(lib);
                        libs.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(libs );
                    }
                    return;
                }
            }
            // No prefixed entry was found, so it is added and the whole dictionary is written
            // back.
            libs.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(libs);
        }
        public static void RemoveLibraryPath(UIControlledApplication application, string displayName, string libraryPath)
        {
        }
        /// <summary>
        /// Removes the bare, T4B and T4R forms of displayName and writes back only when something
        /// was removed; any error is ignored.
        /// </summary>
        public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
        {
            try
            {
                IDictionary<string, string> libs = application.ControlledApplication.GetLibraryPaths();
                var prefixedDisplayName = "T4B " + displayName;
                bool needToUpdate = false;
                if (libs.ContainsKey(displayName))
                {
                    libs.Remove(displayName);
                    needToUpdate = true;
                }
                if (libs.ContainsKey(prefixedDisplayName))
                {
                    libs.Remove(prefixedDisplayName);
                    needToUpdate = true;
                }
                prefixedDisplayName = "T4R " + displayName;
                if (libs.ContainsKey(prefixedDisplayName))
                {
                    libs.Remove(prefixedDisplayName);
                    needToUpdate = true;
                }
                if (needToUpdate)
                {
                    application.ControlledApplication.SetLibraryPaths(libs);
                }
            }
            catch 
            {
            }
        }

        #endregion
    }
}
