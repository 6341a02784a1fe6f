/*
 * Connects the settings UI to GameSettings.Instance in both directions: the one-line setters copy
 * a control's value into the shared instance, UpdateControls copies the instance back into every
 * slider and the toggle, and ResetValues restores defaults and then refreshes. At startup
 * UpdateControlsAtStart runs a coroutine behind a loading panel that activates every panel, waits
 * a frame, fills the controls, waits again and then leaves only ParameterPanel visible.
 * SwitchToPanel does the panel switching after that.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class GameSettingsHandle : MonoBehaviour
{
    /// <summary>
    /// Every panel that SwitchToPanel hides and the startup coroutine activates; a null entry
    /// throws in either loop.
    /// </summary>
    public GameObject[] Panels;
    /// <summary>
    /// Panel left visible once startup has filled the controls.
    /// </summary>
    public GameObject ParameterPanel;
    /// <summary>
    /// Shown for the duration of the startup coroutine and hidden at its end.
    /// </summary>
    public GameObject LoadingPanel;
    /// <summary>
    /// One control per setting; UpdateControls assigns each one from its matching GameSettings
    /// property.
    /// </summary>
    public Slider layTimeSlider ;
    /// <summary>
    /// Shows broodTime despite its name.
    /// </summary>
    public Slider couveTimeSlider ;
    public Slider hatchTimeSlider ;
    public Slider sizeRatioSlider ;
    public Slider speedRatioSlider ;
    public Slider colorRSlider ;
    public Slider colorGSlider ;
    public Slider colorBSlider ;
    public Slider strengthSlider ;
    public Slider helpfulMutationsBiasSlider ;
    public Slider muteIntSlider ;
    public Slider muteChanceSlider ;
    public Slider viewAngleSlider ;
    public Slider viewRadiusSlider ;
    public Slider clkSpeedSlider ;
    public Slider dietSlider ;
    public Slider pherosenseSlider;
    public Slider areaSizeSlider ;
    public Slider biomassDensitySlider ;
    public Slider pelletGrowthSlider ;
    public Slider bibiteGrowthSlider ;
    public Slider pelletSizeSlider ;
    public Toggle meatRotToggle ;
    public Slider meatRotTimeSlider ;
    public Slider meatGrowthSlider ;
    public Slider dragSlider ;
    public Slider forwardForceSlider ;
    public Slider backwFractionSlider ;
    public Slider defaultMassSlider ;
    public Slider metabolismCostSlider ;
    public Slider moveCostSlider ;

    /// <summary>
    /// Each setter writes its argument straight into the current Instance with no range check, so
    /// the allowed range comes only from the control that calls it.
    /// </summary>
    public void setlayTime(float v) { GameSettings.Instance.layTime = v; }
    /// <summary>
    /// Pairs with couveTimeSlider and stores into broodTime.
    /// </summary>
    public void setcouveTime(float v) { GameSettings.Instance.broodTime = v; }
    public void sethatchTime(float v) { GameSettings.Instance.hatchTime = v; }
    public void setsizeRatio(float v) { GameSettings.Instance.sizeRatio = v; }
    public void setspeedRatio(float v) { GameSettings.Instance.speedRatio = v; }
    public void secolorR(float v) { GameSettings.Instance.colorR = v; }
    public void setcolorG(float v) { GameSettings.Instance.colorG = v; }
    public void setcolorB(float v) { GameSettings.Instance.colorB = v; }
    public void setstrength(float v) { GameSettings.Instance.strength = v; }
    public void sethelpfulMutationsBias(float v) { GameSettings.Instance.helpfulMutationsBias = v; }
    public void setmuteInt(float v) { GameSettings.Instance.muteInt = v; }
    public void setmuteChance(float v) { GameSettings.Instance.muteChance = v; }
    public void setviewAngle(float v) { GameSettings.Instance.viewAngle = v; }
    public void setviewRadius(float v) { GameSettings.Instance.viewRadius = v; }
    public void setclkSpeed(float v) { GameSettings.Instance.clkSpeed = v; }
    public void setdiet(float v) { GameSettings.Instance.diet = v; }
    public void setpherosense(float v) { GameSettings.Instance.pherosense = v; }
    public void setwowFactor(float v) { GameSettings.Instance.wowFactor = v; }
    public void setareaSize(float v) { GameSettings.Instance.areaSize = v; }
    public void setbiomassDensity(float v) { GameSettings.Instance.biomassDensity = v; }
    public void setpelletGrowth(float v) { GameSettings.Instance.pelletGrowth = v; }
    public void setpelletSize(float v) { GameSettings.Instance.pelletSize = v; }
    /// <summary>
    /// Takes a bool, matching a Toggle's value type rather than a Slider's float.
    /// </summary>
    public void setmeatRot(bool v) { GameSettings.Instance.meatRot = v; }
    public void setmeatRotTime(float v) { GameSettings.Instance.meatRotTime = v; }
    public void setmeatGrowth(float v) { GameSettings.Instance.meatGrowth = v; }
    public void setBibiteGrowth(float v) { GameSettings.Instance.bibiteGrowth = v; }
    public void setdrag(float v) { GameSettings.Instance.drag = v; }
    public void setforwardForce(float v) { GameSettings.Instance.forwardForce = v; }
    public void setbackwFraction(float v) { GameSettings.Instance.backwFraction = v; }
    public void setdefaultMass(float v) { GameSettings.Instance.defaultMass = v; }
    public void setmetabolismCost(float v) { GameSettings.Instance.metabolismCost = v; }
    public void setmoveCost(float v) { GameSettings.Instance.moveCost = v; }

    //I thought this was a better way to manage the switch of panels.
    public void SwitchToPanel(GameObject obj)
    {
        // Hides every listed panel first and then shows obj, so obj ends up active even if it is
        // also in Panels; obj does not need to be in the array.
        for (int i = 0; i < Panels.Length; i++)
        {
            Panels[i].SetActive(false);
        }
        obj.SetActive(true);
    }

    //now the so stupid way to do this is by forcing unity to load all panels first and then update controls after 1 frame
    //even when individually waiting for each panel to load wont work. love unity.
    public void UpdateControlsAtStart()
    {
        // Starting by name means the string must match the coroutine's method name; nameof keeps
        // the two in step on rename.
        StartCoroutine(nameof(WaitUpdateControls));
    }
    IEnumerator WaitUpdateControls()
    {
        LoadingPanel.SetActive(true);
        // Activates every panel so the controls on inactive panels are alive before values are
        // assigned to them.
        for (int i = 0; i < Panels.Length; i++)
        {
            Panels[i].SetActive(true);
        }
        yield return null; //has to wait more than 1 frame, 2 seems to work?

        // Runs while all panels are still active, so every slider receives its value.
        UpdateControls();

        // The controls are filled one frame before SwitchToPanel deactivates every panel but
        // ParameterPanel.
        yield return null;
        SwitchToPanel(ParameterPanel);
        LoadingPanel.SetActive(false);
    }

    /// <summary>
    /// Copies each setting into its control. Assigning Slider.value clamps to the slider's min and
    /// max and raises onValueChanged when the value changes, so any setter wired to that event runs
    /// during this call and stores the clamped value; for example a slider with range 0 to 10 given
    /// layTime 15 shows 10.
    /// </summary>
    public void UpdateControls()
    {
        layTimeSlider.value = GameSettings.Instance.layTime;
        couveTimeSlider.value = GameSettings.Instance.broodTime;
        hatchTimeSlider.value = GameSettings.Instance.hatchTime;
        sizeRatioSlider.value = GameSettings.Instance.sizeRatio;
        speedRatioSlider.value = GameSettings.Instance.speedRatio;
        colorRSlider.value = GameSettings.Instance.colorR;
        colorGSlider.value = GameSettings.Instance.colorG;
        colorBSlider.value = GameSettings.Instance.colorB;
        strengthSlider.value = GameSettings.Instance.strength;
        helpfulMutationsBiasSlider.value = GameSettings.Instance.helpfulMutationsBias;
        muteIntSlider.value = GameSettings.Instance.muteInt;
        muteChanceSlider.value = GameSettings.Instance.muteChance;
        viewAngleSlider.value = GameSettings.Instance.viewAngle;
        viewRadiusSlider.value = GameSettings.Instance.viewRadius;
        clkSpeedSlider.value = GameSettings.Instance.clkSpeed;
        dietSlider.value = GameSettings.Instance.diet;
        pherosenseSlider.value = GameSettings.Instance.pherosense;
        areaSizeSlider.value = GameSettings.Instance.areaSize;
        biomassDensitySlider.value = GameSettings.Instance.biomassDensity;
        pelletGrowthSlider.value = GameSettings.Instance.pelletGrowth;
        bibiteGrowthSlider.value = GameSettings.Instance.bibiteGrowth;
        pelletSizeSlider.value = GameSettings.Instance.pelletSize;
        // Toggle.isOn likewise raises the toggle's onValueChanged when the state changes.
        meatRotToggle.isOn = GameSettings.Instance.meatRot;
        meatRotTimeSlider.value = GameSettings.Instance.meatRotTime;
        meatGrowthSlider.value = GameSettings.Instance.meatGrowth;
        dragSlider.value = GameSettings.Instance.drag;
        forwardForceSlider.value = GameSettings.Instance.forwardForce;
        backwFractionSlider.value = GameSettings.Instance.backwFraction;
        defaultMassSlider.value = GameSettings.Instance.defaultMass;
        metabolismCostSlider.value = GameSettings.Instance.metabolismCost;
        moveCostSlider.value = GameSettings.Instance.moveCost;
    }
    /// <summary>
    /// Defaults here repeat the property initializers in GameSettings. Change both places together.
    /// </summary>
    public void ResetValues()
    {
        // Each value is written into the current Instance, so this resets whichever object loading
        // last assigned there.
        GameSettings.Instance.layTime = 15f;
        GameSettings.Instance.broodTime = 10f;
        GameSettings.Instance.hatchTime = 5f;
        GameSettings.Instance.sizeRatio = 1f;
        GameSettings.Instance.speedRatio = 1f;
        GameSettings.Instance.colorR = 0f;
        GameSettings.Instance.colorG = 0f;
        GameSettings.Instance.colorB = 0f;
        GameSettings.Instance.strength = 5f;
        GameSettings.Instance.helpfulMutationsBias = 3f;
        GameSettings.Instance.muteInt = 0.25f;
        GameSettings.Instance.muteChance = 0.25f;
        GameSettings.Instance.viewAngle = 50f;
        GameSettings.Instance.viewRadius = 50f;
        GameSettings.Instance.clkSpeed = 1f;
        GameSettings.Instance.diet = 0.5f;
        GameSettings.Instance.pherosense = 1f;
        GameSettings.Instance.wowFactor = 0f;
        GameSettings.Instance.areaSize = 1500f;
        GameSettings.Instance.biomassDensity = 0.75f;
        GameSettings.Instance.pelletGrowth = 200f;
        GameSettings.Instance.bibiteGrowth = 1f;
        GameSettings.Instance.pelletSize = 100f;
        GameSettings.Instance.meatRot = true;
        GameSettings.Instance.meatRotTime = 50f;
        GameSettings.Instance.meatGrowth = 0f;
        GameSettings.Instance.drag = 2f;
        GameSettings.Instance.forwardForce = 300f;
        GameSettings.Instance.backwFraction = 0.5f;
        GameSettings.Instance.defaultMass = 1f;
        GameSettings.Instance.metabolismCost = 0.25f;
        GameSettings.Instance.moveCost = 0.5f;

        // Pushes the restored defaults into the sliders and toggle, which would otherwise keep
        // showing the old values.
        this.UpdateControls();
    }
}
