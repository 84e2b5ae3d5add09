// The player's two scenes, laid out in code as the scene files would hold them: objects named after
// the scripts' fields, panels inactive, and the buttons wired as the scenes wire them.
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Scene 0: registration, sign-in, switching user and exit.
    /// </summary>
    public static void Home()
    {
        // Roots are enabled in the order they are made once the scene is built, so the Awake and
        // OnEnable of DataBase and ScenesManager run before HomeUI's.
        Make("DataBase", null).AddComponent<DataBase>();
        Make("ScenesManager", null).AddComponent<ScenesManager>();
        HomeUI home = Make("HomeUI", null).AddComponent<HomeUI>();
        Transform ui = home.transform;
        // The buttons are children of the HomeUI object, and the player's commands find them by
        // these object names among the active objects.
        home.startGameBtn = Add<Button>("startGameBtn", ui);
        home.switchUserBtn = Add<Button>("switchUserBtn", ui);
        home.exitBtn = Add<Button>("exitBtn", ui);

        // Panel hides the object, so the whole form under it stays out of the printed screen and
        // out of command lookups until a script shows the panel.
        home.StartPanel = Panel("StartPanel", ui);
        Transform form = home.StartPanel.transform;
        home.inputFieldName = Add<InputField>("inputFieldName", form);
        home.inputFieldUnit = Add<InputField>("inputFieldUnit", form);
        home.inputFieldJob = Add<InputField>("inputFieldJob", form);
        home.generateUserBtn = Add<Button>("generateUserBtn", form);

        home.passwordPanel = Panel("passwordPanel", ui);
        // Password sits on a hidden panel, so its Awake and OnEnable wait until the panel is first
        // activated, not until the scene loads.
        Password password = home.passwordPanel.AddComponent<Password>();
        password.button = Add<Button>("button", home.passwordPanel.transform);
        password.inputField = Add<InputField>("inputField", home.passwordPanel.transform);
        // Tips returns the hidden tips object and sets the script's text field through the out
        // argument; the password panel and HomeUI each get their own object named tips.
        password.tips = Tips(home.passwordPanel.transform, out password.tipsText);
        home.tips = Tips(ui, out home.tipsText);

        GameObject switchPanel = SwitchPanel(ui, out Transform connect, out GameObject prefab);
        // SwitchUI is added to an inactive panel, so the click wired below, through
        // SetActive(true), is what first runs its Awake and then OnEnable.
        SwitchUI switchUI = switchPanel.AddComponent<SwitchUI>();
        switchUI.connect = connect;
        switchUI.UserPrefab = prefab;
        // The lambda captures switchPanel itself, so the click shows this scene's panel even
        // though HomeUI holds no field for it.
        home.switchUserBtn.onClick.AddListener(() => switchPanel.SetActive(true));
    }

    /// <summary>
    /// Scene 1: the signed-in user, the six hazards' reader and export, and the administrator's
    /// editor.
    /// </summary>
    public static void Game()
    {
        GameUI game = Make("GameUI", null).AddComponent<GameUI>();
        // SaveFile is a separate root; HazardUpData gets it by reflection below rather than
        // through the scene's wiring.
        SaveFile saveFile = Make("SaveFile", null).AddComponent<SaveFile>();

        GameObject textAreaPanel = Panel("textAreaPanel", null);
        TextArea textArea = textAreaPanel.AddComponent<TextArea>();
        Transform reader = textAreaPanel.transform;
        textArea.menu = Add<Text>("menu", reader);
        // These listeners call TextArea's methods directly on the captured instance, whether or
        // not the reader panel has been shown yet.
        Add<Button>("illustrateBtn", reader).onClick.AddListener(textArea.ToggleIllustrate);
        Add<Button>("measureBtn", reader).onClick.AddListener(textArea.ToggleMeasure);
        Button protectionBtn = Add<Button>("protectionBtn", reader);
        protectionBtn.onClick.AddListener(textArea.ToggleProtection);
        // As child 0 of protectionBtn with a Text, this label lets a command pick that button by
        // the label's text as well as by name.
        textArea.toggleLabel = Add<Text>("toggleLabel", protectionBtn.transform);
        Add<Button>("handleBtn", reader).onClick.AddListener(textArea.ToggleHandle);
        Add<Button>("dataBtn", reader).onClick.AddListener(textArea.ToggleData);
        textArea.title = Add<Text>("title", reader);
        textArea.contentText = Add<Text>("contentText", reader);
        Button exportBtn = Add<Button>("exportBtn", reader);
        exportBtn.onClick.AddListener(textArea.BuidFile);
        Test tooltip = exportBtn.gameObject.AddComponent<Test>();
        // Label leaves the tips label active, and as child 0 of exportBtn its text also names that
        // button for a click.
        tooltip.tips = Label("tips", exportBtn.transform, "輸出為.doc檔案").gameObject;
        Pointer pointer = exportBtn.gameObject.AddComponent<Pointer>();
        // The point and leave commands invoke Pointer's events, which stand in for the pointer
        // entering and leaving the button.
        pointer.enter.AddListener(tooltip.ButtonEnter);
        pointer.exit.AddListener(tooltip.ButtonExit);
        textArea.bulidPanel = Notice("bulidPanel", reader, "檔案已輸出");
        Add<Button>("backBtn", reader).onClick.AddListener(() => textAreaPanel.SetActive(false));

        GameObject settingPanel = Panel("settingPanel", null);
        HazardUpData upData = settingPanel.AddComponent<HazardUpData>();
        // The field is not public, so NonPublic is needed; if no field of that name exists,
        // GetField gives null and SetValue throws while the scene is built.
        typeof(HazardUpData).GetField("saveFile", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(upData, saveFile);
        Transform editor = settingPanel.transform;
        upData.titleText = Add<Text>("titleText", editor);
        // The order must match Hazards: index 3 pairs ToggleHighTemperature with the button named
        // toggleHighTemperatureBtn.
        UnityAction[] toggles = { upData.ToggleNoise, upData.ToggleFall, upData.ToggleSolvent, upData.ToggleHighTemperature, upData.ToggleEngineering, upData.ToggleDust };
        for (int i = 0; i < toggles.Length; i++)
        {
            Add<Button>("toggle" + Hazards[i] + "Btn", editor).onClick.AddListener(toggles[i]);
        }
        upData.dropdown = Add<Dropdown>("dropdown", editor);
        // The order of these sections sets the index a choose command gives: choose dropdown 1
        // selects 危害預防措施.
        foreach (string section in new[] { "健康危害說明", "危害預防措施", "防護措施與防護具使用", "事故發生緊急處置", "參考文獻及資料" })
        {
            upData.dropdown.options.Add(new Dropdown.OptionData(section));
        }
        // The caption is a Text on the dropdown's own object, but the printed screen checks
        // Dropdown before Text, so it shows once as dropdown: followed by the caption.
        upData.dropdown.captionText = upData.dropdown.gameObject.AddComponent<Text>();
        upData.dropdown.captionText.text = upData.dropdown.options[0].text;
        upData.hazard = Add<InputField>("hazard", editor);
        upData.updataBtn = Add<Button>("updataBtn", editor);
        upData.updataSuccess = Notice("updataSuccess", editor, "更新成功");
        Add<Button>("closeSettingBtn", editor).onClick.AddListener(() => settingPanel.SetActive(false));

        Transform ui = game.transform;
        game.userName = Add<Text>("userName", ui);
        // Only the GameObject is kept in GameUI, so the listener is reached through
        // GetComponent<Button>.
        game.settingBtn = Add<Button>("settingBtn", ui).gameObject;
        game.settingBtn.GetComponent<Button>().onClick.AddListener(() => settingPanel.SetActive(true));
        game.exitGameBtn = Add<Button>("exitGameBtn", ui);
        game.switchUserBtn = Add<Button>("switchUserBtn", ui);
        // Each scene builds its own switch panel and prefab, and their parts go straight into
        // GameUI's fields through the out arguments.
        game.switchPanel = SwitchPanel(ui, out game.connect, out game.UserPrefab);
        Add<Button>("signOutBtn", ui).onClick.AddListener(game.SignOut);
        UnityAction[] opens = { textArea.OpenNoise, textArea.OpenFall, textArea.OpenSolvent, textArea.OpenHighTemperature, textArea.OpenEngineering, textArea.OpenDust };
        for (int i = 0; i < opens.Length; i++)
        {
            // The name lowercases only the first letter, so HighTemperature gives
            // highTemperatureBtn.
            Button open = Add<Button>(char.ToLower(Hazards[i][0]) + Hazards[i].Substring(1) + "Btn", ui);
            // The Open method is added first, so on the first open it runs before SetActive(true)
            // gives TextArea its Awake and OnEnable.
            open.onClick.AddListener(opens[i]);
            open.onClick.AddListener(() => textAreaPanel.SetActive(true));
        }
    }

    /// <summary>
    /// Both the toggle and the open loops index this array, so its order must match both delegate
    /// arrays.
    /// </summary>
    private static readonly string[] Hazards = { "Noise", "Fall", "Solvent", "HighTemperature", "Engineering", "Dust" };

    /// <summary>
    /// The GameObject constructor adds every object to the roots, and SetParent then takes a child
    /// back out of them, so a child is listed only under its parent.
    /// </summary>
    private static GameObject Make(string name, Transform parent)
    {
        GameObject obj = new GameObject(name);
        if (parent != null)
        {
            obj.transform.SetParent(parent);
        }
        return obj;
    }

    private static T Add<T>(string name, Transform parent) where T : Component, new()
    {
        return Make(name, parent).AddComponent<T>();
    }

    private static GameObject Panel(string name, Transform parent)
    {
        GameObject panel = Make(name, parent);
        // While a scene is being built, SetActive only records the flag, and the lifecycle calls
        // come when the scene's roots are enabled.
        panel.SetActive(false);
        return panel;
    }

    private static Text Label(string name, Transform parent, string text)
    {
        Text label = Add<Text>(name, parent);
        label.text = text;
        return label;
    }

    /// <summary>
    /// A hidden notice with its text.
    /// </summary>
    private static GameObject Notice(string name, Transform parent, string text)
    {
        GameObject notice = Label(name, parent, text).gameObject;
        notice.SetActive(false);
        return notice;
    }

    /// <summary>
    /// A hidden tips object whose text the script sets.
    /// </summary>
    private static GameObject Tips(Transform parent, out Text tipsText)
    {
        GameObject tips = Panel("tips", parent);
        tipsText = Add<Text>("tipsText", tips.transform);
        return tips;
    }

    /// <summary>
    /// A hidden panel with the list the user buttons go under, a close button, and the user-button
    /// prefab: a button with its user and a label as child 0.
    /// </summary>
    private static GameObject SwitchPanel(Transform parent, out Transform connect, out GameObject prefab)
    {
        GameObject panel = Panel("switchPanel", parent);
        connect = Make("connect", panel.transform).transform;
        Add<Button>("closeSwitchBtn", panel.transform).onClick.AddListener(() => panel.SetActive(false));
        // With no parent the prefab starts as a root; Engine.Prefab takes it out, so it is never
        // enabled or printed, and only Instantiate's copies appear.
        prefab = Make("UserPrefab", null);
        Engine.Prefab(prefab);
        prefab.AddComponent<Button>();
        prefab.AddComponent<UserData>();
        // Copies are all named UserPrefab(Clone), so this label, as child 0, is what lets a
        // command click one user's button by its text.
        Add<Text>("label", prefab.transform);
        return panel;
    }
}
