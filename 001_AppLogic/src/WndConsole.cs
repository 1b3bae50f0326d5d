#define WriteXML

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Network.StructMsg;
using MyGUI;
using MyGUI.CommonDlg;
using CppMsg;

using GameLogic.LogicObj;

using AppLogic;
using AppLogic.MainScene.NewPlayerGuide;

using Base;

using AppLogic.MainScene.SecretTool;

public class WndConsole : MonoBehaviour
{
    public static List<string> s_listLog = new List<string>(50);

    List<string> m_listPMStr = new List<string>();
    [SerializeField]
    Text m_txtLog;

    [SerializeField]
    InputField m_inputFieldCommand;


    static int WRITE_LIMIT = 5;
    int m_nIndex = 0;

#if WriteXML
    const string rootTag = "pmcmds";
    const string secKeyTag = "command";
    const string param = "param";
#endif
    public void OnShow()
    {
        this.gameObject.SetActive(!this.gameObject.activeSelf);
    }
    // Use this for initialization
    public void Start()
    {
        OnInit();
        Flush();
    }


    public void OnInit()
    {
        LoadCommandFromXML();
        m_nIndex = m_listPMStr.Count;
    }
    void LoadCommandFromXML()
    {
        m_listPMStr.Clear();
#if WriteXML
        string strFilePath = GetPMCmdFilePath();
        if (FileUtils.IsFileExist(strFilePath))
        {
            FileStream stream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
            StreamReader s = new StreamReader(stream);
            StringBuilder sb = new StringBuilder();
            int nChar = s.Read();
            while (nChar != -1)
            {
                sb.Append(Convert.ToChar(nChar));
                nChar = s.Read();
            }
            string strTemp = sb.ToString();
            s.Close();
            stream.Close();

            XMLParse.XMLTag root = XMLParse.XML.parseAsXML(strTemp);
            if (string.Equals(root.name, rootTag, StringComparison.OrdinalIgnoreCase))
            {
                List<XMLParse.XMLTag> listcmd = new List<XMLParse.XMLTag>();
                listcmd = root.allInside(secKeyTag);
                for (int i = 0; i < listcmd.Count; i++)
                {
                    XMLParse.XMLTag cmd = listcmd[i];
                    List<XMLParse.XMLTag> listParam = new List<XMLParse.XMLTag>();
                    listParam = cmd.allInside(param);
                    string strTemp1 = cmd.attributeValue("name");
                    char[] symbols = new char[1];
                    symbols.SetValue('"', 0);
                    strTemp1 = strTemp1.Trim(symbols);

                    for (int j = 0; j < listParam.Count; j++)
                    {
                        XMLParse.XMLTag param1 = listParam[j];
                        if (param1 != null)
                        {
                            strTemp1 += " ";
                            strTemp1 += param1.content;
                            Debug.Log(strTemp1);
                        }
                    }
                    m_listPMStr.Add(strTemp1);
                }
            }
        }


#endif
    }

    void WriteCommandToXML()
    {
#if WriteXML
        XMLParse.XMLTag root = new XMLParse.XMLTag(rootTag);

        int nCount = Math.Min(m_listPMStr.Count, WRITE_LIMIT);
        for (int i = 0; i < nCount; i++)
        {
            if (m_listPMStr[i] != null)
            {
                string[] str = m_listPMStr[i].Split(new char[] { ' ' });
                int nNum = str.Length;
                XMLParse.XMLTag keyTag = new XMLParse.XMLTag(secKeyTag);
                string strTemp = "\"" + str[0] + "\"";
                XMLParse.XMLAttribute keyTagAtt = new XMLParse.XMLAttribute("name", strTemp);

                keyTag.addAttribute(keyTagAtt);
                for (int j = 1; j < nNum; j++)
                {
                    XMLParse.XMLTag valTag = new XMLParse.XMLTag(param, str[j]);
                    keyTag.insert(valTag);
                }
                root.insert(keyTag);
            }
        }

        FileUtils.WriteStringToFile(PahtUtils.PersistentDataPath() + "/pmcommand.xml", root.ToString());
#endif
    }
    string GetPMCmdFilePath()
    {
        return PahtUtils.PersistentDataPath() + "/pmcommand.xml";
    }
    public void Flush(int nType = 0)
    {
        m_txtLog.text = "";
        for (int i = s_listLog.Count - 1; i >= 0; --i)
        {
            m_txtLog.text += s_listLog[i];
            m_txtLog.text += "\n";
        }
    }
    public void OnClose()
    {
        this.gameObject.SetActive(false);
    }


    public void OnBtnPre()
    {

        if (m_nIndex > 0)
        {
            --m_nIndex;
            if (m_nIndex < m_listPMStr.Count)
            {
                m_inputFieldCommand.text = m_listPMStr[m_nIndex];
            }
        }
    }

    public void OnBtnNext()
    {
        if (m_nIndex < m_listPMStr.Count - 1)
        {
            ++m_nIndex;
            m_inputFieldCommand.text = m_listPMStr[m_nIndex];
        }
    }

    public void OnBtnClean()
    {
        s_listLog.Clear();
        Flush();
    }

    public void OnBtnSender()
    {
        if (m_inputFieldCommand.text.Length == 0)
            return;
        string[] str = m_inputFieldCommand.text.Split(new char[] { ' ' });
        string strCommand = str[0];
        if (strCommand.Length == 0)
            return;
        string strGm = strCommand;
        if ('/' == strGm[0])
        {
            strGm = strGm.Remove(0, 1);
        }
        string strLine = "";
        if (str.Length > 1)
        {
            strLine = str[1];
        }
        PmSend(strGm, strLine);

        for (int i = 0; i < m_listPMStr.Count; i++)
        {
            if (m_listPMStr[i] == m_inputFieldCommand.text)
            {
                m_listPMStr.RemoveAt(i);
                break;
            }
        }
        if (m_listPMStr.Count == WRITE_LIMIT)
        {
            m_listPMStr.RemoveAt(0);
        }
        m_listPMStr.Add(m_inputFieldCommand.text);

        if (s_listLog.Count >= s_listLog.Capacity)
        {
            s_listLog.RemoveAt(0);
        }
        s_listLog.Add(m_inputFieldCommand.text);

        m_nIndex = m_listPMStr.Count;
        WriteCommandToXML();

        Flush();
        m_inputFieldCommand.text = "";
    }
    // Update is called once per frame
    private void Update()
    {
        if (Input.GetKeyUp(KeyCode.Return))
        {
            this.OnBtnSender();
        }
    }
    void PmSend(string strCommand, string strLine)
    {
        if (String.Compare("OpenWnd", strCommand, true) == 0)
        {
            Debug.Log(Singleton<GameManager>.Instance.heroDataPool.HeroUserId);
            return;

        }
        if (String.Compare("hatch_all", strCommand, true) == 0)
        {
            MsgTalk.SendMsg((ushort)ChatLogic.GetSvrChannelByClientChannel(ChatLogic.ChannelType.Firend), Singleton<GameManager>.Instance.heroDataPool.HeroName, "", m_inputFieldCommand.text);
            Singleton<GameManager>.Instance.heroDataPool.ClearnBudBrood();
            Singleton<GameManager>.Instance.heroDataPool.OpenEudBrood(false);

            return;
        }
        if (String.Compare("query", strCommand, true) == 0)
        {
            MsgAction.QueryChaterPlayerInfo(16430441);
            MsgAction.QueryEquipment((uint)Singleton<GameManager>.Instance.heroDataPool.HeroUserId, 16430441);
            return;
        }

        if (String.Compare("query1", strCommand, true) == 0)
        {
            MsgFamily.QueryMyFamilyInfo();
            return;
        }

        if (String.Compare("talent", strCommand, true) == 0)
        {
            MsgDataArray.SendQueryTalentAddAttr();
            return;
        }

        if (String.Compare("queryname", strCommand, true) == 0)
        {
            MsgFamily.QueryFamilyInfoName(16430441, Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_idFamily);
            return;
        }

        if (String.Compare("queryname1", strCommand, true) == 0)
        {
            MsgFamily.QueryFamilyInfoName(0, Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_idFamily);
            return;
        }

        if (String.Compare("query11", strCommand, true) == 0)
        {
            MsgName.QueryChaterDetaiInfo("TestGm[PM]");
            return;
        }

        if (String.Compare("jump", strCommand, true) == 0)
        {
            string str = "{\"Text\":\"我是测试例子异地登录游戏\",\"SecureNotifyType\":\"12\",\"timeStamp\":\"1453111383\",\"passport\":\"testpass001\"}";
            Singleton<AppManager>.Instance.safetyNoticeData.JumpNoticeInfoDlg(str);
            return;
        }

        if (String.Compare("jump1", strCommand, true) == 0)
        {
            string str = "{\"Text\":\"我是测试例子异地登录游戏\",\"SecureNotifyType\":\"12\",\"timeStamp\":\"1453111383\",\"passport\":\"testpass001\"}";
            PlatFormFunc.Notices("我是标题", "我是测试推送的", str);
            return;
        }
        if (String.Compare("queryassetsfreeze", strCommand, true) == 0)
        {
            MsgAction2.QueryAssetsFreeze();
            return;
        }
        if (String.Compare("MsgNewNotifyS2C", strCommand, true) == 0)
        {
            MsgNotifysInfoC2SHandler.SendQueryMsg();
            return;
        }

        if (String.Compare("addoldnotice", strCommand, true) == 0)
        {
            for (int i = 1; i < 5; i++)
            {
                SafetyNotice notice = new SafetyNotice();
                notice.State = 0;
                notice.NotifyType = i;
                notice.Passport = "testpass001";
                notice.TimeStamp = TimeStamp.GetNowTimeStamp();
                notice.Param = "testpass002";
                Singleton<AppManager>.Instance.safetyNoticeData.AddData(notice);
            }
            return;
        }

        if (String.Compare("addnewnotice", strCommand, true) == 0)
        {
            for (int i = 1; i < 4; i++)
            {
                SafetyNotice notice = new SafetyNotice();
                notice.State = 0;
                notice.TimeStamp = TimeStamp.GetNowTimeStamp();
                int oldId = 0;
                notice.id = Singleton<AppManager>.Instance.safetyNoticeData.GetNewNoticesID(ref oldId) + 1;
                notice.NewNotice = 1;
                notice.title = "我是测试的";
                string strContent = "我是系统的公告我是系统的公告我是系统的公告我是系统的公告我是系统的公告我是系统的公告我是系统的公告我是系统的公告";
                for (int j = 0; j < i; ++j)
                {
                    strContent = strContent + strContent;
                }
                notice.content = strContent;
                Singleton<AppManager>.Instance.safetyNoticeData.AddData(notice);
            }
            return;
        }

        if (String.Compare("addfriend", strCommand, true) == 0)
        {
            for (int i = 0; i < 50; i++)
            {
                var by = Singleton<GameManager>.Instance;
                var stMsg = new MsgFriend.MsgStruct();
                stMsg.idFriend = (uint)i;
                stMsg.szName = string.Format("我是测试{0}", i);
                stMsg.ucOnlineFlag = (byte)(i % 2);

                by.friendData.UpdateOnlineFlag(stMsg);
                MessageHelper.Broadcast((MessageName.WndSocialListItem), 1, 1);
            }

            return;
        }

        if (String.Compare("addall", strCommand, true) == 0)
        {
            for (int i = 0; i < 150; i++)
            {
                var by = Singleton<GameManager>.Instance;
                var tmpInfo = new MsgSchoolMember.ST_MEMBERINFO();
                tmpInfo.idMember = (uint)i;
                tmpInfo.szName = string.Format("我是测试{0}", i);
                tmpInfo.ucStatus = (byte)(i % 2);
                by.memberData.UpdateOnlineFlag(tmpInfo);
                MessageHelper.Broadcast((MessageName.WndSocialListItem), 1, 2);


                var stMsg = new MsgFriend.MsgStruct();
                stMsg.idFriend = (uint)i;
                stMsg.szName = string.Format("我是测试{0}", i);
                stMsg.ucOnlineFlag = (byte)(i % 2);


                by.friendData.UpdateOnlineFlag(stMsg);
                MessageHelper.Broadcast((MessageName.WndSocialListItem), 1, 1);

                var enemyStruct = new MsgFriend.MsgStruct();
                enemyStruct.idFriend = (uint)i;
                enemyStruct.szName = string.Format("我是测试{0}", i);
                enemyStruct.ucOnlineFlag = (byte)(i % 2);

                by.enemyData.UpdateOnlineFlag(enemyStruct, enemyStruct.ucOnlineFlag > 0);
                MessageHelper.Broadcast((MessageName.WndSocialListItem), 1, 5);

                var contact = new Contact();
                contact.id = (uint)i;
                contact.szName = string.Format("我是测试{0}", i);
                contact.bOnLine = (i % 2) > 0;
                by.contactData.AddData(contact);

                MessageHelper.Broadcast((MessageName.WndSocialListItem), 1, 4);

                var partner = new CppMsg.CppMsgPartner();
                partner.infoPartner = new CppMsgPartnerInfo_t();
                partner.infoPartner.idUser = (uint)i;
                partner.infoPartner.szName = Network.StringEncodingConvert.ConvertToGb(string.Format("我是测试{0}", i));
                partner.infoPartner.bOnline = (i % 2) > 0 ? (byte)1 : (byte)0;

                by.partnerData.UpdateOnlineFlag(partner);
                MessageHelper.Broadcast((MessageName.WndSocialListItem), 1, 3);

            }

            return;
        }

        if (String.Compare("otherPet", strCommand, true) == 0)
        {
            Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_id = 16430482;
            MsgAction.QueryOtherPlayerPetsInfo((uint)Singleton<GameManager>.Instance.heroDataPool.HeroUserId, 16430482);
            MessageHelper.Broadcast((MessageName.WndPlayer), 6);

            return;
        }
        if (String.Compare("svip", strCommand, true) == 0)
        {
            Singleton<GameManager>.Instance.heroDataPool.SVipLev = 2;
            MessageHelper.Broadcast((MessageName.RefreshSVipMainPanel));
            MessageHelper.Broadcast((MessageName.WndPlayer), 7);

            return;
        }

        if (String.Compare("wndTaskReward", strCommand, true) == 0)
        {
            MsgOpenTaskPannelC2SHandler.QueryTaskC2S();
            return;
        }

        if (String.Compare("sharelink", strCommand, true) == 0)
        {
            ShareSdkManager.Instance.ShareLink("http://news.example/content/2016-09-26/20160926033959296.shtml");
            return;
        }

        if (String.Compare("shareImage", strCommand, true) == 0)
        {
            ShareSdkManager.Instance.ShareImage(CaptureManager.Instance.GetCachePath(ShareSdkManager.equipFileName, false));
            return;
        }

        if (String.Compare("shareLink11", strCommand, true) == 0)
        {
            var content = new cn.sharesdk.unity3d.ShareContent();
            content.SetText("this is a test string.");
            content.SetImageUrl("https://f1.webshare.mob.com/code/demo/img/1.jpg");
            content.SetTitle("test title");
            content.SetTitleUrl("http://www.mob.com");
            content.SetSite("Mob-ShareSDK");
            content.SetSiteUrl("http://www.mob.com");
            content.SetUrl("http://www.mob.com");
            content.SetComment("test description");
            content.SetMusicUrl("http://mp3.mwap8.com/destdir/Music/2009/20090601/ZuiXuanMinZuFeng20090601119.mp3");//点击分享音乐时分享音乐的url

            content.SetShareType((int)cn.sharesdk.unity3d.ContentType.Image);

            var shareContent = new cn.sharesdk.unity3d.ShareContent();
            shareContent.SetText("Sina share content");
            shareContent.SetImageUrl("http://files.example/images/small/107.JPG");

            shareContent.SetShareType((int)cn.sharesdk.unity3d.ContentType.Image);
            shareContent.SetObjectID("SinaID");
            content.SetShareContentCustomize(cn.sharesdk.unity3d.PlatformType.SinaWeibo, shareContent);
            ShareSdkManager.Instance.ssdk.ShowPlatformList(null, content, 100, 100);
            return;
        }

        if (String.Compare("server", strCommand, true) == 0)
        {
            GuiCommonDlg.Instance.dlgChangeServer.ShowMsg(null, "", "", "");
            return;
        }

        if (String.Compare("guide", strCommand, true) == 0)
        {
            int nTask = Convert.ToInt32(strLine);
            Singleton<NewPlayerGuide>.Instance.StartGuideTask(nTask, -1);
            OnClose();
            return;
        }

        if (string.Compare("resetguide", strCommand, true) == 0)
        {
            Singleton<NewPlayerGuide>.Instance.ResetInfo();
            return;
        }
        MsgTalk.SendMsg((ushort)ChatLogic.GetSvrChannelByClientChannel(ChatLogic.ChannelType.Firend), Singleton<GameManager>.Instance.heroDataPool.HeroName, "", m_inputFieldCommand.text);
    }
}
