/*
 * Checks how CIniFile reads and writes integer keys, and how CTORVIRIO counts units and reads
 * serial number and firmware version.
 */
using System.IO;
using Xunit;

namespace LandeVia.Tests
{
    public class RulesTests : TestBase
    {
        [Fact]
        public void IniFile_ReadsDefaultsAndKeepsOtherLines()
        {
            CIniFile ini = new CIniFile();
            Assert.Equal(1033, ini.IniReadInt("Section", "Language", 1033));

            // A non-numeric value gives the default and [Other] keeps 1031. Writing changes only
            // that one line.
            File.WriteAllText(IniPath, "; comment\n[Other]\nLanguage=1031\n[Section]\nLanguage=abc\nKeep=1\n");
            Assert.Equal(1033, ini.IniReadInt("Section", "Language", 1033));
            Assert.True(ini.IniWriteInt("Section", "Language", 1036));
            Assert.Equal(1036, ini.IniReadInt("Section", "Language", 1033));
            Assert.Equal(1031, ini.IniReadInt("Other", "Language", 1033));
            Assert.Equal("; comment\n[Other]\nLanguage=1031\n[Section]\nLanguage=1036\nKeep=1\n", File.ReadAllText(IniPath).Replace("\r", ""));
        }

        [Fact]
        public void Unit_OtherVendorIsNotCountedAndBadFirmwareIsUnread()
        {
            // The second address is not counted, and bad firmware gives Version 0xFFFF.
            // D0-D9-4F-41-22-33 gives SN: D0D94F-412233.
            Plug("D0-D9-4F-41-22-33", "bogus");
            Plug("11-22-33-44-55-66");
            CTORVIRIO unit = new CTORVIRIO();
            unit.FindDevice();

            Assert.Equal(1, unit.NumAvailable);
            Assert.Equal("SN: D0D94F-412233", unit.SerialNumber);
            Assert.Equal(0xFFFF, unit.Version);
            unit.Dispose();
        }
    }
}
