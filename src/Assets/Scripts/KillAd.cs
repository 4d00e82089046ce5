/*
 * Destroys its own game object seven seconds after it starts.
 */
using UnityEngine;
using System.Collections;

public class KillAd : MonoBehaviour {

// Use this for initialization
void Start () {
StartCoroutine(killad());
}

public IEnumerator killad ()
{
yield return new WaitForSeconds(7);
Destroy(gameObject);
}
}
