/*
 * Shows a progress slider during scene loads: Initialize zeroes and shows it and subscribes
 * SetLoadingPercentage to SceneMgr.onLevelloading, and OnDestroy removes that handler.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Runtime.CompilerServices;
using GameLogic;
using Network;

public class GUILoadingPanel : MonoBehaviour
{
    public Slider progressSlider;
    public Text tipText;
    
    void OnDestroy()
    {
        SceneMgr.onLevelloading -= SetLoadingPercentage;
    }

    public void Initialize()
    {
        progressSlider.value = 0;
        gameObject.SetActive(true);

        SceneMgr.onLevelloading += SetLoadingPercentage;
    }

    private void SetLoadingPercentage(float percent)
    {
        progressSlider.value = percent;
    }
}
