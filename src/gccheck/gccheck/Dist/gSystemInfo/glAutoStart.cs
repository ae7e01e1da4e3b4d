/*
 * Registers or removes an auto-start entry, stored as a named string value under the LocalMachine
 * registry subkey held in gConfig.AUTORUN_ADDK. setAutoStart writes the value and reports failure
 * as exception text. cancelAutoStart deletes the value and reports failure as false. Both take the
 * entry name as a parameter, and each opens, changes and closes the key within the one call.
 */
using System;
using Microsoft.Win32;

namespace gSystemInfo
{
    /// <summary>
    /// 자동실행 설정
    /// </summary>
    public class gAutoStart
    {
        public gPath gpath;     // 경로

        private string m_regName;     // 등록이름
        private string m_regValue;    // 실행경로 (m_regName 이 등록이름, m_regValue 이 실행경로)

        public gAutoStart(string regName, string regValue)
        {
            gpath = new gPath();   // 객체화

            m_regName = regName;
            m_regValue = regValue;
        }

        /// <summary>
        /// 자동실행 설정
        /// </summary>
        public String setAutoStart(string regName, string regValue)
        {
            // An empty string means success. On any exception the full exception text is returned
            // instead, so callers test for an empty result.
            string result = "";
            try
            {
                RegistryKey regRun = null;

                // OpenSubKey returns null when the key does not exist, so reading SubKeyCount then
                // throws and the method returns exception text. A key with no subkeys is deleted
                // and recreated, which drops any values it held.
                if ((Registry.LocalMachine.OpenSubKey(gConfig.AUTORUN_ADDK)).SubKeyCount <= 0)
                {
                    Registry.LocalMachine.DeleteSubKey(gConfig.AUTORUN_ADDK);
                    Registry.LocalMachine.CreateSubKey(gConfig.AUTORUN_ADDK);
                }

                // The key is reopened writable here. Writing under LocalMachine without sufficient
                // rights throws, and the catch handles it.
                regRun = Registry.LocalMachine.OpenSubKey(gConfig.AUTORUN_ADDK, true);
                // The value is written only when it is absent or differs from regValue, so
                // repeating the call with the same value leaves the key untouched.
                if (regRun.GetValue(regName) != null)
                {
                    if (regRun.GetValue(regName).ToString() != regValue)
                    {
                        regRun.SetValue(regName, regValue);
                    }
                }
                else
                {
                    regRun.SetValue(regName, regValue);
                }
                regRun.Close();
            }
            catch (Exception ex)
            {
                result = ex.ToString();
            }
            return result;
        }

        /// <summary>
        /// 자동실행 해제
        /// </summary>
        public bool cancelAutoStart(string regName)
        {
            // True means the value is gone, whether it was deleted here or never existed. False
            // means the key could not be opened or changed.
            bool result = false;
            try
            {
                RegistryKey regRun = null;
                regRun = Registry.LocalMachine.OpenSubKey(gConfig.AUTORUN_ADDK, true);
                if (regRun.GetValue(regName) != null)
                {
                    regRun.DeleteValue(regName, false);
                }
                regRun.Close();
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }
    }
}
