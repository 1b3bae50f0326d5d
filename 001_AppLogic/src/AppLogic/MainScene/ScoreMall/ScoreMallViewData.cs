/*
 * Holds score mall view data. RoleInfoXml turns a server reply into role info: the reply is either
 * an XML document with the role's id, its name in a CDATA section and the account in a CDATA
 * section, or a plain numeric error code. A failed XML load is caught, and the leading number of
 * the text becomes iError. ScoreInfoListItemData is a plain row of name, timestamp and change for
 * a score list.
 */
using System.Xml;
using UnityEngine.UI;

namespace AppLogic.MainScene.ScoreMall
{
    // 服务器推回来的角色信息 积分商城
    public class RoleInfoXml
    {
		/// <summary>
		/// Only uid and strName are filled by ParseStringData.
		/// </summary>
		public class Info{
			public uint uid;
			public string strName;
            public int iLevel;
            public long lLastLogin;
            public uint uLookface;
            public int iProfession;
            public int iType;
		}
		public class Gbapi_Account_Info{
			public uint uid;
            public string strOnline;
            public int iVip;
            public string strName;
            public int iPoint;
            public long lPointTime;
            public string strType;
            public int iServerId;
		}
        public Info info;
		public Gbapi_Account_Info gbaccountInfo;

		public string strAccount;
        public int iError;//错误代码

        public RoleInfoXml()
        {

        }

        /// <summary>
        /// Clears the account and the error code, then parses. After this, info is never null, even
        /// when the text is an error code.
        /// </summary>
        public RoleInfoXml(string para)
        {
			strAccount = string.Empty;
            iError = 0;

            ParseStringData(para);
        }

		private string ParseName(string para){
			int beginIndex = para.IndexOf("<![CDATA[ ", System.StringComparison.Ordinal);
			int endIndex = para.IndexOf(" ]]>", System.StringComparison.Ordinal);
			return null;
		}

        public void ParseStringData(string para)
        {
			info = new Info();
			try{
				//using xmldocument first
				XmlDocument doc = new XmlDocument();
				// With a null XmlResolver, the document does not resolve external entities or DTDs
				// while loading.
				doc.XmlResolver = null;
				doc.LoadXml(para);
				XmlElement root = doc.DocumentElement;
				uint.TryParse(root.SelectSingleNode("/content/info_1/id").InnerText, out info.uid);
				// The name is read only when the first child of the name node is a CDATA section;
				// otherwise strName stays null.
				XmlNode childName = root.SelectSingleNode("/content/info_1/name").ChildNodes[0];//CDATA如果只有一个
				if(childName is XmlCDataSection){
					XmlCDataSection cdataSec = childName as XmlCDataSection;
					info.strName = cdataSec.Value;
					System.Text.Encoding.UTF8.GetBytes(info.strName);//UTF8编码
					System.Text.Encoding.Unicode.GetBytes(info.strName);
					System.Text.Encoding.ASCII.GetBytes(info.strName);
				}
				// The account is taken the same way, and it stays empty when the first child is
				// not a CDATA section.
				XmlNode childAccount = root.SelectSingleNode("/content/account").ChildNodes[0];//account
				if(childAccount is XmlCDataSection){
					XmlCDataSection cdataSec = childAccount as XmlCDataSection;
					strAccount = cdataSec.Value;
				}
			}
			catch(XmlException){
				//error code
				int endIndex = para.IndexOf('\r');
				// Text that is not XML is treated as an error code up to the first carriage
				// return. For example, "1003\r\n" gives iError 1003, and text with no number
				// leaves iError at 0.
				if(endIndex < 0){
					int.TryParse(para, out iError);
				}else{
					int.TryParse(para.Substring(0, endIndex), out iError);
				}
			}
        }

        public void ParseStringDataUsingXMLParser(string para)
        { 
            
        }
    }

	//list item
	public class ScoreInfoListItemData
    {
		public string name;
		public string timestamp;
		public int change;
	}
}
