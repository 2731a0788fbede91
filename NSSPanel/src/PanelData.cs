/*
 * Reads a server IP and skin name from an XML config file beside the executable, and builds and
 * parses the XML messages exchanged with that server. One lazily created instance, obtained
 * through GetInstance, holds both values, which the private constructor loads once. LogonRequest
 * and ServerSetting each build a request element with a cmd attribute and return its serialized
 * text. getResponseData returns the text of a response's data element. These three return null
 * when their XML work throws.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;



namespace NSSPanel
{
    class PanelData
    {

        #region 変数
        /// <summary>
        /// Created on the first GetInstance call and reused afterwards, so the config file is read
        /// only once per process.
        /// </summary>
        private static PanelData instance = null;

        private const string CONFIGNAME = @"FenroVo.exe.Config";
        /// <summary>
        /// Matched against the key attribute of each element under appSettings to select which
        /// value attribute to keep.
        /// </summary>
        private const string SERVERKEY = @"ServIP";
        private const string SKINNAME = @"SkinName";

        /** 管理サーバIP */
        private string serverIp = string.Empty;
        /// <summary>
        /// Stays empty when no SkinName entry is found, including when the file is missing or
        /// loading fails.
        /// </summary>
        private string skinName = string.Empty;

        #endregion

        #region コンストラクタ
        private PanelData()
        {
            string confPath = string.Format(@"{0}\{1}", Path.GetDirectoryName(Application.ExecutablePath), CONFIGNAME);
            //XMLドキュメントを取得
            XmlDocument nsMgrConfData = new XmlDocument();
            // A null resolver stops Load from fetching external resources such as DTDs.
            nsMgrConfData.XmlResolver = null;
            //ファイルが存在するかチェック
            if (!File.Exists(confPath))
            {
                // Callers can tell a missing or unreadable config apart from one without an ServIP
                // entry by this null.
                serverIp = null;
                return;
            }
            try
            {
                //XMLデータをロード
                nsMgrConfData.Load(confPath);
                //XML内のノードを取得
                XmlNodeList nodes = nsMgrConfData.SelectSingleNode("configuration").ChildNodes;
                // Only appSettings children of the configuration root are scanned; with duplicate
                // keys the last one wins.
                foreach (XmlNode node in nodes)
                {
                    //ノードの名称取得
                    if (node.Name.Equals("appSettings"))
                    {
                        //appSettings配下のノードを取得
                        foreach (XmlNode item in node)
                        {
                            // Comments and whitespace nodes are skipped because they have no
                            // attributes to read.
                            if (item.NodeType != XmlNodeType.Element)
                            {
                                continue;
                            }
                            //IPアドレスの取得
                            if (item.Attributes["key"].Value.Equals(SERVERKEY))
                            {
                                serverIp = item.Attributes["value"].Value;
                            }
                            //変更するスキン名を取得
                            if (item.Attributes["key"].Value.Equals(SKINNAME))
                            {
                                skinName = item.Attributes["value"].Value;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Malformed XML, a missing configuration root or an element without key or value
                // attributes ends up here; skinName keeps whatever was read before the failure.
                serverIp = null;
            }

        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// インスタンスを取得する
        /// </summary>
        public static PanelData GetInstance()
        {
            if(instance == null)
            {
                instance = new PanelData();
            }
            return instance;
        }

        /// <summary>
        /// サーバのIPアドレスを取得する
        /// </summary>
        public string GetServerIp()
        {
            return serverIp;
        }

        /// <summary>
        /// スキン名を取得する
        /// </summary>
        public string GetSkinName()
        {
            return skinName;
        }

        /// <summary>
        /// ログインリクエストを作成する
        /// </summary>
        public string LogonRequest(string password)
        {
            string reqXml = string.Empty;

            try
            {
                // The password is UTF-8 encoded and Base64 encoded twice, e.g. "a" becomes "YQ=="
                // and then "WVE9PQ==".
                string passWord = Convert.ToBase64String(Encoding.UTF8.GetBytes(Convert.ToBase64String(Encoding.UTF8.GetBytes(password))));

                //リクエストXMLを作成
                XmlDocument doc = new XmlDocument();
                XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                doc.AppendChild(dec);

                //リクエストタグ
                XmlElement req = doc.CreateElement("request");
                // The fixed cmd value 0 sets this request apart from ServerSetting, where the
                // caller chooses cmd.
                req.SetAttribute("cmd", "0");
                doc.AppendChild(req);

                //パスワード情報タグ
                XmlElement data = doc.CreateElement("data");
                data.InnerText = passWord;
                req.AppendChild(data);
                // InnerXml includes the declaration, e.g. <?xml version="1.0"
                // encoding="UTF-8"?><request cmd="0"><data>WVE9PQ==</data></request>.
                reqXml = doc.InnerXml;
            }
            catch
            {
                // A null password makes GetBytes throw, so the caller receives null.
                reqXml = null;
            }
            return reqXml;
        }

        /// <summary>
        /// データ部を取得する
        /// </summary>
        public string getResponseData(string response)
        {
            // Stays empty when the response element has no children.
            string resData = string.Empty;
            
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            try
            {
                doc.Load(new MemoryStream(Encoding.GetEncoding("UTF-8").GetBytes(response)));
                XmlNode node = doc.SelectSingleNode("response");
                // A missing response root makes node null and throws; children without a data
                // element also throw, both giving null.
                if (node.ChildNodes.Count != 0 && node.ChildNodes != null)
                {
                    resData = node.SelectSingleNode("data").InnerText;
                }
            }
            catch
            {
                resData = null;
            }
            return resData;
        }

        /// <summary>
        /// サーバ制御用のXMLを作成する
        /// </summary>
        public string ServerSetting(string flg, string cookie)
        {
            string reqXml = string.Empty;

            try
            {
                //リクエストXMLを作成
                XmlDocument doc = new XmlDocument();
                XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                doc.AppendChild(dec);

                //リクエストタグ
                XmlElement req = doc.CreateElement("request");
                // Both attribute values come straight from the caller; no request body is added.
                req.SetAttribute("cmd", flg);
                req.SetAttribute("cookie", cookie);
                doc.AppendChild(req);
                reqXml = doc.InnerXml;
            }
            catch
            {
                reqXml = null;
            }

            return reqXml;

        }
        #endregion
    }
}
