/*
 * Records mouse positions into pointList. A left press adds a point only until the first left
 * release, every left release adds a point, and a right release stores the latest point's index in
 * breakpointList.
 */
using UnityEngine;
using System.Collections;

public class UnderLine : MonoBehaviour
{
    public Material mat;
    public Color col = Color.red;
    private Vector3 pos1;
    private Vector3 pos2;
    private bool IsReady;
    private ArrayList pointList;
    private ArrayList breakpointList;
    void Start()
    {
        mat.color = col;
        pointList = new ArrayList();
        breakpointList = new ArrayList();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0) && !IsReady)
        {
            pos1 = Input.mousePosition;
            pointList.Add(pos1);
        }
        if (Input.GetMouseButtonUp(0))
        {
            pos2 = Input.mousePosition;
            // IsReady is never cleared, so later left presses add no points.
            IsReady = true;
            pointList.Add(pos2);
        }
        //弹起表示结束当前路线
        if(Input.GetMouseButtonUp(1))
        {
            // Stores Count − 1, so with no points yet the break index is −1.
            breakpointList.Add(pointList.Count-1);
        }    
    }
}
