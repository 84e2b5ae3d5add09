/*
 * Drives an editing screen for the hazard text held by DataBase. A hazard type chosen by a Toggle
 * method and a section chosen in the dropdown pick the entry whose body appears in the input
 * field. SwitchInfo loads that body by dropdown index and rewires the update button to the
 * matching save method. Each save method writes the input text into the entry whose title equals
 * the dropdown caption, or appends a new entry when none matches, then asks SaveFile to persist
 * that list while a success banner shows for 1.5 seconds. The DataBase lists must already be
 * filled when SwitchInfo first runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HazardUpData : MonoBehaviour
{
    /// <summary>
    /// Persistence target; each save method calls the one SaveFile method for its own list after
    /// changing it.
    /// </summary>
    [SerializeField]
    private SaveFile saveFile;
    /// <summary>
    /// Chooses which DataBase list is shown and saved; its serialized value decides the first view,
    /// and the Toggle methods change it later.
    /// </summary>
    public HazardInfo hazardInfo;//架空資訊
    public Text titleText;
    /// <summary>
    /// Section picker; its value indexes the chosen list for display, and its caption text is the
    /// title key for saving.
    /// </summary>
    public Dropdown dropdown;
    public InputField hazard;
    public Button updataBtn;
    /// <summary>
    /// Banner shown and hidden by ShowUpdateSuccess.
    /// </summary>
    public GameObject updataSuccess;
    // Start is called before the first frame update
    void Start()
    {
        // Fills the first view before the listener is attached, so the initial content does not
        // depend on a value-change event.
        SwitchInfo();
        dropdown.onValueChanged.AddListener(delegate (int value) {
            OnValueChangeListener(value);
        });
    }

    /// <summary>
    ///下拉式選單切換監聽
    /// </summary>
    /// <param name="value"></param>
    private void OnValueChangeListener(int value)
    {
        SwitchInfo();
    }
    /// <summary>
    /// 切換危害資訊
    /// </summary>
    private void SwitchInfo()
    {
        // Each branch throws if dropdown.value is past the end of its list, for example on an
        // empty list when that type's Initialize method has not run. Clearing the button's runtime
        // listeners before adding one keeps a single save target; without it, after switching from
        // noise to dust, one click would save into both lists.
        switch (hazardInfo)
        {
            case HazardInfo.Noise:
                titleText.text = "噪音危害";
                hazard.text = DataBase.instance.noiseHazard[dropdown.value].hazard;
                updataBtn.onClick.RemoveAllListeners();
                updataBtn.onClick.AddListener(OnNoiseUpData);
                break;
            case HazardInfo.Fall:
                titleText.text = "高架作業對於勞工身心健康之危害";
                hazard.text = DataBase.instance.fallHazard[dropdown.value].hazard;
                updataBtn.onClick.RemoveAllListeners();
                updataBtn.onClick.AddListener(OnFallUpData);
                break;
            case HazardInfo.Solvent:
                titleText.text = "有機溶劑中毒危害";
                hazard.text = DataBase.instance.solventHazard[dropdown.value].hazard;
                updataBtn.onClick.RemoveAllListeners();
                updataBtn.onClick.AddListener(OnSolventUpData);
                break;
            case HazardInfo.HighTemperature:
                titleText.text = "高氣溫戶外作業熱危害";
                hazard.text = DataBase.instance.highTemperatureHazard[dropdown.value].hazard;
                updataBtn.onClick.RemoveAllListeners();
                updataBtn.onClick.AddListener(OnHighTemperatureUpData);
                break;
            case HazardInfo.Engineering:
                titleText.text = "人因工程肌肉骨骼危害";
                hazard.text = DataBase.instance.engineeringHazard[dropdown.value].hazard;
                updataBtn.onClick.RemoveAllListeners();
                updataBtn.onClick.AddListener(OnEngineeringUpData);
                break;
            case HazardInfo.Dust:
                titleText.text ="粉塵危害";
                hazard.text = DataBase.instance.dustHazard[dropdown.value].hazard;
                updataBtn.onClick.RemoveAllListeners();
                updataBtn.onClick.AddListener(OnDustUpData);
                break;
        }
        
    }

    /// <summary>
    /// 噪音危害更新資料
    /// </summary>
    public void OnNoiseUpData()
    {
        // The banner coroutine starts before the list is touched, so the banner appears on both
        // the update path and the append path.
        StartCoroutine(ShowUpdateSuccess());

        // Linear search by title: the first entry whose title equals the caption gets the new
        // body, the list is saved, and the method returns. With no match, the caption becomes the
        // title of a new entry appended at the end, which the index-based display shows only if a
        // dropdown option index reaches it.
        for (int x = 0; x < DataBase.instance.noiseHazard.Count; x++)
        {
            if (DataBase.instance.noiseHazard[x].introduce == dropdown.captionText.text)
            {
                DataBase.instance.noiseHazard[x].hazard = hazard.text;
                saveFile.SaveNoiseFile();
                return;
            }
        }

        DataBase.instance.noiseHazard.Add(new Hazard(dropdown.captionText.text, hazard.text));

        saveFile.SaveNoiseFile();

    }
    /// <summary>
    /// 高架數據更新
    /// </summary>
    public void OnFallUpData()
    {
        StartCoroutine(ShowUpdateSuccess());
        // Same match-or-append flow as OnNoiseUpData, using the fall list and its save method.
        for (int x = 0; x < DataBase.instance.fallHazard.Count; x++)
        {
            if (DataBase.instance.fallHazard[x].introduce == dropdown.captionText.text)
            {
                DataBase.instance.fallHazard[x].hazard = hazard.text;
                saveFile.SaveFallFile();
                return;
            }
        }
        DataBase.instance.fallHazard.Add(new Hazard(dropdown.captionText.text, hazard.text));
        saveFile.SaveFallFile();
    }
    public void OnSolventUpData()
    {
        StartCoroutine(ShowUpdateSuccess());

        // Same match-or-append flow, using the solvent list.
        for (int x = 0; x < DataBase.instance.solventHazard.Count; x++)
        {
            if (DataBase.instance.solventHazard[x].introduce == dropdown.captionText.text)
            {
                DataBase.instance.solventHazard[x].hazard = hazard.text;
                saveFile.SaveSolventFile();
                return;
            }
        }

        DataBase.instance.solventHazard.Add(new Hazard(dropdown.captionText.text, hazard.text));

        saveFile.SaveSolventFile();
    }
    public void OnHighTemperatureUpData()
    {
        StartCoroutine(ShowUpdateSuccess());

        for (int x = 0; x < DataBase.instance.highTemperatureHazard.Count; x++)
        {
            if (DataBase.instance.highTemperatureHazard[x].introduce == dropdown.captionText.text)
            {
                DataBase.instance.highTemperatureHazard[x].hazard = hazard.text;
                saveFile.SaveHighTemperatureFile();
                return;
            }
        }

        DataBase.instance.highTemperatureHazard.Add(new Hazard(dropdown.captionText.text, hazard.text));

        saveFile.SaveHighTemperatureFile();
    }
    public void OnEngineeringUpData()
    {
        StartCoroutine(ShowUpdateSuccess());

        for (int x = 0; x < DataBase.instance.engineeringHazard.Count; x++)
        {
            if (DataBase.instance.engineeringHazard[x].introduce == dropdown.captionText.text)//是否有可以更新
            {
                DataBase.instance.engineeringHazard[x].hazard = hazard.text;
                saveFile.SaveEngineeringFile();
                return;
            }
        }

        DataBase.instance.engineeringHazard.Add(new Hazard(dropdown.captionText.text, hazard.text));

        saveFile.SaveEngineeringFile();
    }
    public void OnDustUpData()
    {
        StartCoroutine(ShowUpdateSuccess());

        for (int x = 0; x < DataBase.instance.dustHazard.Count; x++)
        {
            if (DataBase.instance.dustHazard[x].introduce == dropdown.captionText.text)
            {
                DataBase.instance.dustHazard[x].hazard = hazard.text;
                saveFile.SaveDustFile();
                return;
            }
        }

        DataBase.instance.dustHazard.Add(new Hazard(dropdown.captionText.text, hazard.text));

        saveFile.SaveDustFile();
    }
    /// <summary>
    /// 噪音危害切換
    /// </summary>
    public void ToggleNoise()
    {
        hazardInfo = HazardInfo.Noise;
        // The protection option must carry the chosen list's protection title, because saving
        // looks up by caption text.
        dropdown.options[(int)HazardTitle.Protection].text = "防護措施與防護具使用";
        // Changing an option's text does not refresh the shown caption, and the save methods key
        // on captionText, so the caption is copied from the selected option here.
        dropdown.captionText.text = dropdown.options[dropdown.value].text;

        SwitchInfo();
    }
    /// <summary>
    /// 高架作業危害切換
    /// </summary>
    public void ToggleFall()
    {
        hazardInfo = HazardInfo.Fall;
        // Fall is the only type given a different protection title; with the shared title left in
        // place, saving index 2 would append rather than update.
        dropdown.options[(int)HazardTitle.Protection].text = "防墜措施與防護具使用";
        dropdown.captionText.text = dropdown.options[dropdown.value].text;

        SwitchInfo();
    }
    public void ToggleSolvent()
    {
        hazardInfo = HazardInfo.Solvent;
        // Restores the shared title, which a previous ToggleFall may have replaced.
        dropdown.options[(int)HazardTitle.Protection].text = "防護措施與防護具使用";
        dropdown.captionText.text = dropdown.options[dropdown.value].text;

        SwitchInfo();
    }
    public void ToggleHighTemperature()
    {
        hazardInfo = HazardInfo.HighTemperature;
        dropdown.options[(int)HazardTitle.Protection].text = "防護措施與防護具使用";
        dropdown.captionText.text = dropdown.options[dropdown.value].text;

        SwitchInfo();
    }
    public void ToggleEngineering()
    {
        hazardInfo = HazardInfo.Engineering;
        dropdown.options[(int)HazardTitle.Protection].text = "防護措施與防護具使用";
        dropdown.captionText.text = dropdown.options[dropdown.value].text;

        SwitchInfo();
    }
    public void ToggleDust()
    {
        hazardInfo = HazardInfo.Dust;
        dropdown.options[(int)HazardTitle.Protection].text = "防護措施與防護具使用";
        dropdown.captionText.text = dropdown.options[dropdown.value].text;

        SwitchInfo();
    }
    /// <summary>
    /// 顯示更新成功物件
    /// </summary>
    /// <returns></returns>
    IEnumerator ShowUpdateSuccess()
    {
        updataSuccess.SetActive(true);

        // Waits 1.5 seconds of scaled game time; each save starts its own coroutine, so with
        // overlapping saves the first to finish hides the banner.
        yield return new WaitForSeconds(1.5f);

        updataSuccess.SetActive(false);

    }
}
