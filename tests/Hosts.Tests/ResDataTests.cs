using System.IO;
using System.Text;
using TSMgr;
using Xunit;

namespace Hosts.Tests
{
    /// <summary>
    /// ResData reads resources\ beside TSMgr.exe (copied into this test's output).
    /// </summary>
    public class ResDataTests
    {
        /// <summary>
        /// The folder beside the assembly that holds ResText.
        /// </summary>
        static readonly string ResDir = Path.Combine(Path.GetDirectoryName(typeof(ResText).Assembly.Location), "resources");

        [Fact]
        public void WithoutFiles_AllEmptyAndNoBanner()
        {
            // The whole folder is removed, including files written by the other test in this
            // class.
            if (Directory.Exists(ResDir))
                Directory.Delete(ResDir, true);

            ResText res = ResData.GetResText();
            Assert.Equal("", res.License);
            Assert.Equal("", res.ProductName);
            Assert.Equal("", res.WebSite);
            Assert.Equal("", res.CopyRightCH);
            // With no files, every text is "" rather than null, and the banner is null.
            Assert.Null(ResData.GetBanner());
        }

        [Fact]
        public void WithFiles_LicenseAndResourcesXml()
        {
            Directory.CreateDirectory(ResDir);
            File.WriteAllText(Path.Combine(ResDir, "license.txt"), "许可协议", Encoding.UTF8);
            File.WriteAllText(Path.Combine(ResDir, "resources.xml"),
                "<Res><ProductName>产品</ProductName><Link website='w' help='h' contact='c' privacy='p'/><CopyRight ch='版权' en='C'/></Res>", Encoding.UTF8);

            ResText res = ResData.GetResText();
            Assert.Equal("许可协议", res.License);
            Assert.Equal("产品", res.ProductName);
            // The Link attributes website, help, contact and privacy map to these four properties
            // in that order.
            Assert.Equal(new[] { "w", "h", "c", "p" }, new[] { res.WebSite, res.HelpLink, res.ContactLink, res.PrivacyLink });
            Assert.Equal("版权", res.CopyRightCH);
            Assert.Equal("C", res.CopyRightEN);
        }
    }
}
