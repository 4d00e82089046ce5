/*
 * Slides this object along its own x axis while the game runs.
 */
using UnityEngine;

[System.Serializable]

public class movecam : UnityEngine.MonoBehaviour
{

    public void Update()
    {

        // Negated left equals right; deltaTime makes dragonspeed units per second.
        if (Global.gamestarted == 1)
            transform.Translate(-Vector3.left * Global.dragonspeed * Time.deltaTime);

    }
}
