/*
 * Loads branding text and images for the UI from a resources folder next to the running assembly.
 * The single instance is built when the class is first used, and its constructor decides once
 * whether that folder gets a Basic or Professional subfolder. After that, every getter reads from
 * the same fixed directory. Getters never throw to the caller: text falls back to empty strings
 * and logs the error, while images and the icon fall back to null with no log.
 */
using System;
using System.Text;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;
using NSEC.Util;

namespace NSEC.Core
{
    public class ResText
    {
        ///产品名
        public string ProductName = "";

        ///您的网站
        public string WebSite = "";

        ///获得帮助
        public string HelpLink = "";

        ///联系我们
        public string ContactLink = "";

        ///隐私声明
        public string PrivacyLink = "";

        ///中文版权说明
        public string CopyRightCH = "";

        ///英文版权说明
        public string CopyRightEN = "";

        ///授权信息
        public string License = "";
    }

    /// <summary>
    /// 系统默认资源管理器
    /// </summary>
    public class ResourceManager
    {
        /// <summary>
        /// The instance is created by the static field initializer. If AppProfile or LocalConfig
        /// throws inside the constructor, the error surfaces as a TypeInitializationException on
        /// first use of the class.
        /// </summary>
        private static readonly ResourceManager instance = new ResourceManager();
        /// <summary>
        /// A readonly field may still be assigned in the constructor, which is why the constructor
        /// can append to it. Example: "&lt;dir&gt;\resources" becomes
        /// "&lt;dir&gt;\resources\Basic".
        /// </summary>
        private readonly string ResourcesDir = string.Format("{0}\\resources", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

        /// <summary>
        /// The subfolder is chosen only for a Basic, non-OEM product with SwitchProductType set to
        /// 1 or 2; any other case keeps the plain resources folder.
        /// </summary>
        private ResourceManager()
        {
            //注意：此代码仅用于系统产品在基础版本与专业版之间相互转化
            if (AppProfile.GetInstance().ProductType == _ProductType.Basic && !AppProfile.GetInstance().OEM)
            {
                //用于系统转换基础版
                if (Models.Others.LocalConfig.GetInstance().SwitchProductType == 1)
                {
                    ResourcesDir += "\\" + "Basic";
                }
                else if (Models.Others.LocalConfig.GetInstance().SwitchProductType == 2)
                {
                    ResourcesDir += "\\" + "Professional";
                }
            }
        }

        /// <summary>
        /// 获得其唯一实例
        /// </summary>
        public static ResourceManager GetInstance()
        {
            return instance;
        }


        /// <summary>
        /// 获得版权说明，授权信息等文字资源
        /// </summary>
        /// <returns></returns>
        public ResText GetResText()
        {
            // All ResText fields start as "", so any value that fails to load stays an empty
            // string.
            ResText resText = new ResText();

            // The license read and the resources.xml parse sit in separate try blocks, so a
            // failure in one still lets the other fill in its fields.
            try
            {
                resText.License = File.ReadAllText(ResourcesDir + "\\license.txt",Encoding.UTF8);
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.Error, "RESLICENSE_GET_ERROR!!" + ex.Message );
            }

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(ResourcesDir + "\\resources.xml");
                // On the document, SelectSingleNode("Res") matches only a root element named Res.
                XmlElement rootNode = (XmlElement)doc.SelectSingleNode("Res");//<Res/>
                // A missing Res root throws here to skip the remaining lookups; the catch below
                // logs the exception's default message.
                if (rootNode == null) throw new Exception();//没有结果

                // InnerText joins all text inside the element, including text in any child
                // elements.
                XmlElement productNode = (XmlElement)rootNode.SelectSingleNode("ProductName");
                if (productNode != null)
                    resText.ProductName = productNode.InnerText;//产品名称

                XmlElement linkNode = (XmlElement)rootNode.SelectSingleNode("Link");
                if (linkNode != null)
                {
                    // GetAttribute returns "" for an absent attribute, so a Link element with
                    // missing attributes leaves those fields empty.
                    resText.WebSite = linkNode.GetAttribute("website");
                    resText.HelpLink = linkNode.GetAttribute("help");
                    resText.ContactLink = linkNode.GetAttribute("contact");
                    resText.PrivacyLink = linkNode.GetAttribute("privacy");
                }

                XmlElement copyNode = (XmlElement)rootNode.SelectSingleNode("CopyRight");
                if (copyNode != null)
                {
                    resText.CopyRightCH = copyNode.GetAttribute("ch");
                    resText.CopyRightEN = copyNode.GetAttribute("en");
                }
            }
            catch (Exception ex)
            {
               Logger.Log(LOG_LEVEL.Error, "RESRESOURCE_GET_ERROR!!" + ex.Message);
            }
            return resText;
        }

        /// <summary>
        /// 获得登录Banner
        /// </summary>
        /// <returns></returns>
        public Image GetLogonBanner()
        {
            Image _image = null;
            try
            {   
                string imagePath = null;
                // The AgentAdmin flag in the local config selects banner_DLP.png instead of
                // banner.png.
                if (Models.Others.LocalConfig.GetInstance().AgentAdmin)
                {
                    imagePath = ResourcesDir + "\\banner_DLP.png";
                }
                else
                {
                    imagePath = ResourcesDir + "\\banner.png";
                }
                // Each call returns a new Bitmap that the caller owns and should dispose. GDI+
                // keeps the source file open until the image is disposed.
                _image = new Bitmap(imagePath);
            }
            catch
            {
            }
            return _image;
        }

        /// <summary>
        /// 获得启动时图片
        /// </summary>
        /// <returns></returns>
        public Image GetSplashImage()
        {
            Image _image = null;
            try
            {
                _image = new Bitmap(ResourcesDir + "\\splash.png");
            }
            catch
            {
            }
            return _image;
        }

        /// <summary>
        /// 获得关于界面Logo图
        /// </summary>
        /// <returns></returns>
        public Image GetAboutImage()
        {
            Image _image = null;
            try
            {
                _image = new Bitmap(ResourcesDir + "\\about.png");
            }
            catch
            {
            }
            return _image;
        }

        /// <summary>
        /// 获得关于界面
        /// </summary>
        /// <returns></returns>
        public Image GetAboutBannerImage()
        {
            Image _image = null;
            try
            {
                _image = new Bitmap(ResourcesDir + "\\about_banner.jpg");
            }
            catch
            {
            }
            return _image;
        }

        /// <summary>
        /// 获得帮助界面Logo图
        /// </summary>
        /// <returns></returns>
        public Image GetHelpImage()
        {
            Image _image = null;
            try
            {
                _image = new Bitmap(ResourcesDir + "\\help.png");
            }
            catch
            {
            }
            return _image;
        }

        /// <summary>
        /// 获得反馈界面Logo图
        /// </summary>
        /// <returns></returns>
        public Image GetFeedbackImage()
        {
            Image _image = null;
            try
            {
                _image = new Bitmap(ResourcesDir + "\\feedback.png");
            }
            catch
            {
            }
            return _image;
        }
      
        /// <summary>
        /// 获得应用程序图标
        /// </summary>
        /// <returns></returns> 
        public Icon GetAppIcon()
        {
            Icon _icon = null;
            try
            {
                // A missing or invalid icon.ico gives null.
                _icon = new Icon(ResourcesDir + "\\icon.ico");
            }
            catch
            {
            }
            return _icon;
        }

        /// <summary>
        /// 获得功能图标
        /// </summary>
        /// <returns></returns>
        public Image GetModuleIcon(string id)
        {
            Image _image = null;
            try
            {
                // The id goes into the file name unchecked. Example: id "audit" loads
                // "<dir>\icon\audit.png".
                _image = new Bitmap(string.Format("{0}\\icon\\{1}.png", ResourcesDir, id));
            }
            catch
            {
            }
            return _image;
        }
        
    }
}
