/*
 * Lowers the material's alpha by one per second each frame, so an opaque logo fades out in about a
 * second.
 */
using UnityEngine;

[System.Serializable]
public class LOGOFADE : MonoBehaviour
{
	void Update () {

	float colorFade = gameObject.renderer.material.color.a;
	colorFade -=  1 * Time.deltaTime;
	Color fadedColor = gameObject.renderer.material.color;
	fadedColor.a = colorFade;
	gameObject.renderer.material.color = fadedColor;
	}
}
