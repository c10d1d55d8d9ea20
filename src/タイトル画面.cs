/*
 * Runs the title screen. On Start it shows a load button for each of nine save slots that holds
 * data and labels it with the saved title, and its handlers load a slot or a default set through
 * データ管理用 before opening the 管腔シミュレーション scene. It also stores the chosen language in PlayerPrefs
 * under "Langage", has 言語設定タイトル switch its texts and highlights the active language button in red.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Text;
using TMPro;
using UnityEngine.UI;


public class タイトル画面 : MonoBehaviour
{

	public データ管理用 データ管理用;
	public 言語設定タイトル 言語設定タイトル;

	public string 設定言語;


	public GameObject ロード1ボタン,ロード2ボタン,ロード3ボタン,ロード4ボタン,ロード5ボタン,ロード6ボタン,ロード7ボタン,ロード8ボタン,ロード9ボタン;

	public GameObject 英語ボタン;
	public GameObject 日本語ボタン;

	public TextMeshProUGUI ロード1Text,ロード2Text,ロード3Text,ロード4Text,ロード5Text,ロード6Text,ロード7Text,ロード8Text,ロード9Text;

	public TextMeshProUGUI 続きからText;

	public List<GameObject> ボタンリスト;
	public List<TextMeshProUGUI> ボタンTextリスト;
   void Start()
   {
       // 各要素をリストに登録
       ボタンリスト = new List<GameObject>
       {
           ロード1ボタン, ロード2ボタン, ロード3ボタン,
           ロード4ボタン, ロード5ボタン, ロード6ボタン,
           ロード7ボタン, ロード8ボタン, ロード9ボタン,
       };

       ボタンTextリスト = new List<TextMeshProUGUI>
       {
           ロード1Text, ロード2Text, ロード3Text,
           ロード4Text, ロード5Text, ロード6Text,
           ロード7Text, ロード8Text, ロード9Text
       };

		// Slot i (1 to 9) counts as saved when the ES3 key "内径" + i exists; its button is list
		// entry i - 1, and the label falls back to "データ" + i when no "タイトル" key is stored.
		for(int i = 1 ; i < 10 ;i ++){
	       if(ES3.KeyExists("内径" + i)){
	         ボタンリスト[i - 1].SetActive(true);
	         ボタンTextリスト[i - 1].text = ES3.Load<string>("タイトル" + i,"データ" + i);
	       }
	       else{
	         ボタンリスト[i - 1].SetActive(false);
	       }
		}

		// With no stored preference the screen starts in Japanese; a value other than "JP" or "EN"
		// leaves both button colours as they are.
		設定言語 = PlayerPrefs.GetString("Langage","JP");
		言語ボタン色付け();
   }
    public void データロード(string 番号)
    {
      // The string "0" opens the simulation without loading a slot.
      if(番号 != "0"){
        データ管理用.データロード(番号);
      }

      SceneManager.LoadScene("管腔シミュレーション");
    }

    public void デフォルトセットロード(string 項目)
    {
      データ管理用.デフォルトセット(項目);

      SceneManager.LoadScene("管腔シミュレーション");
    }

    public void アプリ終了()
    {
      Application.Quit();
    }

    public void 言語ボタン色付け(){
      if(設定言語 == "JP"){
        日本語ボタン.GetComponent<Image>().color =new Color32(255, 50, 50, 255);
        英語ボタン.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
      }
      else if(設定言語 == "EN"){
        日本語ボタン.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        英語ボタン.GetComponent<Image>().color = new Color32(255, 50, 50, 255);
      }
    }


    public void 英語に変更(){
      設定言語 = "EN";
      PlayerPrefs.SetString("Langage", "EN");
      言語設定タイトル.英語設定();
      言語ボタン色付け();
    }

    public void 日本語に変更(){
      設定言語 = "JP";
      PlayerPrefs.SetString("Langage", "JP");
      言語設定タイトル.日本語設定();
      言語ボタン色付け();
    }



  void Update()
  {

  }

}
