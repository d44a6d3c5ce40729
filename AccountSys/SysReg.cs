namespace AccountSys
{
    /// <summary>
    /// Keeps a second record of the trial start beside the "SysRegInformation" value, in the same
    /// registry key (AccRegistry). The record is the start value sealed once more with DesEncrypt,
    /// so it never equals a start value that frmLogin.VerifyRegDays reads: a running trial is not
    /// taken for expired, while a "SysRegInformation" overwritten with the record counts as expired.
    /// </summary>
    public class SysReg
    {
        private const string RegName = "SysRegCode";

        /// <summary>Replaces the record with the seal of the given start value.</summary>
        public void ClearAndAddRegInfo(string regInfo)
        {
            AccRegistry.SetRegistryKeyValue(RegName, DesEncrypt.Encrypt(regInfo));
        }

        /// <summary>The record, or an empty string when none was written.</summary>
        public string ReadRegInfo()
        {
            return AccRegistry.ReadRegistryValue(RegName);
        }
    }
}
