/*
 * Holds a resource type and amount on a Unity object; fuel takes its amount from a static upgrade
 * field.
 */
using UnityEngine;

public class GameResource : MonoBehaviour {
    public ResourcesManager.ResourceType resourceType;
    public int value = 1;

    private void Start()
    {
        if(resourceType == ResourcesManager.ResourceType.Fuel)
        {
            // This overwrites any value set in the Inspector, and Start runs once, so later
            // changes to this static field are not picked up.
            value = LabUpgrade.FuelPowerLabUpgrade.currentFuelPowerUpgrade;
        }
    }
}
