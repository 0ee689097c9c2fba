/*
 * A left mouse click swaps which of the rain and snow objects is active and records the choice in
 * two flags.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class PreviewScript : MonoBehaviour
{
    public GameObject rainPrefab;
    public GameObject snowPrefab;
    public bool rainActive;
    public bool snowActive;

    public PreviewScript()
    {
        // Rain counts as active at the start, so the first click switches to snow.
        rainActive = true;
    }

    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Only rainActive picks the branch; snowActive is only written here.
            if (rainActive)
            {
                rainActive = false;
                rainPrefab.SetActive(false);
                snowActive = true;
                snowPrefab.SetActive(true);
            }
            else
            {
                snowActive = false;
                snowPrefab.SetActive(false);
                rainActive = true;
                rainPrefab.SetActive(true);
            }
        }
    }

    public virtual void Main()
    {
    }
}
