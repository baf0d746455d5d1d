/*
 * Launcher progress window. Awake stores the instance. SetStepText shows the step text and either
 * sets progress directly or tweens a percentage counter into the slider and label.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class calrivioLauncherWindow : MonoBehaviour
{
    private static calrivioLauncherWindow _instance;
    public static calrivioLauncherWindow Instance
    {
        get { return _instance; }
    }

    public Text StepDesc;
    public Slider ProgresSlider;
    public Text ProgresDesc;

    private float _mTweenValue;
    private float _mDeltaValue;        

    void Awake()
    {
        _instance = this;
    }

    public void SetStepText(string text, float value, string progressText)
    {
        StepDesc.enabled = true;
        StepDesc.text = text;

        // A positive value is a 0..1 slider fraction shown with the caller's text. Otherwise its
        // magnitude is a percent target: -80 tweens _mDeltaValue to 80, which shows as slider 0.8
        // and "80%". A new tween starts only while _mTweenValue is 0 or less.
        if (value > 0)
        {
            ProgresSlider.value = value;
            ProgresDesc.text = progressText;
        }
        else
        {
            if(_mTweenValue <= 0.0f)
            {                
                _mTweenValue = Mathf.Abs(value);

                // Tween length in seconds: 0.6 by default, 0.8 on Android and 1 on iPhone.
                float timeScale = 0.6f;
                if (Application.platform == RuntimePlatform.Android)
                {
                    timeScale = 0.8f;
                }
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    timeScale = 1f;
                }

                var tween = DOTween.To(() => { return _mDeltaValue; }, x => { _mDeltaValue = x; }, _mTweenValue, timeScale);
                tween.OnUpdate(() =>
                {
                    ProgresSlider.value = _mDeltaValue / 100f;
                    ProgresDesc.text = "当前进度：" + Mathf.CeilToInt(_mDeltaValue) + "%";
                });
            }
        }
    }


}
