/*
 * Turns each new touch into an OnMouseDown message sent to the object hit by a ray from this
 * camera.
 */
using UnityEngine;
public class c : MonoBehaviour
{
void Update ()
{
RaycastHit hit;
for (int i = 0; i < Input.touchCount; i++) 
{
if (Input.GetTouch(i).phase == TouchPhase.Began) 
				{
				Ray ray = camera.ScreenPointToRay(Input.GetTouch(i).position);
				 if (Physics.Raycast(ray, out hit)) hit.transform.gameObject.SendMessage("OnMouseDown",null);
				}
}
}
}
