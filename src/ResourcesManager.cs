using UnityEngine;

/// <summary>
/// Credits a collected pickup to the rocket or to the run, then takes it out of play.
/// </summary>
public class ResourcesManager : MonoBehaviour
{
    public enum ResourceType
    {
        Fuel,
        Shield,
        Coin,
        Diamond
    }

    public static ResourcesManager instance;

    void Awake()
    {
        instance = this;
    }

    public void CollectResource(GameResource resource)
    {
        Rocket rocket = GameControl.instance.rocket;

        if (resource.resourceType == ResourceType.Fuel)
        {
            // Fuel is counted as used, so collecting it gives used fuel back, down to an empty 0.
            rocket.usedFuel = Mathf.Max(rocket.usedFuel - resource.value, 0);
        }
        else if (resource.resourceType == ResourceType.Shield)
        {
            rocket.shield = Mathf.Min(rocket.shield + resource.value, rocket.maxShield);
        }
        else if (resource.resourceType == ResourceType.Coin)
        {
            GameControl.instance.collectedCoinsLevel += resource.value;
        }
        else if (resource.resourceType == ResourceType.Diamond)
        {
            GameControl.instance.collectedDiamondsLevel += resource.value;
        }

        resource.gameObject.SetActive(false);
    }
}
