/*
 * Keeps one persistent component holding user records and six lists of hazard entries, one list
 * per hazard type, each entry a title plus body text. Awake makes the first instance the shared
 * static one and keeps its GameObject across scene loads; Start then replaces every hazard list
 * with an empty one. Each Initialize method appends the five built-in entries for one type in a
 * fixed order that the editing screen relies on, since it displays an entry by the dropdown's
 * index into the list but saves edits by matching the entry's title to the dropdown caption. The
 * Initialize methods must therefore run after Start, or their entries are wiped.
 */
using System.Collections.Generic;
using UnityEngine;

public class DataBase : MonoBehaviour
{
    /// <summary>
    /// Shared instance set by the first Awake; HazardUpData reaches every list through it, so it is
    /// null until that Awake has run.
    /// </summary>
    public static DataBase instance;
    /// <summary>
    /// Single User record; no method in this class reads or writes it.
    /// </summary>
    public User user;
    /// <summary>
    /// Collection of User records; unlike the hazard lists, Start does not reset it, so any
    /// Inspector-filled users are kept.
    /// </summary>
    public List<User> userList;
    /// <summary>
    /// Noise entries; HazardUpData reads them by dropdown index, edits them by title, and can
    /// append new titled entries at the end.
    /// </summary>
    public List<Hazard> noiseHazard;
    /// <summary>
    /// Fall entries; its index 2 title differs from the other five lists, so the dropdown option
    /// must be relabelled when this list is chosen.
    /// </summary>
    public List<Hazard> fallHazard;
    /// <summary>
    /// Solvent entries, using the shared protection title at index 2.
    /// </summary>
    public List<Hazard> solventHazard;
    /// <summary>
    /// Heat entries, same five-slot layout as the others once initialized.
    /// </summary>
    public List<Hazard> highTemperatureHazard;
    public List<Hazard> engineeringHazard;
    public List<Hazard> dustHazard;

    private void Awake()
    {
        // The first instance to wake claims the shared slot; a later duplicate destroys its own
        // GameObject, so every script edits one set of lists.
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
        // Keeps the object alive across scene loads, so the lists and any edits made on the
        // editing screen survive scene changes.
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Start runs after Awake, before the first frame; it discards any Inspector-filled or
    /// earlier-added hazard entries, so an Initialize call made before this point loses its
    /// entries.
    /// </summary>
    void Start()
    {
        // Each list starts empty, so until its Initialize method runs, any dropdown index read on
        // the editing screen is out of range.
        noiseHazard = new List<Hazard>();
        fallHazard = new List<Hazard>();
        solventHazard=new List<Hazard>();
        highTemperatureHazard=new List<Hazard>();
        engineeringHazard=new List<Hazard>();
        dustHazard=new List<Hazard>();
    }
    /// <summary>
    /// 噪音架空資料初始化
    /// </summary>
    public void InitializeNoiseData()
    {
        // Appends five entries in the order health effects, prevention, protection, emergency
        // response, references, so indices 0 to 4 line up with the dropdown options; calling this
        // twice doubles the list, and edits by title then reach only the first copy.
        noiseHazard.Add(new Hazard("健康危害說明",
            "長期暴露於噪音的環境可能會造成聽力受損，不正常的聽力會影響以下能力：\r\n"
            + "1.個人的表達能力、溝通能力。\r\n2.察覺危害的能力。"
            + "聽力損傷會增加工作中與交通中發生意外的風險，原因是降低了對警告聲音的警覺性。"
            + "\r\n3.除此之外，噪音對心血管系統、血糖、血脂肪、生殖系統、精神生理，甚至對腰圍的控制上都"
            + "有負面的影響。"));
        noiseHazard.Add(new Hazard("危害預防措施",
            "如工作場所有疑似噪音作業場所，建議採取以下預防措施：\r\n"
            + "1.詢問主管作業場所是否有安排作業環境監測及測定之結果。\r\n"
            + "2.確認作業現場屬於噪音特別危害健康作業之範圍。\r\n"
            + "3.既有聽力受損的員工，儘可能降低噪音暴露，並提供合適聽力防護具，以保護殘餘聽力功能並避免其他"
                + "併發症。\r\n4.暴露工作日8小時日時量平均音壓級在85分貝以上之噪音作業，除一般健康檢查，"
                + "定期安排特殊健康檢查，並採取聽力保護措施。\r\n5.生產製程、設備，或工程方式改變時，確認是否需"
                + "重新測量噪音劑量。\r\n6.對於作業人員進行健康狀況分級管理，如有心血管疾病或聽力異常等情形，應進"
                + "行選工配工作業。\r\n7.由臨場服務醫師進行選工配工作業。"));
        // Index 2 entry; its title is the shared protection wording that ToggleNoise writes into
        // the dropdown option, so edits to this section find it by title.
        noiseHazard.Add(new Hazard("防護措施與防護具使用",
            "1.如作業環境之噪音暴露超過90分貝，應採取工程控制，減少勞工噪音暴露時間，使勞工噪音暴露不超過規定值"
                +"。\r\n2.如作業現場屬噪音作業，以下三種員工應使佩戴聽力防護具：噪音暴露八小時日時劑量超過85分貝"
                + "或大於50%者；出現短暫性聽力閾值變化者；主動想配戴聽力防護具者。\r\n3.聽力防護具常見的形式可分為"
                + "耳塞與耳罩兩種。\r\n4.噪音作業區由專人負責評估，確保員工佩戴合適之聽力防護具。\r\n"
                + "5.災害示警系統應避免僅用噪音警示，可配合震動與閃光輔助，實際作法如使聽力已受損的員工配戴震動"
                + "傳呼器。"));
        noiseHazard.Add(new Hazard("事故發生緊急處置",
            "1.噪音對健康的危害多屬於長期暴露的慢性問題，依循公司規範接受四級管理。\r\n2.暴露噪音瞬間強度超過140"
            +"分貝時，可能會造成永久性的聽力損失，且通常會伴隨耳鳴等症狀。\r\n3.強噪音常與爆破作業有關，建議先確認噪音來源，"
            + "因其可能暗藏更大的危險。\r\n4.搜救人員確認自我防護是否足夠。\r\n5.停止受傷個案之噪音暴露，如無法停止噪音，"
            + "應立即帶離現場。\r\n6.儘速將受傷個案送醫接受治療，對聽力損傷的預後較佳。"));
        // Index 4 entry; bodies separate numbered items with \r\n so the multi-line input field
        // shows one item per line.
        noiseHazard.Add(new Hazard("參考文獻及資料",
            "1.K Palmer, I Brown, J Hobson. Fitness for work: The Medical Aspects , 5th ed. Oxford University Press. 2013.\r\n"
            +"2.職業性聽力損失診斷認定參考指引。勞動部職業安全衛生署。中華民國108年04月修訂。\r\n3.噪音作業健康服務工作指引（試用版）。 \r\n"
            +"4.勞工特殊健康檢查健康管理分級建議指引。中華民國勞動部。2017年11月修訂。"));
    }
    /// <summary>
    /// Same five-slot layout as the noise data, but the protection title is the fall-specific
    /// wording, which ToggleFall writes into the dropdown so saving finds this entry.
    /// </summary>
    public void InitializeFallData()
    {
        fallHazard.Add(new Hazard("健康危害說明",
            "1.飲用酒精性飲料，造成作業人員精神狀態不佳。\r\n"
            + "2.身體不適、睡眠不足與體力不濟，造成作業人員精神狀態不佳。\r\n"
            + "3.腦部受傷或視力異常，導致作業人員操作時有錯誤產生。\r\n"
            + "4.身體四肢有舊傷或有障礙，導致作業人員操作時無法正常作業。\r\n"
            + "5.因工作壓力等因素造成情緒不穩定，導致作業人員操作時無法正常作業。\r\n"
            + "6.勞工既有疾病如癲癇、精神或神經系統疾病、高血壓、心血管疾病、貧血、平衡機能失常、"
            + "呼吸系統疾病、色盲、視力不良、聽力障礙、肢體殘障等，不適合從事高架作業。"));
        fallHazard.Add(new Hazard("危害預防措施",
            "1.勞工未受過相關安全衛生教育訓練，不得擅自從事該項作業，主管並應隨時加以注意。\r\n"
            + "2.將健康危害告視張貼在作業區顯眼處，並且要求作業人員簽屬危害告知單，確保所有人員皆知道健康危害告知內容。\r\n"
            + "3.雇主需指定屋頂作業主管指揮或監督該作業，管理人員定期巡檢時，需持續注意作業人員狀態是否正常。並時時"
            + "提醒作業人員如感覺身體不適或情緒不佳，不能擔任所指派的工作時，應報告主管改派工作或請假。\r\n"
            + "4.透過酒測與身體數值量測儀器(如溫度計與血壓計)，定期檢查健康狀態，確認作業人員的身體狀態，如有不適"
            + "合作業之情形，應即刻停止作業。\r\n"
            + "5.減少高架作業工作時間，若連續作業達二小時，應給予作業勞工適當時間之休息。\r\n"
            + "6.盡可能適當規劃勞工休息場所，使勞工於安全設施良好之地面或平台等處所休息。\r\n"
            + "7.盡可能避免勞工獨自於有墜落之虞場所作業。\r\n"
            + "8.透過定期健康檢查進行作業人員健康狀態管理。\r\n"
            +"9.由臨場服務醫師進行選工配工作業。\r\n"));
        // If the dropdown caption still carried the shared protection title, an edit to this
        // section would match no fall title and be appended as a sixth entry, while the screen
        // kept showing this one at index 2.
        fallHazard.Add(new Hazard("防墜措施與防護具使用",
            "1.於高度2公尺以上之工作場所邊緣及開口部分，有墜落之虞之作業場所作業時，應確實使用安全帶、安全帽及其他"
            + "必要之防護具，並遵守安全作業之程序。\r\n"
            +"2.因作業需要而產生或打開的孔洞，在離開工作區域時，應裝設護欄、護蓋或安全網等防墜措施，"
            + "對所設置之欄杆、護圍、安全網、上下設備等裝置不得破壞或使其失效，若發現損壞應立即停止作業"
            + "並向主管報告。\r\n"
            +"3.水平母索 (例如：鋼構工程)應儘量於地面上組裝，以降低高處作業風險，組裝時應確保水平母索端"
            + "點的錨定強度、母索的張力及中間桿柱的固定等，除須合乎設計要求外，並應標示安裝日期、"
            + "可供勾掛的人數及使用注意事項等資訊提供勞工遵守。要求勞工佩掛背負式安全帶，並確實勾掛"
            + "於水平母索上；如需往返於桿柱間施工，應採用雙掛勾的安全帶。\r\n"
            + "4.為防止勞工踏穿而墜落，應採取安全通道設置足夠強度之踏板、格柵、安全網等措施。\r\n"
            +"5.使用之移動梯、合梯應有防滑梯面、防止梯腳滑動之橡膠止滑墊，禁止使用不堅固或是損壞未修理之移動梯。\r\n"
            +"(註：詳細規定請參考營造安全衛生設施標準)"));
        fallHazard.Add(new Hazard("事故發生緊急處置",
            "1.勞工受傷未就醫或醫護人員未抵達前，現場人員應即為傷者做適當之急救處置，惟進行急救搶救"
            + "前應先通報主管或相關人員，並考量自己之安全，勿冒然進行。\r\n"
            + "2.任何急救之處理僅在維持傷者之生命或避免傷害擴大，對於重大傷患應緊急送往醫療院所"
            +"進一步處理。\r\n"
            + "3.任何傷害事故應即向主管報告，不得隱匿不報。"));
        fallHazard.Add(new Hazard("參考文獻及資料",
            "1.勞工健康保護規則。\r\n"
            +"2.職業安全衛生設施規則。\r\n"
            +"3.高架作業勞工保護措施標準。\r\n"
            +"4.勞動部勞動及職業安全衛生研究所 - 屋頂作業工安警訊。\r\n"
            +"5.勞動部勞動及職業安全衛生研究所新聞稿 - 水平安全母索安裝使用要妥當，預防墜落才有保障。"));
    }
    /// <summary>
    /// Five entries in the standard order, with the shared protection title at index 2 that
    /// ToggleSolvent restores on the dropdown.
    /// </summary>
    public void InitializeSolventData()
    {
        solventHazard.Add(new Hazard("健康危害說明",
            "1.營造業常用的有機溶劑如甲苯、二甲苯、松香水，用於油漆、塗層、合成樹脂等。"
            + "如樹酯類，用於黏著劑、防水建材等。如正己烷，用於去漬清潔等。\r\n"
            +"2.有機溶劑的健康危害有多種，包括：\r\n"
            +"(1)呼吸道傷害。\r\n(2)接觸性皮膚炎。\r\n(3)眼睛刺激。\r\n(4)肝功能傷害。\r\n"
            +"(5)腎功能傷害。\r\n(6)神經系統危害。\r\n(7)造血系統功能異常。\r\n(8)心血管系統危害。\r\n"
            +"3.急性大量暴露極易產生嚴重症狀，甚至於立刻死亡。"));
        solventHazard.Add(new Hazard("危害預防措施",
            "1.提供有機溶劑安全資料表。\r\n"
            +"2.從事有機溶劑作業時，應指定現場主管擔任有機溶劑作業主管，於現場監督作業。\r\n"
            +"3.從事室內有機溶劑作業，應採取通風換氣措施。\r\n"
            +"4.必要時應使作業勞工佩戴合適之呼吸防護具。\r\n"
            +"5.作業現場不可放置飲水、食物於現場飲食。\r\n"
            +"6.作業現場嚴禁煙火。\r\n"
            +"7.除一般健康檢查，定期安排特別危害健康作業的特殊健康檢查。\r\n"
            +"8.對於作業人員進行健康狀況分級管理，如有血液疾病、肝病、神經系統疾病、接觸性皮膚疾病等，"
            +"應進行選工配工作業。\r\n"
            +"9.由臨場服務醫師進行選工配工作業。"));
        solventHazard.Add(new Hazard("防護措施與防護具使用",
            "1.應注意有害物質濃度須降至容許暴露標準以下。\r\n"
            +"2.作業過程應隨時檢查通風換氣設備的運作狀況。\r\n"
            +"3.依規定實施作業檢點表查核。\r\n"
            +"4.依據不同有機溶劑作業，應相對應的正確佩帶適當防護用具。(如甲苯，除保持作業環境良好"
            +"通風，還要準備化學安全護目鏡、防滲手套、呼吸防護具、連身式防護衣、工作靴等防護設備"
            +"。)\r\n5.需隨時確認作業勞工健康狀況。"));
        solventHazard.Add(new Hazard("事故發生緊急處置",
            "1.急性大量暴露有機溶劑，引起頭暈、噁心症狀時，建議立刻離開送往新鮮空氣處，採空氣除汙。\r\n"
            +"2.若身上衣物有沾染或皮膚接觸，建議立即脫除並大量沖水後送醫。\r\n"
            +"3.後續儘可能將事故現場之狀況及可能暴露之有害物質詳細告知後送醫院，以利醫療救治。"));
        solventHazard.Add(new Hazard("參考文獻及資料",
            "1.K Palmer, I Brown, J Hobson. Fitness for work: The Medical Aspects , 5th ed. Oxford University Press. 2013.\r\n"
            +"2.職業暴露有機溶劑引起之急性肝傷害認定參考指引。\r\n"
            +"3.有機溶劑中毒預防規則。\r\n"
            +"4.勞工特殊健康檢查健康管理分級建議指引。中華民國勞動部。2017年11月修訂。\r\n"
            +"5.有機溶劑作業檢點表。勞動部職安署。2020年03月04日公告。"));
    }
    /// <summary>
    /// Five entries in the standard order; the first body describes four heat-index risk levels as
    /// display text only, and no code here computes them.
    /// </summary>
    public void InitializeHighTemperatureData()
    {
        highTemperatureHazard.Add(new Hazard("健康危害說明",
            "一般透過溫度及相對濕度計算熱指數，評估人體之熱負荷影響，並可依熱指數將熱危害風險分為四級：\r\n"
            +"1.第一級，熱指數26.7-未達32.2 (以平均濕度75%計算，約超過26.7度℃)。"
            +"長期暴露或是激烈活動可能使人疲倦。\r\n"
            +"2.第二級，熱指數32.2-未達40.6(以平均濕度75%計算，約超過28.9度℃)。"
            +"長期暴露或是激烈活動可能導致肌肉痙攣或熱衰竭。\r\n"
            +"3.第三級，熱指數40.6-未達54.4(以平均濕度75%計算，約超過32.2度℃)。"
            +"可能引起肌肉痙攣，熱衰竭。長期暴露或是激烈活動可能導致中暑。\r\n"
            +"4.第四級，熱指數54.4(以平均濕度75%計算，約超過35.6度℃)。短期即有中暑的可能。\r\n"
            +"5.上述風險在陽光直照下或穿著不透氣厚重或抗滲透性防護衣物作業時，須提升一級風險。"));
        highTemperatureHazard.Add(new Hazard("危害預防措施",
            "依熱危害風險等級，對應採取預防及管理措施：\r\n"
            +"1.實施勞工作業管理：\r\n依風險等級對應採取降低勞工暴露溫度，現場巡視作業情形，"
            +"提供適當休息場所、工作服裝、充足飲用水及電解質，調整勞工熱適應能力及工作業時間，"
            +"使用個人防護具等。\r\n"
            +"2.實施勞工健康管理：\r\n適當選配作業勞工，實施勞工個人自主健康管理，確認作業勞工身體健康狀況。"
            +"出現頭暈、胸悶、噁心、嘔吐等情形，就應立即停止工作，至陰涼處休息，並補充適當水分。\r\n"
            +"3.熱危害預防安全衛生教育訓練：\r\n熱疾病症狀及辨識，預防措施及急救措施與應變等內容。\r\n"
            +"4.透過定期健康檢查，進行作業人員健康狀態管理。\r\n"
            +"5.對於作業人員進行健康狀況分級管理，如有高血壓、心臟病、呼吸系統疾病、內分泌系統疾病、"
            +"無汗症、腎臟疾病、廣泛性皮膚疾病等，應進行選工配工作業。\r\n"
            +"6.由臨場服務醫師進行選工配工作業。"));
        // Index 2 uses the shared protection title, matching the option text ToggleHighTemperature
        // sets.
        highTemperatureHazard.Add(new Hazard("防護措施與防護具使用",
            "1.保持清爽：穿著輕便、淺色、寬鬆、透氣之工作服，及通風良好之帽子或頭盔。"
            +"紫外線指數過高時，建議穿著長袖工作服。\r\n提供如冷水、冷毛巾或淋浴裝置等可降低體溫之設備或物品。\r\n"
            +"2.補充水分：準備清涼之飲用水或含電解質飲料，以利勞工補充。建議每15至20分鐘一次，每次150至200毫升"
            +"，規律執行，非感到口渴才補充。\r\n"
            +"3.個人防護具：個人防護具包含冰背心、濕衣物、水冷式防護具、空氣循環式防護具等；於熱輻射高時，可選用"
            +"熱反射衣物。但應考量防護具造成之熱壓力影響。"));
        highTemperatureHazard.Add(new Hazard("事故發生緊急處置",
            "指派專人負責處理急救事件，勞工出現熱疾病相關症狀時，應立即將其移至蔭涼處降溫，並作緊急處置；"
            +"必要時，應立即就醫尋求專業協助。\r\n"
            +"1.蔭涼：移至蔭涼處降溫，並將人員頭部墊高。\r\n"
            +"2.脫衣：鬆開或移除衣物，意識清醒者可給予稀釋電解質飲品（少許加鹽冷開水）。"
            +"若有熱痙攣的抽筋情形，可適度伸展鬆弛肌肉。\r\n"
            +"3.散熱：可放置冰塊或保冷袋於病人頸部、腋窩、鼠蹊部等處加強散熱。並使用風扇"
            +"加速熱對流效應散熱。\r\n"
            +"4.送醫：超出可以面對的情況，應盡快尋求醫護人員的救助，等待救援同時應該重複"
            +"上述步驟。"));
        highTemperatureHazard.Add(new Hazard("參考文獻及資料",
            "1.勞動部勞動及職業安全衛生研究所（前行政院勞委會勞工安全衛生研究所）‧(2008) ‧勞工熱危害預防手冊.\r\n"
            +"2.衛生福利部國民健康署‧預防熱傷害衛教專區https://www.hpa.gov.tw/Pages/List.aspx?nodeid=440"
            +"(2018年12月20日)\r\n"
            +"3.勞動部職業安全衛生署-熱危害引起之職業疾病認定參考指引"));
    }
    /// <summary>
    /// Five entries in the standard order; the references body holds one item rather than a
    /// numbered list, which affects only the displayed text.
    /// </summary>
    public void InitializeEngineeringData()
    {
        engineeringHazard.Add(new Hazard("健康危害說明",
            "1.營造業勞工作業姿勢以長時間的站立、彎腰、抬舉過肩或蹲跪等不良姿勢為主。\r\n"
            +"2.常見的作業型態則以重複性作業及搬抬負重最多，振動作業次之。\r\n"
            +"3.在如此長期的情況下，容易導致累積性肌肉骨骼傷病，如旋轉肌袖症候群、"
            +"腰椎椎間盤突出、膝關節骨關節炎及腕道症候群等。"));
        engineeringHazard.Add(new Hazard("危害預防措施",
            "1.依營造業工作流程，勞工會有多種人因工程危害之風險，應針對可能引起勞工"
            +"肌肉骨骼傷病之作業進行分析。\r\n"
            +"2.分析時建議應依工程類型、職業工種、作業內容等逐一予以拆解，以了解其作業狀況，"
            +"據以評估可能之危害因子，來研擬適當之預防措施。\r\n"
            +"3.同時可以依據動作部位搭配使用不同分析工具輔助。\r\n"
            +"4.透過定期健康檢查，進行作業人員健康狀態管理。\r\n"
            +"5.依據作業內容評估為重體力勞動作業時，如有呼吸系統疾病、高血壓、心血管疾病、"
            +"貧血、肝病、腎臟疾病、精神或神經系統疾病、骨骼肌肉系統疾病、內分泌系統疾病、"
            +"視網膜玻璃體疾病、肢體殘障等，應進行選工配工作業。\r\n"
            +"6.由臨場服務醫師進行選工配工作業。"));
        // Index 2 uses the shared protection title, matching ToggleEngineering.
        engineeringHazard.Add(new Hazard("防護措施與防護具使用",
            "1.針對各作業之作業流程，可提供相關輔護具以減少發生累積性肌肉骨骼傷病的可能。\r\n"
            +"2.搬抬負重可優先思考機具設備取代人力，再來才採少量多次多點的原則。\r\n"
            +"3.蹲跪姿作業時，可改變作業面高度或提供護膝。\r\n"
            +"4.使用手工具作業時，可使用具可變握把之工具，使其保持手腕正直，避免對組織壓迫，"
            +"避免手指反覆動作。\r\n"
            +"5.建議做健康操及適當休息，以預防肌肉骨骼傷病。"));
        engineeringHazard.Add(new Hazard("事故發生緊急處置",
            "1.人因工程災害類型主要區可分為人機介面不良、肌肉骨骼累積性傷害、人為失誤等。\r\n"
            +"2.對於人因肌肉骨骼急性傷害，現場扭傷或肌肉拉傷的緊急應變措施可採PEACE & LOVE原則："
            +"保護傷處、抬高患肢、避免止痛、局部加壓、照護教育；儘早復健、正確認知、適度活動、運動訓練。\r\n"
            +"3.如遇出血性外傷，視傷口情況處理，輕微可清理後包紮就醫；嚴重者應平躺靜臥，直接加壓傷處，抬高患部，"
            +"趕緊送醫。"));
        engineeringHazard.Add(new Hazard("參考文獻及資料",
            "潘儀聰、劉伯祥(2014)。營造業勞工肌肉骨骼傷病及體力負荷調查分析研究。政府部門委託之專題研究成果報告"
            +"(報告編號：IOSH102-H317)。新北市：勞動部勞動及職業安全衛生研究所。"));
    }
    /// <summary>
    /// Last of the six loaders; like the others it only appends, so it must run once, after Start,
    /// for the dust indices 0 to 4 to line up with the dropdown.
    /// </summary>
    public void InitializeDustData()
    {
        dustHazard.Add(new Hazard("健康危害說明",
            "1營造業須使用各種不同建材，於開挖、裝載、鑽孔、拆除、混凝土噴漿等作業時會暴露於高濃度"
            +"可呼吸性粉塵危害。\r\n"
            +"2易造成健康危害之粉塵包括含游離二氧化矽之礦物性粉塵、石綿纖維、厭惡性粉塵等，可導致"
            +"呼吸系統問題及眼睛、鼻腔、皮膚等刺激症狀。\r\n"
            +"3含結晶型游離二氧化矽之礦物性粉塵及石綿可導致塵肺症。\r\n"
            +"4結晶型游離二氧化矽、木粉塵可導致肺癌，石綿可導致肺癌、間皮癌及其他器官癌症如喉癌、卵巢癌等。"));
        dustHazard.Add(new Hazard("危害預防措施",
            "1.粉塵作業改善空氣品質的最根本方法為有害物發生源的改善及有害物逸散的防止，其次才是個人防護。\r\n"
            +"2.儘可能降低作業場所空氣中的粉塵濃度，搭配勞工個人正確穿戴合適的呼吸防護具。\r\n"
            +"3.工程控制方面，可透過以下方式：\r\n"
            +"(1)改善作業場所環境及調整作業方式：增加局部排氣或整體換氣裝置、使用防塵布或防塵網、"
            +"改成濕式作業等。\r\n"
            +"(2)使用可減少粉塵散溢之設備作業：如使用集塵式研磨機進行研磨。\r\n"
            +"4.除一般健康檢查，定期安排特別危害健康作業的特殊健康檢查。\r\n"
            +"5.對於作業人員進行健康狀況分級管理，如有心血管疾病、慢性阻塞性肺疾病、慢性氣管炎、"
            +"氣喘等，應進行選工配工作業。\r\n"
            +"6.由臨場服務醫師進行選工配工作業。"));
        // Index 2 uses the shared protection title, matching ToggleDust.
        dustHazard.Add(new Hazard("防護措施與防護具使用",
            "1.提供勞工合適之個人呼吸防護具及確保其正確使用。\r\n"
            +"2.對於粒狀有害物之防護，可使用淨氣式呼吸防護具(過濾面體式口罩如N95口罩、面體與濾材分離之"
            +"防塵面罩)或供氣式呼吸防護具。\r\n"
            +"3.呼吸防護具應定時更換及定期進行密合度測試。\r\n"
            +"4.給予勞工職業性塵肺症相關衛教及指導，並安排定期特殊作業健康檢查，以期早期發現早期治療。"));
        dustHazard.Add(new Hazard("事故發生緊急處置",
            "1.粉塵暴露引起嚴重過敏或氣喘時，應立即離開現場，移至通風且有新鮮空氣區域，"
            +"並儘快送醫處理。\r\n"
            +"2.勞工若備有氣喘救急藥物如支氣管擴張吸入劑等，應立即使用。\r\n"
            +"3.平時事業單位應定期更新鄰近有能力提供急診治療之醫療院所名單。"));
        dustHazard.Add(new Hazard("參考文獻及資料",
            "1.行政院環境保護署。營建工程空氣污染防制設施管理辦法執行手冊，2007。\r\n"
            +"2.陳義松。低粉塵逸散的營建工程地坪研磨機具的開發。碩士論文，國立交通大學工學院碩士在職專班"
            +"產業安全與防災組，2007。"));
    }
}
