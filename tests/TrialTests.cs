using System;
using System.Reflection;
using AccountSys;
using Microsoft.Win32;
using Xunit;

namespace AccTests
{
    // frmLogin's 30-day trial through its own VerifyRegDays. The machine's registry values are
    // saved before and put back after each test. Tests that log in must share this collection, so
    // they never run while a test here has the trial set to another start.
    [Collection("Trial registry")]
    public class TrialTests
    {
        private const string KeyPath = @"SOFTWARE\ITS System Service\Account";
        private static readonly string[] Names = { "SysRegInformation", "SysRegCode" };

        private static int VerifyRegDays(string start)
        {
            RegistryKey key = Registry.LocalMachine.CreateSubKey(KeyPath);
            object[] saved = Array.ConvertAll(Names, n => key.GetValue(n));
            try
            {
                foreach (string name in Names) key.DeleteValue(name, false);
                if (start != null)
                {
                    AccRegistry.SetRegistryKeyValue("SysRegInformation", start);
                    new SysReg().ClearAndAddRegInfo(start);
                }
                using (frmLogin login = new frmLogin())
                {
                    MethodInfo verify = typeof(frmLogin).GetMethod("VerifyRegDays", BindingFlags.NonPublic | BindingFlags.Instance);
                    int days = (int)verify.Invoke(login, null);
                    if (start == null)
                    {
                        // The first login recorded today; the next login on the same day still
                        // has the full 30 days.
                        Assert.Equal(DateTime.Today, Convert.ToDateTime(DesEncrypt.Decrypt(AccRegistry.ReadRegistryValue("SysRegInformation"))));
                        Assert.Equal(30, (int)verify.Invoke(login, null));
                    }
                    return days;
                }
            }
            finally
            {
                key = Registry.LocalMachine.CreateSubKey(KeyPath);
                for (int i = 0; i < Names.Length; i++)
                {
                    if (saved[i] == null) key.DeleteValue(Names[i], false);
                    else key.SetValue(Names[i], saved[i]);
                }
                key.Close();
            }
        }

        private static string StartedDaysAgo(int days)
        {
            return DesEncrypt.Encrypt(string.Format("{0:yyyy-MM-dd}", DateTime.Today.AddDays(-days)));
        }

        [Fact]
        public void FirstLoginRecordsTheStartAndGrants30Days()
        {
            Assert.Equal(30, VerifyRegDays(null));
        }

        [Fact]
        public void Day20LeavesTenDaysSoTheDaysLeftMessageShows()
        {
            Assert.Equal(10, VerifyRegDays(StartedDaysAgo(20)));
        }

        [Fact]
        public void Day30RefusesTheLogin()
        {
            Assert.Equal(0, VerifyRegDays(StartedDaysAgo(30)));
        }
    }
}
