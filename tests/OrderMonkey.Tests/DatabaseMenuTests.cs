using OrderMonkey.Util;
using Xunit;

namespace OrderMonkey.Tests
{
    /// <summary>
    /// The Database menu: custom fields of sales items, clearing, backup and restore
    /// </summary>
    public class DatabaseMenuTests
    {
        [Fact]
        public void RegistryHelperReadsTheMariaDBFolderTheInstallerRecords()
        {
            string key = @"SOFTWARE\MariaDB Corporation Ab\MariaDB 10.11 (x64)";
            Assert.Equal("/usr/", RegistryHelper.GetRegKey64(RegistryHelper.HKEY_LOCAL_MACHINE, key, "INSTALLDIR"));
            Assert.Equal("/usr/", RegistryHelper.GetRegKey32(RegistryHelper.HKEY_LOCAL_MACHINE, key.ToUpper(), "installdir"));
            // a missing value reads as empty, a missing key as null
            Assert.Equal("", RegistryHelper.GetRegKey64(RegistryHelper.HKEY_LOCAL_MACHINE, key, "NoSuchValue"));
            Assert.Null(RegistryHelper.GetRegKey64(RegistryHelper.HKEY_CURRENT_USER, key, "INSTALLDIR"));
        }
    }
}
