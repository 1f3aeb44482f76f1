using System;
using UnityEngine;

[Serializable]
public class MainMenuShipAnimation : MonoBehaviour {
    
    // Play the ship animation on the home screen
    public void ShipAnimation () {
        // CrossFade blends into the clip instead of cutting straight to it.
        animation.CrossFade ("MainShipAnimation");
    }
}
