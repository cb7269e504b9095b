/*
 * Copies, moves and deletes files with System.IO, and the three methods share no state. The copy
 * names its backup from the source's last write time, and the delete reports success as 1 or 0.
 */
using System;
using System.IO;

namespace time.track.Core
{
    public class FileOperations
    {
        public string SimpleFileCopy(string fileName, string sourcePath)
        {
            var result = string.Empty; ;
            // The placeholder becomes the source's last write time as yyyyMMddHHmmss, so each file
            // version gets its own backup name.
            var backupFileName = "databasebackup([FileNameDateTime]).db";
            // sourcePath is joined by plain concatenation, so it must end with a separator; a
            // missing source copies nothing and returns empty.
            if (File.Exists(sourcePath + fileName))
            {
                FileInfo fi = new FileInfo(sourcePath + fileName);
                backupFileName = backupFileName.Replace("[FileNameDateTime]", fi.LastWriteTime.ToString("yyyyMMddHHmmss"));
                File.Copy(sourcePath + fileName, System.IO.Directory.GetCurrentDirectory() + @"\backups\" + backupFileName);
                result = backupFileName;
            }
            return result;
        }

        public void SimpleFileMove()
        {
            var sourcePath = @"C:\folder-path\";
            var fileName = "source.txt";

            //Create the backup folder
            var backupPath = @"C:\folder-path\backup";
            System.IO.Directory.CreateDirectory(backupPath);

            var destFile = System.IO.Path.Combine(backupPath, fileName);

            System.IO.File.Move(System.IO.Path.Combine(sourcePath, fileName), destFile);
        }

        public int SimpleFileDelete(string fileNameWithPath)
        {
            int result = 0;
            try
            {
                System.IO.File.Delete(fileNameWithPath);
                result = 1;
            }
            catch (Exception ex)
            {
            }
            return result;
        }
    }
}
