/*
 * Holds every tunable simulation parameter as a float or bool auto-property with its default, and
 * keeps one shared copy in the static Instance that the settings UI writes into, JSON save and
 * load serialize, and loading replaces wholesale. [field: SerializeField] marks the
 * compiler-generated backing fields so Unity's serializer and inspector see the values behind the
 * properties.
 */
using UnityEngine;
[System.Serializable]
public class GameSettings //I didnt know how to use singleton scriptable objects so this is what I went with
{
    [field: SerializeField] public float layTime { get; set; } = 15f;
    [field: SerializeField] public float broodTime { get; set; } = 10f;
    [field: SerializeField] public float hatchTime { get; set; } = 5f;
    [field: SerializeField] public float sizeRatio { get; set; } = 1f;
    [field: SerializeField] public float speedRatio { get; set; } = 1f;
    [field: SerializeField] public float colorR { get; set; } = 0f;
    [field: SerializeField] public float colorG { get; set; } = 0f;
    [field: SerializeField] public float colorB { get; set; } = 0f;
    [field: SerializeField] public float strength { get; set; } = 5f;
    [field: SerializeField] public float helpfulMutationsBias { get; set; } = 3f;
    [field: SerializeField] public float muteInt { get; set; } = 0.25f;
    [field: SerializeField] public float muteChance { get; set; } = 0.25f;
    [field: SerializeField] public float viewAngle { get; set; } = 50f;
    [field: SerializeField] public float viewRadius { get; set; } = 50f;
    [field: SerializeField] public float clkSpeed { get; set; } = 1f;
    [field: SerializeField] public float diet { get; set; } = 0.5f;
    [field: SerializeField] public float pherosense { get; set; } = 1f;
    [field: SerializeField] public float wowFactor { get; set; } = 0f;
    [field: SerializeField] public float areaSize { get; set; } = 1500f;
    [field: SerializeField] public float biomassDensity { get; set; } = 0.75f;
    [field: SerializeField] public float pelletGrowth { get; set; } = 200f;
    [field: SerializeField] public float pelletSize { get; set; } = 100f;
    /// <summary>
    /// The only bool setting, bound to a Toggle rather than a Slider in GameSettingsHandle.
    /// </summary>
    [field: SerializeField] public bool meatRot { get; set; } = true;
    [field: SerializeField] public float meatRotTime { get; set; } = 50f;
    [field: SerializeField] public float meatGrowth { get; set; } = 0f;
    [field: SerializeField] public float bibiteGrowth { get; set; } = 1f;
    [field: SerializeField] public float drag { get; set; } = 2f;
    [field: SerializeField] public float forwardForce { get; set; } = 300f;
    [field: SerializeField] public float backwFraction { get; set; } = 0.5f;
    [field: SerializeField] public float defaultMass { get; set; } = 1f;
    [field: SerializeField] public float metabolismCost { get; set; } = 0.25f;
    [field: SerializeField] public float moveCost { get; set; } = 0.5f;
    /// <summary>
    /// Created once when the type is first used; Json.NET skips static members, so Instance itself
    /// is not written into saved JSON. Loading assigns a new object here, so any code that cached
    /// the old reference keeps reading the old values.
    /// </summary>
    public static GameSettings Instance { get; set; } = new GameSettings();
}
