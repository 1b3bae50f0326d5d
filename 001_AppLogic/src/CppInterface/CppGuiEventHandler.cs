/*
 * Packs a control id, an event type and string arguments into one reused GUI event message and
 * sends it through CppMsgSender as CppMsgId.GuiEvent.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Net.Sockets;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ProtoBuf;
using Network;


namespace CppInterface
{
	class CppGuiEventHandler : MySingleton<CppGuiEventHandler>
	{
		readonly CppMsg.CppMsgGuiEvent m_Msg = new CppMsg.CppMsgGuiEvent();
		public void Handle(CrtlIdDef nCtrlId, EnumGuiEventType eventType, params string[] infos)
		{
			m_Msg.nCtrlId = (int)nCtrlId;
			m_Msg.nEventType = (int)eventType;
			// The list is cleared first because the same message object is reused on every call.
			m_Msg.infos.Clear();
			m_Msg.infos.AddRange(infos);
			
			MySingleton<CppMsgSender>.Instance.Send(m_Msg, CppMsgId.GuiEvent);
		}
	}
}
