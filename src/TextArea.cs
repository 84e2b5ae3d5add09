/*
 * Shows one section of a hazard's text and exports the whole hazard as a file. OnEnable selects
 * the DataBase list for hazardInfo and sets the menu heading. SetContentText then sets the section
 * title and shows the entry whose introduce text equals that title. The Open methods only record
 * the category, so the new list is picked up on the next enable, while the Toggle methods switch
 * section and refresh at once.
 */
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Picks which of the six DataBase hazard lists a TextArea reads.
/// </summary>
public enum HazardInfo
{
    Noise,
    Fall,
    Solvent,
    HighTemperature,
    Engineering,
    Dust
}

/// <summary>
/// Picks the section title, which doubles as the lookup key into the hazard list.
/// </summary>
public enum HazardTitle
{
    Illustrate,
    Measure,
    Protection,
    Handle,
    Data
}

public class TextArea : MonoBehaviour
{
    public HazardInfo hazardInfo;
    public HazardTitle hazardTitle;

    public Text toggleLabel;
    public Text menu;
    public Text title;
    public Text contentText;

    public GameObject bulidPanel;

    /// <summary>
    /// Set only in OnEnable; SetContentText and BuidFile read it, so OnEnable must have run first.
    /// </summary>
    private List<Hazard> hazards;

    /// <summary>
    /// Category name used in the export file name and header; only the Open methods change it,
    /// otherwise the Inspector value stays.
    /// </summary>
    [SerializeField]
    private string hazard;

    private void OnEnable()
    {
        switch (hazardInfo)
        {
            case HazardInfo.Noise:
                hazards = DataBase.instance.noiseHazard;
                menu.text = "噪音危害";
                break;
            case HazardInfo.Fall:
                hazards = DataBase.instance.fallHazard;
                menu.text = "高架作業對於勞工身心健康之危害";
                break;
            case HazardInfo.Solvent:
                hazards = DataBase.instance.solventHazard;
                menu.text = "有機溶劑中毒危害";
                break;
            case HazardInfo.HighTemperature:
                hazards = DataBase.instance.highTemperatureHazard;
                menu.text = "高氣溫戶外作業熱危害";
                break;
            case HazardInfo.Engineering:
                hazards = DataBase.instance.engineeringHazard;
                menu.text = "人因工程肌肉骨骼危害";
                break;
            case HazardInfo.Dust:
                hazards = DataBase.instance.dustHazard;
                menu.text = "粉塵危害";
                break;
        }

        SetContentText();
    }

    private void SetContentText()
    {
        Debug.Log("SetContentText");
        switch (hazardInfo)
        {
            case HazardInfo.Fall:
                toggleLabel.text = "防墜措施與防護具使用";
                break;
            default:
                toggleLabel.text = "防護措施與防護具使用";
                break;
        }

        switch (hazardTitle)
        {
            case HazardTitle.Illustrate:
                title.text = "健康危害說明";
                break;
            case HazardTitle.Measure:
                title.text = "危害預防措施";
                break;
            case HazardTitle.Protection:
                // The protection title differs for the fall category, and since the title is the
                // lookup key, it selects a different entry.
                switch (hazardInfo)
                {
                    case HazardInfo.Fall:
                        title.text = "防墜措施與防護具使用";
                        break;
                    default:
                        title.text = "防護措施與防護具使用";
                        break;
                }
                break;
            case HazardTitle.Handle:
                title.text = "事故發生緊急處置";
                break;
            case HazardTitle.Data:
                title.text = "參考文獻及資料";
                break;
        }

        // Matching is by exact string equality on introduce; if several entries match the last one
        // wins, and with none the previous text stays shown.
        for (int i = 0; i < hazards.Count; i++)
        {
            if (hazards[i].introduce == title.text)
            {
                contentText.text = hazards[i].hazard;
            }
        }
    }

    /// <summary>
    /// Does not touch hazards or the display; the new category takes effect on the next OnEnable.
    /// </summary>
    public void OpenNoise()
    {
        hazardInfo = HazardInfo.Noise;
        hazard = "噪音危害";
    }
    public void OpenFall()
    {
        hazardInfo = HazardInfo.Fall;
        hazard = "高架作業對於勞工身心健康之危害";
    }
    public void OpenSolvent()
    {
        hazardInfo = HazardInfo.Solvent;
        hazard = "有機溶劑中毒危害";
    }
    public void OpenHighTemperature()
    {
        hazardInfo = HazardInfo.HighTemperature;
        hazard = "高氣溫戶外作業熱危害";
    }
    public void OpenEngineering()
    {
        hazardInfo = HazardInfo.Engineering;
        hazard = "人因工程肌肉骨骼危害";
    }
    public void OpenDust()
    {
        hazardInfo = HazardInfo.Dust;
        hazard = "粉塵危害";
    }

    /// <summary>
    /// Each Toggle method sets the section and refreshes the text at once from the current list.
    /// </summary>
    public void ToggleIllustrate()
    {
        hazardTitle = HazardTitle.Illustrate;
        SetContentText();
    }
    public void ToggleMeasure()
    {
        hazardTitle = HazardTitle.Measure;
        SetContentText();
    }
    public void ToggleProtection()
    {
        hazardTitle = HazardTitle.Protection;
        SetContentText();
    }
    public void ToggleHandle()
    {
        hazardTitle = HazardTitle.Handle;
        SetContentText();
    }
    public void ToggleData()
    {
        hazardTitle = HazardTitle.Data;
        SetContentText();
    }

    public void BuidFile()
    {
        // Time is taken as UTC plus eight hours rather than the device's local zone.
        System.DateTime localNow = System.DateTime.UtcNow.AddHours(8);
        // Fields are joined without zero-padding, so hour 9, minute 7 and second 2 give the time
        // part 972.
        string date = localNow.Year.ToString() + localNow.Month.ToString() + localNow.Day.ToString() + "-" + localNow.Hour.ToString() + localNow.Minute.ToString() + localNow.Second.ToString();
        string fileName = DataBase.instance.user.userName + "-" + hazard + "-" + date + ".doc";

        // The false argument overwrites a file of the same name; the UserData folder must already
        // exist, which HomeUI and SaveFile create at start.
        StreamWriter fs = new StreamWriter(Application.dataPath + "/UserData/" + fileName, false);
        fs.Write("用戶名:" + DataBase.instance.user.userName + "\n");
        fs.Write("單位:" + DataBase.instance.user.unit + "\n");
        fs.Write("職稱:" + DataBase.instance.user.job + "\n");
        fs.Write("輸出時間:" + System.DateTime.UtcNow.AddHours(8) + "\n");
        fs.Write("\n危害類型:" +  hazard + "\n");

        // Every entry of the current list is written, not just the section on screen.
        for(int i = 0; i < hazards.Count; i++)
        {
            fs.Write("\n");
            fs.Write(hazards[i].introduce + "\n");
            fs.Write(hazards[i].hazard + "\n");
        }

        fs.Close();
        StartCoroutine(ShowBuildPanel());
    }

    private IEnumerator ShowBuildPanel()
    {
        bulidPanel.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        bulidPanel.SetActive(false);
    }
}
