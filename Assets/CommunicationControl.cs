using System;
using UnityEngine;

[Serializable]
public class CommunicationControl : MonoBehaviour
{
    public string theCommunication;

    public virtual void Update()
    {
        // Read every frame, so any new value saved under "communication" appears at once.
        theCommunication = PlayerPrefs.GetString("communication");
        // Needs a TextMesh on this same GameObject.
        GetComponent<TextMesh>().text = theCommunication;
    }

    public virtual void Main() { }
}
