/*
 * Plays a looping frame animation on the attached Image by swapping sprites from spriteList every
 * frameInterval seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[RequireComponent(typeof(Image))]
public class ImageAni : MonoBehaviour 
{
    public List<Sprite> spriteList = new List<Sprite>();
    public float frameInterval = 0.2f;
    int m_CurFrameIndex = 0;
    float m_TimeTick = 0;
    public Image image;

    void Awake()
    {
        image = this.gameObject.GetComponent<Image>();
    }

    void Start()
    {
        m_TimeTick = 0;
        m_CurFrameIndex = 0;
        if (m_CurFrameIndex < spriteList.Count)
        {
            image.sprite = spriteList[m_CurFrameIndex];
        }
    }

    void Enable()
    {
        m_TimeTick = 0;
    }

    // Update is called once per frame
    void Update () 
    {
        // An empty list leaves the image untouched.
        if(spriteList.Count < 1)
        {
            return ;
        }
        m_TimeTick += Time.deltaTime;
        // The tick resets to zero instead of subtracting the interval, so any overshoot is lost:
        // with a 0.2 s interval and 0.15 s frames, the sprite changes every 0.3 s.
        if(m_TimeTick > frameInterval)
        {
            ++ m_CurFrameIndex;
            if(m_CurFrameIndex >= spriteList.Count)
            {
                m_CurFrameIndex = 0;
            }
            image.sprite = spriteList[m_CurFrameIndex];
            m_TimeTick = 0;
        }
	}
}
