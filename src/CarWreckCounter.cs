using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on the wrecked-car panel. Its indicator images are turned black each time a car is shown.
/// </summary>
public class CarWreckCounter : MonoBehaviour {
    public Image[] indicators;

    public void setColorsBlack()
    {
        for (int i = 0; i < indicators.Length; i++)
        {
            indicators[i].color = Color.black;
        }
    }
}
