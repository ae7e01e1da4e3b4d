/*
 * Collects the full paths of one file category from a single directory, without descending into
 * subdirectories. Each method walks its extension-pattern array in order and calls
 * Directory.GetFiles once per pattern, appending the results, so the paths come back grouped by
 * pattern. Only the photo and audio lookups check for a path before adding it. A missing or
 * invalid directory makes Directory.GetFiles throw, and nothing here catches it.
 */
using System.IO;
using System.Collections.Generic;

namespace gSystemInfo
{
    /// <summary>
    /// 파일
    /// </summary>
    public class gFile
    {
        /// <summary>
        /// 이미지 확장자 선언
        /// </summary>
        private string[] gimage = { "*.jpg", "*.jfif", "*.jpeg", "*.jpe", "*.png", "*.tif", "*.tiff", "*.tga", "*.bmp", "*.ai", "*.gif", "*.pict", "*.pcx" };

        /// <summary>
        /// 씨디 오디오 확장자 선언
        /// </summary>
        private string[] gcda = { "*.cda", "*.wav", "*.mid", "*.midi" };

        /// <summary>
        /// 동영상 확장자 선언
        /// </summary>
        private string[] gvideo = { "*.avi", "*.mpeg", "*.mpg", "*.mqv" };

        /// <summary>
        /// 오디오 확장자 선언
        /// </summary>
        private string[] gaudio = { "*.mp3", "*.wma", "*.acc", "*.ogg", "*.wav", "*.m4a" };

        /// <summary>
        /// 문서 확장자 선언
        /// </summary>
        private string[] gpaper = { "*.pdf", "*.chm", "*.doc", "*.xls", "*.txt", "*.rtf", "*.ppt", "*.wri", "*.epub", "*.hwp" };

        /// <summary>
        /// List<string> : 사진파일명 List로 돌려줌
        /// </summary>
        public List<string> getPhotoName(string path)
        {
            List<string> returnList = new List<string>();
            for (int i = 0; i < gimage.Length; i++)
            {
                string[] list = Directory.GetFiles(path, gimage[i]);
                for (int k = 0; k < list.Length; k++)
                {
                    // The check is needed because on Windows a three-character pattern such as
                    // "*.tif" also matches longer extensions. That means a.tiff is returned by
                    // both "*.tif" and "*.tiff", and Contains keeps only the first.
                    if (!returnList.Contains(list[k])) returnList.Add(list[k]);
                }
            }
            return returnList;
        }

        /// <summary>
        /// List<string> : 음악파일명 List로 돌려줌
        /// </summary>
        public List<string> getAudioName(string path)
        {
            List<string> returnList = new List<string>();
            for (int i = 0; i < gcda.Length; i++)
            {
                string[] list = Directory.GetFiles(path, gcda[i]);
                for (int k = 0; k < list.Length; k++)
                {
                    // The same dedup applies here: "*.mid" also matches song.midi, which "*.midi"
                    // returns again, so the second copy is skipped.
                    if (!returnList.Contains(list[k])) returnList.Add(list[k]);
                }
            }
            return returnList;
        }

        /// <summary>
        /// List<string> : 동영상파일명 List로 돌려줌
        /// </summary>
        public List<string> getVideoName(string path)
        {
            List<string> returnList = new List<string>();
            for (int i = 0; i < gvideo.Length; i++)
            {
                string[] list = Directory.GetFiles(path, gvideo[i]);
                for (int k = 0; k < list.Length; k++)
                {
                    // There is no duplicate check here, so a path would be added once for every
                    // pattern that matches it.
                    returnList.Add(list[k]);
                }
            }
            return returnList;
        }

        /// <summary>
        /// List<string> : 미디어(음악+동영상)파일명 List로 돌려줌
        /// </summary>
        public List<string> getMediaName(string path)
        {
            // Only the gaudio patterns are searched, so the result holds files such as .mp3 or
            // .m4a. The gcda and gvideo lists are not consulted.
            List<string> returnList = new List<string>();
            for (int i = 0; i < gaudio.Length; i++)
            {
                string[] list = Directory.GetFiles(path, gaudio[i]);
                for (int k = 0; k < list.Length; k++)
                {
                    returnList.Add(list[k]);
                }
            }
            return returnList;
        }

        /// <summary>
        /// List<string> : 문서파일명 List로 돌려줌
        /// </summary>
        public List<string> getDocumentName(string path)
        {
            List<string> returnList = new List<string>();
            for (int i = 0; i < gpaper.Length; i++)
            {
                // "*.doc", "*.xls" and "*.ppt" are three-character patterns, so they also pick up
                // .docx, .xlsx and .pptx files.
                string[] list = Directory.GetFiles(path, gpaper[i]);
                for (int k = 0; k < list.Length; k++)
                {
                    returnList.Add(list[k]);
                }
            }
            return returnList;
        }
    }
}
