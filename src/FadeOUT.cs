/*
 * Fades the material's alpha over two seconds: F fades toward 0 and G toward 1, keeping red, green
 * and blue.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FadeOUT : MonoBehaviour {

     // Use this for initialization
     public virtual void Start () {
     }
     
     // Update is called once per frame
	public virtual void Update() 
	{
	    if (Input.GetKeyDown (KeyCode.F)) 
	    { 
		    StartCoroutine(Fade(2f, 0.0f));
		}
		
		if (Input.GetKeyDown (KeyCode.G)) 
	    { 
		    StartCoroutine(Fade(2f, 1.0f));
		}
	}

     public virtual IEnumerator Fade(float time, float targetAlpha) 
     {
         float currentAlpha = renderer.material.color.a;
         // With time 2 at 60 frames per second, t grows by about 0.0083 per frame, so the fade
         // takes about 120 frames.
         for (float t = 0f; t <= 1f; t += Time.deltaTime/time) 
         {
             renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, Mathf.Lerp (currentAlpha,targetAlpha,t));
             yield return null;
         }
         // The loop stops with t just past 1, so this sets the alpha to exactly the target.
         renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, targetAlpha);
     }
     
     public virtual void Main() {}
}
