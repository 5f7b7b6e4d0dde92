// Stand-in for the maker's zip library (QUATEVIA.API.PP.Commun.Utils), which can't be had:
// it zips the files of one folder, handed on to System.IO.Compression.
using System.IO;
using System.IO.Compression;

namespace QUATEVIA.API.PP.Commun.Utils
{
    public class QuateviaZipNetLib
    {
        public string FolderToZip { get; set; }
        public string ZipFileName { get; set; }

        public void ZipFolder()
        {
            using (ZipArchive zip = ZipFile.Open(ZipFileName, ZipArchiveMode.Create))
            {
                foreach (FileInfo fi in new DirectoryInfo(FolderToZip).GetFiles())
                { zip.CreateEntryFromFile(fi.FullName, fi.Name); }
            }
        }
    }
}
