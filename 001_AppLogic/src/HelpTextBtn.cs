/*
 * Shows the help text object only while a pointer is held on this element. It is hidden in Start,
 * shown on pointer down and hidden again on pointer up, and each step does nothing when the object
 * isn't assigned.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class HelpTextBtn : MonoBehaviour, IPointerDownHandler,  IPointerUpHandler
{
	//幫助說明文本
	public GameObject m_TxtHelp;
	
	public void Start () 
	{
		if(m_TxtHelp != null)
		{
			m_TxtHelp.SetActive(false);
		}
	}
	
	#region IPointerDownHandler implementation
	
	public void OnPointerDown(PointerEventData eventData)
	{
		if(m_TxtHelp != null)
		{
			m_TxtHelp.SetActive(true);
		}
	}
	
	#endregion
	
	#region IPointerUpHandler implementation
	
	public void OnPointerUp(PointerEventData eventData)
	{
		if(m_TxtHelp != null)
		{
			m_TxtHelp.SetActive(false);
		}
	}
	
	#endregion
}
