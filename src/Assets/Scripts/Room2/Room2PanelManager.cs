/*
 * Runs the four-panel sliding puzzle. Each panel shows the texture for its value. A click slides
 * the panel down and bumps its value with wraparound; PanelSlideComplete then swaps the texture
 * and slides it back, and SystemComplete checks the solution. panelAnimating and sliderIndex carry
 * one click through this chain, and the matching combination opens the hidden doors of both
 * fireplaces.
 */
using UnityEngine;
using System.Collections.Generic;

public class Room2PanelManager : MonoBehaviour
{
	public Room2DVD room2DVD;
    public Room2FireplaceLeft room2FireplaceLeft;
    public Room2FireplaceRight room2FireplaceRight;
    public List<GameObject> panelList;
    public List<Texture> panelTextureList;
    public List<int> panelValues;
    public int sliderIndex;
    public bool panelAnimating;
    public bool panelsOpen;

    // Use this for initialization
    void Start()
    {
        panelAnimating = false;
        // Expects panelValues to be empty and panelList to hold four panels at start, because
        // values are appended here.
        for(int i = 0; i < 4; i++)
        {
            int ranNum = UnityEngine.Random.Range(1, 4); //number from 1 to 3 inclusive
            panelValues.Add(ranNum);
            panelList[i].renderer.material.SetTexture("_MainTex", panelTextureList[(ranNum - 1)]);
        }
        panelsOpen = false;
    }

    public void PanelClick(int panelNum)
    {
        if (panelAnimating)
        {
            return;
        }

        sliderIndex = panelNum;
        AudioController.Play("PanelTurn");
        iTween.MoveBy(panelList[panelNum - 1], iTween.Hash(
            "y", -4.0f, "time", 0.25f, "easetype", "linear", "oncomplete", "PanelSlideComplete", "oncompletetarget", gameObject));
        panelAnimating = true;
        //update values
        panelValues[panelNum - 1] += 1;
        if (panelValues[panelNum - 1] == 5)
        {
            panelValues[panelNum - 1] = 1;
        }
    }

    public void PanelSlideComplete()
    {
        iTween.MoveBy(panelList[sliderIndex - 1], iTween.Hash(
            "y", 4.0f, "time", 0.25f, "easetype", "linear", "oncomplete", "SystemComplete", "oncompletetarget", gameObject));
        //change texture
        int rotationNum = panelValues[sliderIndex - 1];
        panelList[sliderIndex - 1].renderer.material.SetTexture("_MainTex", panelTextureList[(rotationNum - 1)]);
    }

    public void SystemComplete()
    {
        // Once the puzzle is solved, returning before panelAnimating is cleared leaves every later
        // click ignored.
        if (panelsOpen)
        {
            return;
        }
        panelAnimating = false;
        //evaluate if system is correct
        if (panelValues[0] == 2 && panelValues[1] == 3 && panelValues[2] == 1 && panelValues[3] == 4)
        {
            room2FireplaceLeft.OpenHiddenDoor();
            room2FireplaceRight.OpenHiddenDoor();
            panelsOpen = true;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
