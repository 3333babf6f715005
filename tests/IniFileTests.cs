/*
 * Tests IniFile's read and write of key values in an ini file placed in a fresh temp folder, so no
 * test sees another's file.
 */
using System;
using System.IO;
using AnalogClockControl;
using Xunit;

public class IniFileTests
{
    static string NewFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    [Fact]
    public void MissingGivesTheDefaultAWriteReplacesAndNullDeletes()
    {
        string file = Path.Combine(NewFolder(), "a.ini");
        IniFile ini = new IniFile(file);
        // A missing file, section or key reads as "". Section and key names match regardless of
        // case.
        Assert.Equal("", ini.IniReadValue("Clock", "prefix"));
        ini.IniWriteValue("Clock", "prefix", "Home");
        ini.IniWriteValue("Clock", "zone", "UTC");
        Assert.Equal("", ini.IniReadValue("Other", "prefix"));
        Assert.Equal("", ini.IniReadValue("Clock", "missing"));
        Assert.Equal("Home", ini.IniReadValue("CLOCK", "Prefix"));

        // Rewriting a key under different casing replaces its value in place, so the file keeps
        // one such line.
        ini.IniWriteValue("clock", "PREFIX", "Work");
        Assert.Equal("Work", ini.IniReadValue("Clock", "prefix"));
        Assert.Single(File.ReadAllLines(file), line => line.StartsWith("PREFIX=", StringComparison.OrdinalIgnoreCase));

        // Writing null deletes only that key; zone survives.
        ini.IniWriteValue("Clock", "prefix", null);
        Assert.Equal("", ini.IniReadValue("Clock", "prefix"));
        Assert.Equal("UTC", ini.IniReadValue("Clock", "zone"));
    }

    [Fact]
    public void ALongValueIsCutToTheBufferAndBackslashSeparatesFolders()
    {
        string folder = NewFolder();
        // A backslash in the path separates folders, so the file lands inside the new folder.
        IniFile ini = new IniFile(folder + @"\b.ini");
        ini.IniWriteValue("s", "long", new string('x', 300));
        Assert.True(File.Exists(Path.Combine(folder, "b.ini")));
        // A 300-character value reads back cut to its first 254 characters.
        Assert.Equal(new string('x', 254), ini.IniReadValue("s", "long"));
    }
}
