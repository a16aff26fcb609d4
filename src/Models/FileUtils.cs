/*
 * Resolves and writes per-record folders under a storage root that the GetDocumentStoragePath
 * procedure supplies on every call. Each derived path goes through IsWithinFolder, which compares
 * normalized full paths, so a record id or file name that resolves outside its parent gives null
 * or no write. CleanImages prunes old files in one record folder and then runs a database cleanup.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using System.IO;
using System.Data.Entity;

namespace DLMSWebAPI.Models
{
    public class FileUtils
    {
        /// <summary>
        /// Set as a side effect of SaveBytesInSharedFolder to the storage root with a trailing
        /// backslash; the other methods do not read it.
        /// </summary>
        public string NetworkPath { get; set; }

        /// <summary>
        /// Returns the storage root joined with RecordId and a trailing separator, or null when
        /// RecordId escapes the root; a failed lookup throws.
        /// </summary>
        public string GetSharedFilePath(string RecordId)
        {
            try
            {
                string strPath = "";
                // Left empty, because the storage-path procedure is called with no arguments.
                DynamicParameters parameters = new DynamicParameters();

                using (ConnectionFactory.GetConnection())
                {
                    List<dynamic> rows = GenericRepository.GetAllByStoredProc<dynamic>("GetDocumentStoragePath", parameters).ToList();
                    // Uses the Value column of the first row; no rows makes FirstOrDefault null
                    // and the dereference throws.
                    string basePath = string.Format("{0}\\", rows.FirstOrDefault().Value);
                    // Example: root D:\Docs and RecordId 123 give D:\Docs\123\, while a RecordId
                    // such as ..\x resolves beside the root, so the check below returns null.
                    strPath = string.Format("{0}\\{1}\\", rows.FirstOrDefault().Value, RecordId);
                    if (!IsWithinFolder(basePath, strPath))
                    {
                        return null;
                    }
                }
                return strPath;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Save files in shared folder
        /// </summary>
        /// <param name="bits">file content</param>
        /// <param name="LocalFile">file name</param>
        /// <param name="RecordId">record folder name</param>


        public void SaveBytesInSharedFolder(byte[] bits, string LocalFile, string RecordId)
        {
            try
            {
                DynamicParameters parameters = new DynamicParameters();

                using (var connection = ConnectionFactory.GetConnection())
                {
                    List<dynamic> rows = GenericRepository.GetAllByStoredProc<dynamic>("GetDocumentStoragePath", parameters).ToList();

                    NetworkPath = string.Format("{0}\\", rows.FirstOrDefault().Value);
                    string strPath = string.Format("{0}\\", RecordId);
                    string folderPath = NetworkPath + strPath;
                    string filePath = folderPath + LocalFile;
                    // Three guards, all ending in a silent return: the record folder must lie
                    // under the root, the file must lie under the record folder, and the file must
                    // not resolve to the folder itself, as an empty LocalFile or "." would.
                    if (!IsWithinFolder(NetworkPath, folderPath) || !IsWithinFolder(folderPath, filePath)
                        || string.Equals(Path.GetFullPath(folderPath).TrimEnd(Path.DirectorySeparatorChar), Path.GetFullPath(filePath).TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
                    {
                        return;
                    }
                    if (!Directory.Exists(NetworkPath + strPath))
                    {
                        Directory.CreateDirectory(Path.Combine(NetworkPath, strPath));
                    }

                    // Overwrites an existing file of the same name; an error here reaches the caller.
                    File.WriteAllBytes(filePath, bits);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Appending the separator to root keeps a sibling such as D:\Docs2 from matching D:\Docs;
        /// every comparison ignores case.
        /// </summary>
        private static bool IsWithinFolder(string baseFolder, string path)
        {
            string root = Path.GetFullPath(baseFolder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(path);
            // A path equal to the root without its trailing separator, such as D:\Docs for root
            // D:\Docs\, still counts as inside.
            if (!full.EndsWith(Path.DirectorySeparatorChar.ToString()) && string.Equals(full + Path.DirectorySeparatorChar, root, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Delete files
        /// </summary>
        /// <param name="folder">record folder to clean</param>
        public void CleanImages(string folder)
        {
            // A null from GetSharedFilePath makes GetFiles throw ArgumentNullException.
            string[] filePaths = Directory.GetFiles(GetSharedFilePath(folder));
            foreach (string filePath in filePaths)
            {
                FileInfo fi = new FileInfo(filePath);
                // Deletes files not accessed in the last two days by local time; files in
                // subfolders are not touched.
                if (fi.LastAccessTime < DateTime.Now.AddDays(-2))
                {
                    fi.Delete();
                }
            }

            // Runs after the file loop, so a failed delete skips this database cleanup.
            using (TALRATOEntities dbContext = new TALRATOEntities())
            {
                dbContext.Database.ExecuteSqlCommand("exec dbo.RemoveCombinedImages");
            }
        }

    }

}
