/*
 * Renders one separator row in the connection log, either a year label or a date label. A date
 * within the last three days of the current month shows a relative label, with today highlighted;
 * any other date shows month/day.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

public class AppConnectionLogSpliter : MonoBehaviour
{
    public GameObject notlongago;
    public GameObject longago;
    public GameObject year;

    public Text recentText;
    public Text dateText;
    public Text yearText;

    Color todayColor = new Color(0.88f, 0.435f, 0.134f, 1f);

    void Start()
    {
    }

    void Update()
    {
    }

    public void SetData(DateTime dt)
    {
        // Only a day-of-month difference, which is meaningful because the check below also
        // requires the same month and year.
        var value = DateTime.Now.Date.Day - dt.Day;

        // Compares against the local date, matching how the list groups records by local date.
        if (DateTime.Now.Date.Month == dt.Month && DateTime.Now.Date.Year == dt.Year && value < 3)
        {
            notlongago.SetActive(true);
            if (value == 0)
            {
                recentText.text = "今天";
                recentText.color = todayColor;
            }
            else if (value == 1)
            {
                recentText.text = "昨天";
            }
            else if (value == 2)
            {
                recentText.text = "前天";
            }
        }
        else 
        {

            longago.SetActive(true);
            dateText.text = string.Format("{0}/{1}", dt.Month, dt.Day);
        }
    }

    /// <summary>
    /// Year separators only show the number; the year object is turned on.
    /// </summary>
    public void SetYear(int value)
    {
        year.SetActive(true);
        yearText.text = value.ToString();
    }
}
