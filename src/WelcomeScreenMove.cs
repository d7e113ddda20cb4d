/*
 * Each touch shifts Objeto sideways by incremento local units; negative values move it left.
 */
using UnityEngine;

[System.Serializable]
public class WelcomeScreenMove : MonoBehaviour
{
public GameObject Objeto;
public int incremento;
public int limit;


void OnTouchDown () {
Vector3 position = Objeto.transform.localPosition;
position.x += incremento;
Objeto.transform.localPosition = position;
}
}
