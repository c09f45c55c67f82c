using System.IO;
using System.Text;
using Framework.Utility;
using LeaveMessageQQ;
using Xunit;

namespace LeaveMessageQQ.Tests
{
    /// <summary>
    /// Framework：MD5、二进制存取、创建文件夹
    /// </summary>
    public class FrameworkTests
    {
        [Fact]
        public void Md5OfTextIsLowerCaseAndOfBytesUpperCase()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", SecurityHelper.GetStringMD5("abc"));
            byte[] bytes = Encoding.ASCII.GetBytes("xabcx");
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", SecurityHelper.GetMD5(bytes, 1, 3));
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", SecurityHelper.GetMD5(Encoding.ASCII.GetBytes("abc")));
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "abc");
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", SecurityHelper.GetMD5(file));
        }

        [Fact]
        public void Md5OfMissingFileIsNull()
        {
            Assert.Null(SecurityHelper.GetMD5(Path.Combine(Path.GetTempPath(), "no-such-file.bin")));
        }

        [Fact]
        public void SettingsAreSavedAndLoadedInBinary()
        {
            SettingMode setting = new SettingMode();
            setting.QQ = "10001";
            setting.PassWord = SecurityHelper.GetStringMD5("secret");
            setting.cookieList.Add("skey=@abc");
            string file = Path.GetTempFileName();
            Tools.BinarySerializer(setting, file);

            SettingMode loaded = Tools.BinaryDeserialize<SettingMode>(file);
            Assert.Equal("10001", loaded.QQ);
            Assert.Equal(setting.PassWord, loaded.PassWord);
            Assert.Equal("skey=@abc", Tools.BinaryDeserialize2<SettingMode>(File.ReadAllBytes(file)).cookieList[0]);
        }

        [Fact]
        public void LoadingAMissingFileGivesDefault()
        {
            Assert.Null(Tools.BinaryDeserialize<SettingMode>(Path.Combine(Path.GetTempPath(), "no-such-setting.bin")));
        }

        [Fact]
        public void CreateDirMakesTheWholeTree()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Tools.CreateDir(root + "\\a\\b");
            Assert.True(Directory.Exists(Path.Combine(root, "a", "b")));
        }
    }
}
