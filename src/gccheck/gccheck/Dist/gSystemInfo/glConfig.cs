namespace gSystemInfo
{
    /// <summary>
    /// 설정값
    /// </summary>
    public class gConfig
    {
        /// <summary>
        /// 자동실행 레지스트리 경로 (HKEY_LOCAL_MACHINE)
        /// </summary>
        public const string AUTORUN_ADDK = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
    }
}
