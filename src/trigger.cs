using UnityEngine;
using UnityEngine.Events;

public class Trigger : MonoBehaviour
{
    public UnityEvent OnEnterTrigger;
    public UnityEvent OnExitTrigger;

    // if something enters the trigger, invoke the OnEnterTrigger event
    void OnTriggerEnter2D(Collider2D collision)
    {
        // Fires for every collider, player or not, and once per collider entering.
        OnEnterTrigger.Invoke();
    }

    // if something exits the trigger, invoke the OnExitTrigger event
    void OnTriggerExit2D(Collider2D collision)
    {
        OnExitTrigger.Invoke();
    }
}
