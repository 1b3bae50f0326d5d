/*
 * Horizontal paged panel that eases back to whichever sub-panel sits nearest the Center marker
 * while no drag is in progress. StartDrag and EndDrag must be wired to drag events, and EndDrag
 * reports the nearest index through OnSnapping.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MainPanelPageScrollView : MonoBehaviour
{
    public delegate void OnPanelSnappingDelegate(int index);
    public OnPanelSnappingDelegate OnSnapping;

	public RectTransform Panel;
	public GameObject[] SubPanels;
	public RectTransform Center;
	
	private float[] _distance  = null;
	private bool _dragging  = false;
	private int _offset  = 0;
    private int _minPanelNum = 0;

	void Start () {
       int _subPanelCount =  SubPanels.Length;
       _distance = new float[_subPanelCount];
       // Page width comes from the spacing of the first two sub-panels and is used for every page,
       // so at least two sub-panels are required.
       _offset = (int)Mathf.Abs(SubPanels[1].GetComponent<RectTransform>().anchoredPosition.x - SubPanels[0].GetComponent<RectTransform>().anchoredPosition.x);

	}
	void Update () {

        for (int i = 0; i < SubPanels.Length; i++)
        {
			_distance[i] = Mathf.Abs(Center.transform.position.x - SubPanels[i].transform.position.x);
        }
		float minDistance = Mathf.Min(_distance);
        for (int i = 0; i < SubPanels.Length; i++)
		{
			// When two distances are equal, the later index wins.
			if(minDistance == _distance[i])
			{
				_minPanelNum = i;
			}
        }

        if(_dragging == false)
		{
			// For nearest index 2 and offset 720, the panel eases toward x = -1440.
			LerpToPanel(_minPanelNum * Mathf.RoundToInt(-_offset));
		}
    }

	private void LerpToPanel(int position)
	{
		// Each frame closes deltaTime times 12 of the gap, about a fifth at 60 fps.
		float newX = Mathf.Lerp(Panel.anchoredPosition.x,position,Time.deltaTime * 12f);
	
		Vector2 newVector = new Vector2(newX,Panel.anchoredPosition.y);
		Panel.anchoredPosition = newVector;
	}

    public void ChangeToPanel(int index)
    {
        Vector2 newVector = new Vector2(index * Mathf.RoundToInt(-_offset), Panel.anchoredPosition.y);
        Panel.anchoredPosition = newVector;
    }

	public void StartDrag(){
		
		_dragging = true;
    }

    public void EndDrag()
    {
		_dragging = false;
        if(OnSnapping != null)
        {
            OnSnapping(_minPanelNum);
        }
    }
}
