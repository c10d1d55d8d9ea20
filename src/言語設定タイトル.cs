/*
 * Sets the title screen's labels to Japanese or English from the stored "Langage" preference,
 * defaulting to JP when nothing is saved.
 */
using UnityEngine;
using TMPro;

public class 言語設定タイトル : MonoBehaviour
{
    public string 設定言語;
    public TextMeshProUGUI タイトル文字;
    public TextMeshProUGUI 前回の続き;
    public TextMeshProUGUI グラフは自動保存されない;
    public TextMeshProUGUI お気に入り;
    public TextMeshProUGUI データ管理;
    public TextMeshProUGUI デフォルト;
    public TextMeshProUGUI 挿管チューブ;
    public TextMeshProUGUI 輸液;
    public TextMeshProUGUI 輸血;

    void Start()
    {
       // A stored value other than JP or EN calls neither setter, so the texts stay as authored in
       // the scene.
       設定言語 = PlayerPrefs.GetString("Langage", "JP");
       if (設定言語 == "JP")
        {
            日本語設定();
        }
       else if (設定言語 == "EN")
        {
            英語設定();
        }
    }

    public void 日本語設定()
    {
        タイトル文字.text = "管腔シミュレーション";
        // A saved 内径 key switches the first button between continue and start-from-beginning
        // wording. The English setter makes the same check.
        if (PlayerPrefs.HasKey("内径"))
        {
            前回の続き.text = "前回の続き";
        }
        else
        {
            前回の続き.text = "はじめから";
        }
        グラフは自動保存されない.text = "※グラフは自動保存されません";
        お気に入り.text = "お気に入りセット";
        データ管理.text = "データ管理";
        デフォルト.text = "デフォルトセット";
        挿管チューブ.text = "挿管チューブ";
        輸液.text = "輸液";
        輸血.text = "輸血";
    }

    /// <summary>
    /// Mirrors 日本語設定 field for field, so either setter leaves every title label written.
    /// </summary>
    public void 英語設定()
    {
        タイトル文字.text = "Lumen Simulation";
        if (PlayerPrefs.HasKey("内径"))
        {
            前回の続き.text = "Continue Previous";
        }
        else
        {
            前回の続き.text = "Start";
        }
        グラフは自動保存されない.text = "*Graphs are not auto-saved";
        お気に入り.text = "Favorite Sets";
        データ管理.text = "Data Management";
        デフォルト.text = "Default Sets";
        挿管チューブ.text = "ETT";
        輸液.text = "IV";
        輸血.text = "Blood Tx";
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
