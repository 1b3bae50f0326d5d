using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// List row exposing the account name label.
/// </summary>
public class AppSafetyCheckAccountListItem : MonoBehaviour
{
    public Text nameText;

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
