// Stand-in for the SimpleHealthBar package's bar: fills its Image to current / max.
using UnityEngine;
using UnityEngine.UI;

public class SimpleHealthBar : MonoBehaviour
{
    public Image barImage;

    public void UpdateBar(float currentValue, float maxValue)
    {
        barImage.fillAmount = maxValue == 0 ? 0 : currentValue / maxValue;
    }
}
