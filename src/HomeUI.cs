/*
 * Drives the start scene's login screen. Start loads the saved user list, creating its folder and
 * an empty file when absent, and keeps a stored login only when the list holds at least one user.
 * Until a non-empty login name is stored, Update copies the three input fields into
 * DataBase.instance.user every frame. GenerateUser validates that record, saves it to the list
 * file and moves to scene 1. StartGame either opens the entry panel or goes straight to scene 1
 * when a login is already stored.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json;

public class HomeUI : MonoBehaviour
{
    public GameObject StartPanel;
    public GameObject GenerateUserPanel;

    public Button startGameBtn;
    public Button generateUserBtn;
    public Button switchUserBtn;
    public Button exitBtn;

    public InputField inputFieldName;
    public InputField inputFieldUnit;
    public InputField inputFieldJob;

    public GameObject passwordPanel;

    public GameObject tips;
    public Text tipsText;

    // Start is called before the first frame update
    void Start()
    {
        LoadUserList();
        if (PlayerPrefs.HasKey("UserName"))
        {
            // A stored login with an empty list is treated as stale: every PlayerPrefs key is
            // wiped, so the entry form is used again.
            if(DataBase.instance.userList.Count> 0)
            {
                DataBase.instance.user.userName = PlayerPrefs.GetString("UserName");
                DataBase.instance.user.unit = PlayerPrefs.GetString("Unit");
                DataBase.instance.user.job = PlayerPrefs.GetString("Job");
            }
            else
            {
                PlayerPrefs.DeleteAll();
            }
        }

        startGameBtn.onClick.AddListener(StartGame);
        generateUserBtn.onClick.AddListener(GenerateUser);
        exitBtn.onClick.AddListener(ScenesManager.instance.ExitGame);
    }

    private void Update()
    {
        // Once a non-empty name is stored, the typed fields stop overwriting the restored user.
        if(PlayerPrefs.HasKey("UserName") && PlayerPrefs.GetString("UserName") != "")
        {
            return;
        }

        DataBase.instance.user.userName = inputFieldName.text;
        DataBase.instance.user.unit = inputFieldUnit.text;
        DataBase.instance.user.job = inputFieldJob.text;
    }

    private void StartGame()
    {
        // GetString returns an empty string for a missing key, so both no login and a signed-out
        // login open the entry panel.
        if(PlayerPrefs.GetString("UserName") == "")
        {
            StartPanel.SetActive(true);
        }
        else
        {
            ScenesManager.instance.LoadScene(1);
        }
    }

    /// <summary>
    /// Rejects an empty name or one already in the list. Otherwise it either asks for the password
    /// or stores the login and registers the user.
    /// </summary>
    private void GenerateUser()
    {
        if(DataBase.instance.user.userName != "")
        {
            for(int i = 0; i < DataBase.instance.userList.Count; i++)
            {
                if(DataBase.instance.user.userName == DataBase.instance.userList[i].userName)
                {
                    StartCoroutine(ShowTips("重複名稱"));
                    return;
                }
            }

            // The administrator is not added to the list and goes through the password panel
            // instead, which stores the login only for the right password.
            if (DataBase.instance.user.userName == "管理者")
            {
                passwordPanel.SetActive(true);
            }
            else
            {
                PlayerPrefs.SetString("UserName", DataBase.instance.user.userName);
                PlayerPrefs.SetString("Unit", DataBase.instance.user.unit);
                PlayerPrefs.SetString("Job", DataBase.instance.user.job);

                // Appended before SaveUserList so the written JSON already includes the new user.
                DataBase.instance.userList.Add(DataBase.instance.user);
                SaveUserList();
                ScenesManager.instance.LoadScene(1);
            }
        }
        else
        {
            StartCoroutine(ShowTips("用戶名不能為空"));
        }
    }

    private void SaveUserList()
    {
        string path = Application.dataPath + "/UserData/UserList.txt";
        // Writes only into an existing file; LoadUserList in Start creates it, so saving relies on
        // Start having run first.
        if (File.Exists(path))
        {
            StreamWriter fs = new StreamWriter(path, false);
            string JsonString = JsonConvert.SerializeObject(DataBase.instance.userList, Formatting.Indented);
            fs.Write(JsonString);
            fs.Close();
        }
    }

    private void LoadUserList()
    {
        if (!Directory.Exists(Application.dataPath + "/UserData"))
        {
            Directory.CreateDirectory(Application.dataPath + "/UserData");
        }

        string path = Application.dataPath + "/UserData/UserList.txt";
        if (File.Exists(path))
        {
            StreamReader fs = new StreamReader(path);
            string JsonString = fs.ReadToEnd();
            // An empty file, such as the one created below on a first run, leaves userList as
            // DataBase already holds it.
            if (JsonString == "")
            {
                fs.Close();
                return;
            }

            DataBase.instance.userList = JsonConvert.DeserializeObject<List<User>>(JsonString);
            Debug.Log("Load UserList");
            fs.Close();
        }
        else
        {
            // Creates the empty list file so that SaveUserList, which writes only to an existing
            // file, can save later.
            StreamWriter fs = new StreamWriter(path, false);
            fs.Close();
        }
    }

    private IEnumerator ShowTips(string showText)
    {
        tipsText.text = showText;
        tips.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        tips.SetActive(false);
    }
}
