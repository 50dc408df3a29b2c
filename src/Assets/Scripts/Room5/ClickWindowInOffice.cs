using UnityEngine;

public class ClickWindowInOffice : MonoBehaviour
{
	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		/// <summary>
		/// Plays the sound and shows the same fixed callout on every click.
		/// </summary>
		public void MouseDown () {
						AudioController.Play ("HitWindow");
						CalloutManager.instance.ShowCallout("I'm falling underground! Help! Help!");
		
		}
}
