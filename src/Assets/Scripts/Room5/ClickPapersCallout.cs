using UnityEngine;

/// <summary>
/// Shows a fixed callout; holds no state and needs no references.
/// </summary>
public class ClickPapersCallout : MonoBehaviour
{
	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
				CalloutManager.instance.ShowCallout("Piles of documents litter the office.");
		}
		
}
