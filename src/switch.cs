/*
 * Toggles an on/off state when E is pressed while a Player-layer object is inside this object's 2D
 * trigger. Each change sets the Light2D colour, raises the matching UnityEvent and sets the
 * animator's On bool. Start applies the initial Enabled value the same way.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Rendering.Universal;

public class Switch : MonoBehaviour
{
    public Color disabledColour = Color.green;
    public Color enabledColour = Color.red;
    /// <summary>
    /// Only the trigger callbacks below set this, and Update checks it before toggling.
    /// </summary>
    private bool playerInsideTrigger = false;
    public bool DisableComponentIfEnabled = false;
    public bool Enabled = false;

    public UnityEvent OnEnabled;
    public UnityEvent OnDisabled;

    public Light2D _light;
    public Animator animator;


    void Update()
    {
        // if press e, and player is inside trigger, toggle switch
        if (Input.GetKeyDown(KeyCode.E) && playerInsideTrigger)
        {
            Use();
        }
    }


    void Start()
    {
        // Because the initial state is applied here, OnEnabled or OnDisabled fires once at
        // startup, before any key press.
        if (Enabled)
        {
            EnableSwitch();
        }
        else
        {
            DisableSwitch();
        }
    }

    public void Use()
    {
        Enabled = !Enabled;
        if (Enabled)
        {
            EnableSwitch();
        }
        else
        {
            DisableSwitch();
        }
    }

    public void EnableSwitch()
    {
        _light.color = enabledColour;
        OnEnabled.Invoke();
        animator.SetBool("On", true);

        if (DisableComponentIfEnabled)
        {
            // Turning off this component stops Update, so E no longer toggles the switch. Other
            // code can still call the public Use.
            this.enabled = false;
        }

    }

    public void DisableSwitch()
    {
        _light.color = disabledColour;
        OnDisabled.Invoke();
        animator.SetBool("On", false);
    }

    // if player enters the trigger, mark the player as inside
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            playerInsideTrigger = true;
        }
    }

    // if player exits the trigger, mark the player as outside
    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            playerInsideTrigger = false;

        }
    }
}
