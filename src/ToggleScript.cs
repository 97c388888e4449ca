/*
 * Keeps a toggle's animator in step with its on/off state, firing the "On" or "Off" trigger for
 * the initial state in Start and again whenever the value changes.
 */
using UnityEngine;
using UnityEngine.UI;
public class ToggleScript : MonoBehaviour
{
    private Toggle toggle;
    private Image on;
    private Image off;
    private Animator animator;

    void Start()
    {
        toggle = GetComponent<Toggle>();
        // Child objects named "On" and "Off" with Image components must exist, or these lookups
        // throw.
        on = transform.Find("On").GetComponent<Image>();
        off = transform.Find("Off").GetComponent<Image>();
        animator = GetComponent<Animator>();

        if (toggle.isOn)
        {
            Debug.Log("Toggle ON");
            animator.SetTrigger("On");
        }
        else
        {
            Debug.Log("Toggle OFF");
            animator.SetTrigger("Off");
        }

        // The listener ignores the passed value and rereads toggle.isOn, which holds the same
        // state.
        toggle.onValueChanged.AddListener((value) => {
            ToggleValueChanged(toggle);
        });
    }

    void ToggleValueChanged(Toggle changedToggle)
    {
        Debug.Log("Toggle changed value: " + changedToggle.isOn);
        if (changedToggle.isOn)
        {
            animator.SetTrigger("On");
        }
        else
        {
            animator.SetTrigger("Off");
        }
    }
}
