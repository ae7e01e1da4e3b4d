using System;

namespace gSystemInfo
{
    /// <summary>
    /// 경로 얻기
    /// </summary>
    public class gPath
    {
        private string currentFullPath;  // 현재 프로그램의 전체 경로
        private string currentPath;      // 현재 경로

        /// <summary>
        /// 자동실행에 등록할 프로그램의 전체경로 반환
        /// </summary>
        public string getCurrentPathRegist(object obj)
        {
            // Location is taken from the assembly that defines obj's type, which may not be the
            // running executable.
            this.currentFullPath = obj.GetType().Assembly.Location;
            return this.currentFullPath;
        }

        /// <summary>
        /// 현재 프로그램이 있는 폴더의 경로 반환
        /// </summary>
        public string getCurrentPath(object obj)
        {
            this.currentFullPath = obj.GetType().Assembly.Location;
            // "C:\App\a.exe" gives "C:\App" with no trailing separator. A path with no backslash
            // throws.
            this.currentPath = this.currentFullPath.Substring(0, this.currentFullPath.LastIndexOf('\\'));
            return this.currentPath;
        }
    }
}
