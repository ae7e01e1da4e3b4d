/*
 * Returns the full paths of a directory's immediate subdirectories, in the order
 * Directory.GetDirectories reports them, and lets a missing or inaccessible path throw to the
 * caller.
 */
using System.Collections.Generic;
using System.IO;

namespace gSystemInfo
{
    /// <summary>
    /// 폴더
    /// </summary>
    public class gFolder
    {

        /// <summary>
        /// 폴더명 List로 돌려줌
        /// </summary>
        public List<string> getFolderName(string path)
        {
            List<string> returnList = new List<string>();
            string[] fList = Directory.GetDirectories(path);
            for (int i = 0; i < fList.Length; i++)
            {
                returnList.Add(fList[i]);
            }
            return returnList;
        }
    }
}
