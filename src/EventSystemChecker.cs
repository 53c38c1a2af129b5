/*
 * After each scene load, adds an EventSystem with standalone and touch input modules if the loaded
 * scene has none, so UI input keeps working.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EventSystemChecker : MonoBehaviour
{
    void OnLevelWasLoaded()
    {
        if(!FindObjectOfType<EventSystem>())
        {
            GameObject eventSystem = new GameObject("EventSystem");
            eventSystem.AddComponent<EventSystem>();
            eventSystem.AddComponent<StandaloneInputModule>().forceModuleActive = true;
            eventSystem.AddComponent<TouchInputModule>();
        }
    }
}
