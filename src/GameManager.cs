/*
 * Runs a pipe-flow calculator screen in Unity. Inputs for a main lumen, up to six side lumens, the
 * fluid and the units live in public fields. After every change パネル反映 passes them to 計算処理用 and
 * writes pressure loss, friction factor, Reynolds number, shear and hemolysis back to labels. 選択変数
 * makes flow rate, velocity or pressure the driver from which the others are derived. One keypad
 * panel edits a setting (opened by パネル立ち上げ, applied by パネル決定) and also collects a graph range,
 * which グラフ作成用データ作成開始 sweeps before drawing. Side-lumen on/off state exists only as the "O"/"x"
 * text of 管1Text to 管6Text.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;


/// <summary>
/// A single MonoBehaviour owns all screen state. None of the public UI references is assigned
/// inside this class, so they must be provided from outside it. A missing one throws when 初期設定 or
/// パネル反映 first touches it.
/// </summary>
public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Calculation partner. This class writes its own display-unit fields, calls 単位変換, and then
    /// reads and writes 計算処理用's public fields (流速, 流量, 圧力, the メイン and per-lumen results) directly.
    /// Values found there therefore depend on which of its methods ran last.
    /// </summary>
    public 計算処理用 計算処理用;
    /// <summary>
    /// Persistence partner: データ読み込み runs once at start-up, データ一時保存 after every refresh and fluid
    /// label update, and データセーブ when a save slot is confirmed.
    /// </summary>
    public データ管理用 データ管理用;

    /// <summary>
    /// Labels for the main-lumen and fluid inputs; パネル反映 rewrites each as value, space and unit
    /// string on every refresh.
    /// </summary>
    public TextMeshProUGUI 内径Text;
    public TextMeshProUGUI 長さText;
    public TextMeshProUGUI 曲率Text;
    public TextMeshProUGUI 絶対粗度Text;
    public TextMeshProUGUI 密度Text;
    public TextMeshProUGUI 動粘度Text;
    public TextMeshProUGUI 流量Text;
    public TextMeshProUGUI 流速Text;
    public TextMeshProUGUI 圧力Text;
    /// <summary>
    /// Keypad display holding the number being typed as text. パネル決定 parses it with float.Parse, so
    /// 入力内容変更 keeps it a plain number such as "0", "12" or "0.5" at every step.
    /// </summary>
    public TextMeshProUGUI 入力内容Text;
    public TextMeshProUGUI 設定名Text;
    public TextMeshProUGUI 単位1Text;
    public TextMeshProUGUI 単位2Text;
    public TextMeshProUGUI 単位3Text;
    public TextMeshProUGUI 単位4Text;
    public TextMeshProUGUI 単位5Text;
    public TextMeshProUGUI 決定テキスト;
    public TextMeshProUGUI キャンセルテキスト;
    public TextMeshProUGUI 単位Text;
    public TextMeshProUGUI レイノルズ数Text;
    public TextMeshProUGUI 流れの状態Text;
    public TextMeshProUGUI 圧損失Text;
    /// <summary>
    /// Five label/value pairs for secondary results. What each slot shows depends on the driver in
    /// 選択変数. Slot 4 always holds shear, and slot 5 is filled only when 計算処理用.密度 exceeds 900.
    /// </summary>
    public TextMeshProUGUI その他項目1;
    public TextMeshProUGUI その他項目1値;
    public TextMeshProUGUI その他項目2;
    public TextMeshProUGUI その他項目2値;
    public TextMeshProUGUI その他項目3;
    public TextMeshProUGUI その他項目3値;
    public TextMeshProUGUI その他項目4;
    public TextMeshProUGUI その他項目4値;
    public TextMeshProUGUI その他項目5;
    public TextMeshProUGUI その他項目5値;
    public TextMeshProUGUI 溶血リスクText;
    public TextMeshProUGUI マッハ警告;
    public TextMeshProUGUI 流体状態表示Text;
    public TextMeshProUGUI グラフ作成ボタンText;
    /// <summary>
    /// Wizard read-outs for the graph range. パネル決定 copies the keypad text into them stage by stage,
    /// and at the interval stage it parses the first three with float.Parse.
    /// </summary>
    public TextMeshProUGUI 開始の値Text;
    public TextMeshProUGUI 終了の値Text;
    public TextMeshProUGUI 間隔の値Text;
    public TextMeshProUGUI データポイントの値Text;
    public TextMeshProUGUI 注意書きText;
    public TextMeshProUGUI グラフ単位表示Text;
    /// <summary>
    /// Captions of the eight graph toggle buttons, index-aligned with グラフ切り替えボタンリスト and with the
    /// label lists built in 初期設定.
    /// </summary>
    public TextMeshProUGUI グラフ切り替えボタン1Text;
    public TextMeshProUGUI グラフ切り替えボタン2Text;
    public TextMeshProUGUI グラフ切り替えボタン3Text;
    public TextMeshProUGUI グラフ切り替えボタン4Text;
    public TextMeshProUGUI グラフ切り替えボタン5Text;
    public TextMeshProUGUI グラフ切り替えボタン6Text;
    public TextMeshProUGUI グラフ切り替えボタン7Text;
    public TextMeshProUGUI グラフ切り替えボタン8Text;
    /// <summary>
    /// Captions of the nine save-slot buttons; 設定保存キャンバスオン fills them from the stored titles and
    /// densities.
    /// </summary>
    public TextMeshProUGUI 保存Text1;
    public TextMeshProUGUI 保存Text2;
    public TextMeshProUGUI 保存Text3;
    public TextMeshProUGUI 保存Text4;
    public TextMeshProUGUI 保存Text5;
    public TextMeshProUGUI 保存Text6;
    public TextMeshProUGUI 保存Text7;
    public TextMeshProUGUI 保存Text8;
    public TextMeshProUGUI 保存Text9;
    public TextMeshProUGUI 設定内容Text;
    /// <summary>
    /// On/off state of side lumens 1 to 6, kept only as label text: "O" marks a lumen on and "x"
    /// marks it off. Every calculation branch tests these strings. The six texts joined equal
    /// "xxxxxx" only when all six are off, and that selects the single-lumen path.
    /// </summary>
    public TextMeshProUGUI 管1Text;
    public TextMeshProUGUI 管2Text;
    public TextMeshProUGUI 管3Text;
    public TextMeshProUGUI 管4Text;
    public TextMeshProUGUI 管5Text;
    public TextMeshProUGUI 管6Text;
    /// <summary>
    /// Per-lumen labels for the lumen panel, rewritten by 管情報読み込み from the per-lumen fields.
    /// </summary>
    public TextMeshProUGUI 管1内径Text;
    public TextMeshProUGUI 管2内径Text;
    public TextMeshProUGUI 管3内径Text;
    public TextMeshProUGUI 管4内径Text;
    public TextMeshProUGUI 管5内径Text;
    public TextMeshProUGUI 管6内径Text;
    public TextMeshProUGUI 管1長さText;
    public TextMeshProUGUI 管2長さText;
    public TextMeshProUGUI 管3長さText;
    public TextMeshProUGUI 管4長さText;
    public TextMeshProUGUI 管5長さText;
    public TextMeshProUGUI 管6長さText;
    public TextMeshProUGUI 管1曲率半径Text;
    public TextMeshProUGUI 管2曲率半径Text;
    public TextMeshProUGUI 管3曲率半径Text;
    public TextMeshProUGUI 管4曲率半径Text;
    public TextMeshProUGUI 管5曲率半径Text;
    public TextMeshProUGUI 管6曲率半径Text;
    public TextMeshProUGUI 管1曲率角度Text;
    public TextMeshProUGUI 管2曲率角度Text;
    public TextMeshProUGUI 管3曲率角度Text;
    public TextMeshProUGUI 管4曲率角度Text;
    public TextMeshProUGUI 管5曲率角度Text;
    public TextMeshProUGUI 管6曲率角度Text;
    public TextMeshProUGUI 管1絶対粗度Text;
    public TextMeshProUGUI 管2絶対粗度Text;
    public TextMeshProUGUI 管3絶対粗度Text;
    public TextMeshProUGUI 管4絶対粗度Text;
    public TextMeshProUGUI 管5絶対粗度Text;
    public TextMeshProUGUI 管6絶対粗度Text;
    public TextMeshProUGUI 前の設定内容Text;
    /// <summary>
    /// Main-lumen and fluid inputs in the units named by the matching 単位 strings. The graph loops
    /// set one of these and then call 計算処理用.単位変換 before they read 計算処理用's counterpart.
    /// </summary>
    public float 内径;
    public float 長さ;
    public float 曲率半径;
    public float 曲率角度;
    public float 絶対粗度;
    public float 密度;
    public float 動粘度;
    public float 流量;
    public float 流速;
    public float 圧力;
    /// <summary>
    /// Pressure loss from the last call to レイノルズ数による圧損失の算出, or -1 when no positive friction factor
    /// was found. パネル反映 shows the not-calculable message for any negative value here.
    /// </summary>
    public float 算出圧損失;
    public float 全管腔合計圧損失;

    /// <summary>
    /// Friction factor from the last Reynolds-based calculation. -1 marks velocities above 3400,
    /// and any value not above 0 makes 算出圧損失 -1.
    /// </summary>
    public float 計算摩擦係数;

    /// <summary>
    /// Separate results of the two friction formulas. They are kept so the transition band can
    /// blend them by Reynolds number.
    /// </summary>
    public float ダルシーワイスバッハ結果;
    public float コールブルック結果;
    /// <summary>
    /// Graph range in the input unit of the driver variable, parsed from the wizard texts. Point i
    /// of a sweep takes the value グラフ開始値 + グラフ間隔値 × i.
    /// </summary>
    public float グラフ開始値;
    public float グラフ終了値;
    public float グラフ間隔値;
    /// <summary>
    /// Side-lumen geometry, one field per lumen. Each value is mirrored in the matching 管…リスト
    /// entry. パネル決定 writes both, so 管情報読み込み (which reads fields) and パネル立ち上げ (which reads lists)
    /// show the same value.
    /// </summary>
    public float 管1内径;
    public float 管2内径;
    public float 管3内径;
    public float 管4内径;
    public float 管5内径;
    public float 管6内径;
    public float 管1長さ;
    public float 管2長さ;
    public float 管3長さ;
    public float 管4長さ;
    public float 管5長さ;
    public float 管6長さ;
    public float 管1曲率半径;
    public float 管2曲率半径;
    public float 管3曲率半径;
    public float 管4曲率半径;
    public float 管5曲率半径;
    public float 管6曲率半径;
    public float 管1曲率角度;
    public float 管2曲率角度;
    public float 管3曲率角度;
    public float 管4曲率角度;
    public float 管5曲率角度;
    public float 管6曲率角度;
    public float 管1圧損失;
    public float 管2圧損失;
    public float 管3圧損失;
    public float 管4圧損失;
    public float 管5圧損失;
    public float 管6圧損失;
    public float 管1ベンド圧損失;
    public float 管2ベンド圧損失;
    public float 管3ベンド圧損失;
    public float 管4ベンド圧損失;
    public float 管5ベンド圧損失;
    public float 管6ベンド圧損失;
    public float 管1絶対粗度;
    public float 管2絶対粗度;
    public float 管3絶対粗度;
    public float 管4絶対粗度;
    public float 管5絶対粗度;
    public float 管6絶対粗度;
    /// <summary>
    /// Backup of the main-lumen geometry, filled by メイン管腔BU and read back by メイン管腔復元. A second
    /// backup before a restore overwrites the first.
    /// </summary>
    public float BU内径;
    public float BU長さ;
    public float BU曲率半径;
    public float BU曲率角度;
    public float BU圧損失;
    /// <summary>
    /// Running loss totals for one graph point. They are reset to the main-lumen losses and then
    /// increased by each switched-on lumen's losses.
    /// </summary>
    public float 一時合計圧損失;
    public float 一時合計レイノルズ圧損失;
    public float 一時合計ベンド圧損失;
    /// <summary>
    /// Unit strings for the inputs, each one of the entries of the matching 単位リスト. They are
    /// compared as exact strings, for example against "Gauge" in パネル決定.
    /// </summary>
    public string 内径単位;
    public string 長さ単位;
    public string 曲率半径単位;
    public string 密度単位;
    public string 動粘度単位;
    public string 流量単位;
    public string 流速単位;
    public string 圧力単位;
    /// <summary>
    /// Units for shown results. These should be entries of 圧力結果リスト, 流量結果リスト or 流速結果リスト, because
    /// 圧力変換, 流量変換 and 流速変換 treat any string they do not match as the base SI unit and return the
    /// value unchanged.
    /// </summary>
    public string 結果用流量単位;
    public string 結果用流速単位;
    public string 結果用圧力単位;
    /// <summary>
    /// Name of the setting being edited, such as "内径", "流量" or "管3長さ". The lumen form is "管", then
    /// a single digit, then the lumen setting name.
    /// </summary>
    public string 現在の設定内容;
    /// <summary>
    /// Driver variable: "流量", "流速" or "圧力". パネル反映 branches on it, and any other value skips all
    /// three branches, leaving the derived results unset.
    /// </summary>
    public string 選択変数;
    /// <summary>
    /// Transition-band method, "線形補間" or "乱流". Only "乱流" switches the transition band to Colebrook,
    /// and only outside pressure mode.
    /// </summary>
    public string 遷移状態計算法;
    public string タイトル;
    /// <summary>
    /// Save slot chosen in the confirm dialog. It is kept as text because it is appended to ES3
    /// keys such as "タイトル" + 番号.
    /// </summary>
    public string 保存番号;
    public string 管1内径単位;
    public string 管2内径単位;
    public string 管3内径単位;
    public string 管4内径単位;
    public string 管5内径単位;
    public string 管6内径単位;
    public string 管1長さ単位;
    public string 管2長さ単位;
    public string 管3長さ単位;
    public string 管4長さ単位;
    public string 管5長さ単位;
    public string 管6長さ単位;
    public string 管1曲率半径単位;
    public string 管2曲率半径単位;
    public string 管3曲率半径単位;
    public string 管4曲率半径単位;
    public string 管5曲率半径単位;
    public string 管6曲率半径単位;
    public string BU内径単位;
    public string BU長さ単位;
    public string BU曲率半径単位;
    /// <summary>
    /// Lumen setting name taken from 現在の設定内容 after "管" and the digit, e.g. "長さ" from "管2長さ".
    /// </summary>
    public string 管設定内容;
    /// <summary>
    /// Setting name that 入力内容変更 uses to decide whether a zero may be applied: 管設定内容 for lumen
    /// settings, 現在の設定内容 otherwise.
    /// </summary>
    public string テキスト入力用設定内容;
    /// <summary>
    /// Language code read from PlayerPrefs. Every text branch tests for "EN" only, so any other
    /// value gives Japanese labels.
    /// </summary>
    public string 言語設定;
    /// <summary>
    /// Fluid preset as {fluid, temperature}. Fluid 0 is water, 1 air and 2 blood; temperature 0 to
    /// 3 stands for 0, 25, 40 and 100 ℃. The value 10 in either slot means no preset, and a typed
    /// density or viscosity resets both slots to 10.
    /// </summary>
    public int[] 流体状態;

    public GameObject 単位1Obj;
    public GameObject 単位2Obj;
    public GameObject 単位3Obj;
    public GameObject 単位4Obj;
    public GameObject 単位5Obj;
    public GameObject 流量ボタン;
    public GameObject 流速ボタン;
    public GameObject 圧力ボタン;
    public GameObject 決定ボタン;
    public GameObject 管腔ヒントパネル;
    public GameObject 流体ヒントパネル;
    public GameObject 設定変更Canvas;
    public GameObject 流量パネル;
    public GameObject 流速パネル;
    public GameObject 圧力パネル;
    public GameObject 解析設定キャンバス;
    public GameObject ヒントCanvas;
    public GameObject タイトルキャンバス;
    public GameObject 設定保存キャンバス;
    public GameObject 設定保存確認キャンバス;
    public GameObject 複数管腔キャンバス;
    public GameObject 圧力結果ボタン1;
    public GameObject 圧力結果ボタン2;
    public GameObject 圧力結果ボタン3;
    public GameObject 圧力結果ボタン4;
    public GameObject 圧力結果ボタン5;
    public GameObject 圧力結果ボタン6;
    public GameObject 流量結果ボタン1;
    public GameObject 流量結果ボタン2;
    public GameObject 流量結果ボタン3;
    public GameObject 流量結果ボタン4;
    public GameObject 流量結果ボタン5;
    public GameObject 流量結果ボタン6;
    public GameObject 流速結果ボタン1;
    public GameObject 流速結果ボタン2;
    public GameObject 流速結果ボタン3;
    public GameObject 流速結果ボタン4;
    public GameObject 流速結果ボタン5;
    public GameObject 流体ヒントボタン;
    public GameObject 管腔ヒントボタン;
    public GameObject グラフ作成モードパネル;
    public GameObject グラフ作成ボタン;
    public GameObject 保存1;
    public GameObject 保存2;
    public GameObject 保存3;
    public GameObject 保存4;
    public GameObject 保存5;
    public GameObject 保存6;
    public GameObject 保存7;
    public GameObject 保存8;
    public GameObject 保存9;
    public GameObject 水選択ボタン;
    public GameObject 空気選択ボタン;
    public GameObject 血液選択ボタン;
    public GameObject 温度0度ボタン;
    public GameObject 温度25度ボタン;
    public GameObject 温度40度ボタン;
    public GameObject 温度100度ボタン;
    public GameObject 設定適用ボタン;
    public GameObject グラフ切り替えボタン1;
    public GameObject グラフ切り替えボタン2;
    public GameObject グラフ切り替えボタン3;
    public GameObject グラフ切り替えボタン4;
    public GameObject グラフ切り替えボタン5;
    public GameObject グラフ切り替えボタン6;
    public GameObject グラフ切り替えボタン7;
    public GameObject グラフ切り替えボタン8;
    public GameObject グラフ表示パネル;
    public GameObject データ出力パネル;
    public GameObject グラフデータ出力ボタン;
    public GameObject 線形補間ボタン;
    public GameObject 乱流指定ボタン;
    public GameObject 管1オン;
    public GameObject 管2オン;
    public GameObject 管3オン;
    public GameObject 管4オン;
    public GameObject 管5オン;
    public GameObject 管6オン;
    public GameObject 管1オフ;
    public GameObject 管2オフ;
    public GameObject 管3オフ;
    public GameObject 管4オフ;
    public GameObject 管5オフ;
    public GameObject 管6オフ;

    /// <summary>
    /// UI objects bundled by index so loops can show, hide and colour them; all are built in 初期設定
    /// from the single fields above.
    /// </summary>
    public List<GameObject> 単位ボタンリスト;
    public List<GameObject> 圧力結果ボタンリスト;
    public List<GameObject> 流量結果ボタンリスト;
    public List<GameObject> 流速結果ボタンリスト;
    public List<GameObject> 流体選択ボタンリスト;
    public List<GameObject> 流体温度ボタンリスト;
    public List<GameObject> グラフ切り替えボタンリスト;
    public List<GameObject> 設定保存ボタンリスト;
    /// <summary>
    /// On/off toggle buttons per lumen, indexed 0–5 for lumens 1–6 and coloured by 管情報読み込み from
    /// 管オンオフリスト.
    /// </summary>
    public List<GameObject> 管オンリスト;
    public List<GameObject> 管オフリスト;
    public List<TextMeshProUGUI> ボタン記載の単位リスト;
    public List<TextMeshProUGUI> グラフ切り替え用リスト;
    public List<TextMeshProUGUI> 設定保存ボタンTextリスト;
    public List<TextMeshProUGUI> 管オンオフリスト;

    public List<TextMeshProUGUI> 管内径Textリスト;
    public List<TextMeshProUGUI> 管内径単位Textリスト;
    public List<TextMeshProUGUI> 管長さTextリスト;
    public List<TextMeshProUGUI> 管長さ単位Textリスト;
    public List<TextMeshProUGUI> 管曲率半径Textリスト;
    public List<TextMeshProUGUI> 管曲率半径単位Textリスト;
    public List<TextMeshProUGUI> 管曲率角度Textリスト;
    public List<TextMeshProUGUI> 管絶対粗度Textリスト;

    /// <summary>
    /// Graph toggle captions per driver, eight entries each. An empty entry hides its button.
    /// </summary>
    public List<string> グラフ切替リスト流量1;
    public List<string> グラフ切替リスト流速1;
    public List<string> グラフ切替リスト圧力1;
    /// <summary>
    /// The five unit choices for the setting currently on the keypad panel. パネル立ち上げ points it at
    /// one of the unit lists, and 単位切り替え reads it by index.
    /// </summary>
    public List<string> 処理用単位リスト;
    public List<string> 内径単位リスト;
    public List<string> 長さ単位リスト;
    public List<string> 曲率半径単位リスト;
    public List<string> 密度単位リスト;
    public List<string> 動粘度単位リスト;
    public List<string> 流量単位リスト;
    public List<string> 流速単位リスト;
    public List<string> 圧力単位リスト;
    public List<string> 圧力結果リスト;
    public List<string> 流速結果リスト;
    public List<string> 流量結果リスト;
    /// <summary>
    /// Per-lumen unit and value lists, indexed 管番号 − 1 and kept equal to the per-lumen fields.
    /// </summary>
    public List<string> 管内径単位リスト;
    public List<string> 管長さ単位リスト;
    public List<string> 管曲率半径単位リスト;

    public List<float> ゲージ変換表 ;
    public List<float> 管内径リスト;
    public List<float> 管長さリスト;
    public List<float> 管曲率角度リスト;
    public List<float> 管絶対粗度リスト;
    public List<float> 管曲率半径リスト;
    /// <summary>
    /// Graph series, one entry per sweep point, rebuilt by グラフ作成用データ作成開始. The X axis uses 流量リスト,
    /// 流速リスト or 圧力リスト depending on the driver.
    /// </summary>
    public List<float> 流速リスト;
    public List<float> 流量リスト;
    public List<float> 圧力リスト;
    public List<float> 摩擦係数リスト;
    public List<float> レイノルズ数リスト;
    public List<float> レイノルズ圧損失リスト;
    public List<float> ベンド圧損失リスト;
    public List<float> 圧力損失リスト;
    public List<float> ずり応力リスト;
    public List<float> 自由ヘモグロビン量リスト;
    public List<float> 溶血率リスト;
    /// <summary>
    /// Per-lumen series for the multi-lumen case. A lumen's lists are recreated at the start of a
    /// sweep only if that lumen is on, so lists of lumens that are off keep their earlier contents.
    /// </summary>
    public List<float> メイン流速リスト;
    public List<float> 管1流速リスト;
    public List<float> 管2流速リスト;
    public List<float> 管3流速リスト;
    public List<float> 管4流速リスト;
    public List<float> 管5流速リスト;
    public List<float> 管6流速リスト;
    public List<float> メインレイノルズ圧損失リスト;
    public List<float> 管1レイノルズ圧損失リスト;
    public List<float> 管2レイノルズ圧損失リスト;
    public List<float> 管3レイノルズ圧損失リスト;
    public List<float> 管4レイノルズ圧損失リスト;
    public List<float> 管5レイノルズ圧損失リスト;
    public List<float> 管6レイノルズ圧損失リスト;
    public List<float> メインレイノルズ数リスト;
    public List<float> 管1レイノルズ数リスト;
    public List<float> 管2レイノルズ数リスト;
    public List<float> 管3レイノルズ数リスト;
    public List<float> 管4レイノルズ数リスト;
    public List<float> 管5レイノルズ数リスト;
    public List<float> 管6レイノルズ数リスト;
    public List<float> メインベンド圧損失リスト;
    public List<float> 管1ベンド圧損失リスト;
    public List<float> 管2ベンド圧損失リスト;
    public List<float> 管3ベンド圧損失リスト;
    public List<float> 管4ベンド圧損失リスト;
    public List<float> 管5ベンド圧損失リスト;
    public List<float> 管6ベンド圧損失リスト;
    public List<float> メイン摩擦係数リスト;
    public List<float> 管1摩擦係数リスト;
    public List<float> 管2摩擦係数リスト;
    public List<float> 管3摩擦係数リスト;
    public List<float> 管4摩擦係数リスト;
    public List<float> 管5摩擦係数リスト;
    public List<float> 管6摩擦係数リスト;
    public List<float> メイン圧力損失リスト;
    public List<float> 管1圧力損失リスト;
    public List<float> 管2圧力損失リスト;
    public List<float> 管3圧力損失リスト;
    public List<float> 管4圧力損失リスト;
    public List<float> 管5圧力損失リスト;
    public List<float> 管6圧力損失リスト;
    public List<float> メインずり応力リスト;
    public List<float> 管1ずり応力リスト;
    public List<float> 管2ずり応力リスト;
    public List<float> 管3ずり応力リスト;
    public List<float> 管4ずり応力リスト;
    public List<float> 管5ずり応力リスト;
    public List<float> 管6ずり応力リスト;
    public List<float> メイン自由ヘモグロビン量リスト;
    public List<float> 管1自由ヘモグロビン量リスト;
    public List<float> 管2自由ヘモグロビン量リスト;
    public List<float> 管3自由ヘモグロビン量リスト;
    public List<float> 管4自由ヘモグロビン量リスト;
    public List<float> 管5自由ヘモグロビン量リスト;
    public List<float> 管6自由ヘモグロビン量リスト;
    public List<float> メイン溶血率リスト;
    public List<float> 管1溶血率リスト;
    public List<float> 管2溶血率リスト;
    public List<float> 管3溶血率リスト;
    public List<float> 管4溶血率リスト;
    public List<float> 管5溶血率リスト;
    public List<float> 管6溶血率リスト;

    /// <summary>
    /// Index into 処理用単位リスト of the highlighted unit. パネル決定 uses it to pick the unit string, so it
    /// must stay within 0–4.
    /// </summary>
    public int 選択単位番号;
    /// <summary>
    /// 0 until the first keypad press after the panel opens. That press replaces the prefilled
    /// value with "0" before the key is applied, so typing starts a fresh number instead of
    /// extending the old one.
    /// </summary>
    public int 入力内容変更コントローラー;
    /// <summary>
    /// Graph wizard stage. 0 means the editor opened normally; 1 start, 2 end, 3 interval, 4 range
    /// complete. パネル決定 moves it forward, パネルキャンセル moves it back, and グラフ作成パネルオン starts the sweep at
    /// 4.
    /// </summary>
    public int グラフ作成番号;
    /// <summary>
    /// Number of sweep points: floor((end − start) / interval) + 1, or 0 when the start is above
    /// the end.
    /// </summary>
    public int データポイント数;
    /// <summary>
    /// Selected graph toggle, 0–7, matching the index of the caption lists. It is reset to 0 after
    /// each sweep, so the pressure-loss graph shows first.
    /// </summary>
    public int グラフ作成ボタン番号;
    /// <summary>
    /// Lumen being edited, 1–6, parsed from 現在の設定内容 and used as 管番号 − 1 into the lumen lists.
    /// </summary>
    public int 管番号;

    public グラフ作成用 グラフ作成用;
    public TMP_InputField タイトル入力ボックス;

    /// <summary>
    /// Unity calls this once before the first frame; all set-up lives in 初期設定.
    /// </summary>
    void Start()
    {
        初期設定();
    }

    /// <summary>
    /// Builds every lookup list, loads saved data, hides secondary canvases and runs the first
    /// refresh. The order matters: the UI lists must exist before 管情報読み込み and パネル反映 index into
    /// them.
    /// </summary>
    public void 初期設定()
    {
        言語設定 = PlayerPrefs.GetString("Langage", "JP"); // デフォルトは "JP"

        // Start with no fluid preset. 10 is the no-selection marker checked by 流体状態表示 and 流体設定適用.
        流体状態 = new int[2] { 10, 10 };
        // Loads stored settings before the per-lumen lists are built further down. Those lists
        // copy the float and string values held by the fields at that moment, so building them
        // first would leave them with older values.
        データ管理用.データ読み込み();

        // The five unit slots of the keypad panel, index-aligned with 処理用単位リスト and with
        // ボタン記載の単位リスト.
        単位ボタンリスト = new List<GameObject> { 単位1Obj, 単位2Obj, 単位3Obj, 単位4Obj, 単位5Obj };

        ボタン記載の単位リスト = new List<TextMeshProUGUI> { 単位1Text, 単位2Text, 単位3Text, 単位4Text, 単位5Text };

        ゲージ変換表 = new List<float>()
        {
            // 値（箇条書き）
            4.01f,
            3.64f,
            3.19f,
            2.84f,
            2.64f,
            2.40f,
            1.99f,
            1.69f,
            1.45f,
            1.25f,
            1.12f,
            0.9f,
            0.7f,
            0.58f,
            0.51f,
            0.41f,
            0.33f,
            0.3f,
            0.26f,
            0.23f,
            0.19f,
            0.17f,
            0.15f,
            0.13f
        };



        // Input unit choices, five per quantity to match the five buttons. An empty string keeps
        // that button hidden, so length and bend radius offer four units and viscosity three.
        内径単位リスト = new List<string> { "m", "cm", "mm", "Gauge", "Fr" };                //単位の見た目
        長さ単位リスト = new List<string> { "km", "m", "cm", "mm", "" };
        曲率半径単位リスト = new List<string> { "km", "m", "cm", "mm", "" };
        密度単位リスト = new List<string> { "g/m3", "g/L", "g/cm3", "kg/m3", "kg/L" };
        動粘度単位リスト = new List<string> { "m2/s", "mm2/s", "cSt", "", "" };
        流量単位リスト = new List<string> { "L/sec", "ml/sec", "L/min", "ml/min", "ml/hour" };
        流速単位リスト = new List<string> { "cm/sec", "m/sec", "m/min", "km/min", "km/hour" };
        圧力単位リスト = new List<string> { "mmHg", "cmH2O", "atm", "kPa", "bar" };

        // 単位の見た目が同じだったら処理が比較できないため別の変数としてリストをつくる //


        圧力結果リスト = new List<string> { "mmHg", "cmH2O", "atm", "Pa", "kPa", "bar" };
        流速結果リスト = new List<string> { "cm/sec", "m/sec", "m/min", "km/min", "km/hour" };
        // Result unit lists: pressure and flow have six entries and velocity five, matching the
        // loops in 解析キャンバス開く and the three result button lists. Their entries are the strings
        // handled by 圧力変換, 流量変換 and 流速変換.
        流量結果リスト = new List<string> { "m3/sec", "L/sec", "ml/sec", "L/min", "ml/min", "ml/hour" };
        // Graph toggle captions per driver, index-aligned with the eight toggle buttons and the
        // cases in グラフ作成の開始. An empty caption hides its button, so slot 4 is offered only in
        // pressure mode, where it plots flow rate.
        if (言語設定 == "EN")
        {
            グラフ切替リスト流量1 = new List<string> { "ΔP", "Fric.", "Re", "Vel.", "", "Shear", "Free Hb", "Hemo %" };
            グラフ切替リスト流速1 = new List<string> { "ΔP", "Fric.", "Re", "Flow", "", "Shear", "Free Hb", "Hemo %" };
            グラフ切替リスト圧力1 = new List<string> { "ΔP", "Fric.", "Re", "Vel.", "Flow", "Shear", "Free Hb", "Hemo %" };
        }
        else
        {
            グラフ切替リスト流量1 = new List<string> { "圧損失", "摩擦係数", "ﾚｲﾉﾙｽﾞ数", "流速", "", "ずり応力", "自由Hb", "溶血率" };
            グラフ切替リスト流速1 = new List<string> { "圧損失", "摩擦係数", "ﾚｲﾉﾙｽﾞ数", "流量", "", "ずり応力", "自由Hb", "溶血率" };
            グラフ切替リスト圧力1 = new List<string> { "圧損失", "摩擦係数", "ﾚｲﾉﾙｽﾞ数", "流速", "流量", "ずり応力", "自由Hb", "溶血率" };
        }

        // The eight toggle buttons; グラフ作成の開始 colours the one at グラフ作成ボタン番号 red and the rest
        // yellow.
        グラフ切り替えボタンリスト = new List<GameObject> { グラフ切り替えボタン1, グラフ切り替えボタン2, グラフ切り替えボタン3,
                                                            グラフ切り替えボタン4, グラフ切り替えボタン5, グラフ切り替えボタン6,
                                                            グラフ切り替えボタン7, グラフ切り替えボタン8 };

        グラフ切り替え用リスト = new List<TextMeshProUGUI> { グラフ切り替えボタン1Text,グラフ切り替えボタン2Text,グラフ切り替えボタン3Text,
                                                            グラフ切り替えボタン4Text,グラフ切り替えボタン5Text,グラフ切り替えボタン6Text,
                                                            グラフ切り替えボタン7Text,グラフ切り替えボタン8Text };

        // Fluid and temperature buttons, indexed like 流体状態[0] and 流体状態[1]. Their colours double as
        // the selection state that 流体設定適用 reads back.
        流体選択ボタンリスト = new List<GameObject> { 水選択ボタン, 空気選択ボタン, 血液選択ボタン };
        流体温度ボタンリスト = new List<GameObject> { 温度0度ボタン, 温度25度ボタン, 温度40度ボタン, 温度100度ボタン };

        圧力結果ボタンリスト = new List<GameObject> { 圧力結果ボタン1, 圧力結果ボタン2, 圧力結果ボタン3, 圧力結果ボタン4, 圧力結果ボタン5, 圧力結果ボタン6 };

        流量結果ボタンリスト = new List<GameObject> { 流量結果ボタン1, 流量結果ボタン2, 流量結果ボタン3, 流量結果ボタン4, 流量結果ボタン5, 流量結果ボタン6 };

        流速結果ボタンリスト = new List<GameObject> { 流速結果ボタン1, 流速結果ボタン2, 流速結果ボタン3, 流速結果ボタン4, 流速結果ボタン5 };

        // Nine save slots; the button at index i stands for slot i + 1 in the ES3 key names.
        設定保存ボタンリスト = new List<GameObject> { 保存1, 保存2, 保存3, 保存4, 保存5, 保存6, 保存7, 保存8, 保存9 };

        設定保存ボタンTextリスト = new List<TextMeshProUGUI> { 保存Text1, 保存Text2, 保存Text3, 保存Text4, 保存Text5, 保存Text6, 保存Text7, 保存Text8, 保存Text9 };

        // Lumen state labels and their toggles, indexed 0–5 for lumens 1–6; 管情報オン and 管情報オフ
        // receive these indices.
        管オンオフリスト = new List<TextMeshProUGUI> { 管1Text, 管2Text, 管3Text, 管4Text, 管5Text, 管6Text };

        管オンリスト = new List<GameObject> { 管1オン, 管2オン, 管3オン, 管4オン, 管5オン, 管6オン };

        管オフリスト = new List<GameObject> { 管1オフ, 管2オフ, 管3オフ, 管4オフ, 管5オフ, 管6オフ };

        // Needs 管オンオフリスト and the toggle lists built just above, which it indexes 0–5.
        管情報読み込み();
        // Snapshots the lumen fields into lists; from here on パネル決定 writes both, keeping them
        // equal.
        管内径リスト = new List<float> { 管1内径, 管2内径, 管3内径, 管4内径, 管5内径, 管6内径 };
        管内径単位リスト = new List<string> { 管1内径単位, 管2内径単位, 管3内径単位, 管4内径単位, 管5内径単位, 管6内径単位 };
        管長さリスト = new List<float> { 管1長さ, 管2長さ, 管3長さ, 管4長さ, 管5長さ, 管6長さ };
        管長さ単位リスト = new List<string> { 管1長さ単位, 管2長さ単位, 管3長さ単位, 管4長さ単位, 管5長さ単位, 管6長さ単位 };
        管曲率半径リスト = new List<float> { 管1曲率半径, 管2曲率半径, 管3曲率半径, 管4曲率半径, 管5曲率半径, 管6曲率半径 };
        管曲率半径単位リスト = new List<string> { 管1曲率半径単位, 管2曲率半径単位, 管3曲率半径単位, 管4曲率半径単位, 管5曲率半径単位, 管6曲率半径単位 };
        管曲率角度リスト = new List<float> { 管1曲率角度, 管2曲率角度, 管3曲率角度, 管4曲率角度, 管5曲率角度, 管6曲率角度 };
        管絶対粗度リスト = new List<float> { 管1絶対粗度, 管2絶対粗度, 管3絶対粗度, 管4絶対粗度, 管5絶対粗度, 管6絶対粗度 };

        管内径Textリスト = new List<TextMeshProUGUI> { 管1内径Text, 管2内径Text, 管3内径Text, 管4内径Text, 管5内径Text, 管6内径Text };
        管長さTextリスト = new List<TextMeshProUGUI> { 管1長さText, 管2長さText, 管3長さText, 管4長さText, 管5長さText, 管6長さText };
        管曲率半径Textリスト = new List<TextMeshProUGUI> { 管1曲率半径Text, 管2曲率半径Text, 管3曲率半径Text, 管4曲率半径Text, 管5曲率半径Text, 管6曲率半径Text };
        管曲率角度Textリスト = new List<TextMeshProUGUI> { 管1曲率角度Text, 管2曲率角度Text, 管3曲率角度Text, 管4曲率角度Text, 管5曲率角度Text, 管6曲率角度Text };
        管絶対粗度Textリスト = new List<TextMeshProUGUI> { 管1絶対粗度Text, 管2絶対粗度Text, 管3絶対粗度Text, 管4絶対粗度Text, 管5絶対粗度Text, 管6絶対粗度Text };

        // Start with only the main screen visible. 流量パネル is left to パネル反映, which hides all three
        // driver panels and reopens the one for 選択変数.
        設定変更Canvas.SetActive(false);
        流速パネル.SetActive(false);
        圧力パネル.SetActive(false);
        解析設定キャンバス.SetActive(false);
        ヒントCanvas.SetActive(false);
        タイトルキャンバス.SetActive(false);
        設定保存キャンバス.SetActive(false);
        グラフ表示パネル.SetActive(false);
        データ出力パネル.SetActive(false);
        設定保存確認キャンバス.SetActive(false);
        複数管腔キャンバス.SetActive(false);

        // First calculation with the loaded settings; it also fills every result label.
        パネル反映();
    }

    /// <summary>
    /// Recomputes everything from the current inputs and redraws the main screen; it runs after any
    /// input, unit, lumen or fluid change. It converts inputs through 計算処理用.単位変換, derives the two
    /// non-driver variables, and computes losses for the main lumen and, when any side lumen is on,
    /// for every switched-on lumen. It then writes shear, hemolysis and the total loss, and finally
    /// saves through データ一時保存.
    /// </summary>
    public void パネル反映()
    {

        内径Text.text = 内径.ToString() + " " + 内径単位;

        長さText.text = 長さ.ToString() + " " + 長さ単位;

        // A zero bend angle means no bend, whatever radius is stored; パネル決定 sets the angle to 0
        // when the radius is entered as exactly "0".
        if (曲率角度 == 0)
        {
            if (言語設定 == "EN")
            {
                曲率Text.text = "Non";
            }
            else
            {
                曲率Text.text = "なし";
            }
        }
        else
        {
            曲率Text.text = 曲率半径.ToString() + " " + 曲率半径単位 + "  " + 曲率角度.ToString() + " °";
        }
        // Roughness has no unit choice: its editor hides every unit button, and this label always
        // reads mm.
        絶対粗度Text.text = 絶対粗度.ToString() + "mm";
        密度Text.text = 密度.ToString() + " " + 密度単位;

        動粘度Text.text = 動粘度.ToString() + " " + 動粘度単位;

        流量Text.text = 流量.ToString() + " " + 流量単位;

        流速Text.text = 流速.ToString() + " " + 流速単位;

        圧力Text.text = 圧力.ToString() + " " + 圧力単位;


        // 単位の色を元に戻す //
        流量ボタン.GetComponent<Image>().color = new Color32(255, 255, 125, 255);
        流速ボタン.GetComponent<Image>().color = new Color32(255, 255, 125, 255);
        圧力ボタン.GetComponent<Image>().color = new Color32(255, 255, 125, 255);

        // Hide all three driver panels; the branch below reopens the one that matches 選択変数.
        流量パネル.SetActive(false);
        流速パネル.SetActive(false);
        圧力パネル.SetActive(false);

        // Must run before anything reads 計算処理用's inputs. The graph loops use the same pattern of
        // setting a field here and calling 単位変換 before reading from 計算処理用.
        計算処理用.単位変換();

        // Clear slots 1–3 and the flow texts so that a branch which does not fill a slot leaves it
        // blank rather than stale from an earlier driver.
        その他項目1.text = "";
        その他項目1値.text = "";
        その他項目2.text = "";
        その他項目2値.text = "";
        その他項目3.text = "";
        その他項目3値.text = "";
        レイノルズ数Text.text = "---";
        流れの状態Text.text = "---";

        // Refreshes the fluid label and the lumen panel before computing; 流体状態表示 also calls
        // データ一時保存.
        流体状態表示();
        管情報読み込み();

        // Flow-rate driver. Velocity follows from the flow rate, then the main loss. With any side
        // lumen on, 流量から副管腔のデータ算出 replaces 合計圧損失 with the main-plus-lumens total.
        if (選択変数 == "流量")
        {

            流量ボタン.GetComponent<Image>().color = new Color32(255, 0, 0, 255);

            流量パネル.SetActive(true);

            計算処理用.流速 = 計算処理用.流量から流速を計算する(計算処理用.流量);

            if (言語設定 == "EN")
            {
                その他項目3.text = "Velocity";
            }
            else
            {
                その他項目3.text = "メイン流速";
            }
            その他項目3値.text = 有効数字4桁(流速変換(計算処理用.流速, 結果用流速単位)) + " " + 結果用流速単位;

            流量圧損失計算();

            // The six lumen texts joined are "xxxxxx" only when every lumen is off; any "O"
            // selects the multi-lumen path.
            if (管1Text.text + 管2Text.text + 管3Text.text + 管4Text.text + 管5Text.text + 管6Text.text != "xxxxxx")
            {
                計算処理用.複数管腔用管腔準備();
                // 流量から副管腔のデータ算出 overwrites 計算処理用.流速 with each lumen's velocity. The main velocity
                // is therefore parked in メイン流速 and put back afterwards for the Mach, shear and
                // display steps below.
                計算処理用.メイン流速 = 計算処理用.流速;
                流量から副管腔のデータ算出();
                計算処理用.流速 = 計算処理用.メイン流速;
            }

            計算処理用.算出圧力();

            if (言語設定 == "EN")
            {
                その他項目1.text = "P. Grad.";
            }
            else
            {
                その他項目1.text = "圧較差";
            }
            その他項目1値.text = 有効数字4桁(圧力変換(計算処理用.圧力, 結果用圧力単位)) + " " + 結果用圧力単位;

            // Total loss in the chosen result unit; e.g. 1333.22 Pa shown in mmHg becomes 10.
            圧損失Text.text = 有効数字4桁(圧力変換(計算処理用.合計圧損失, 結果用圧力単位)) + " " + 結果用圧力単位;
        }
        else if (選択変数 == "流速")
        {
            // Velocity driver: the same steps as the flow branch with the roles swapped, deriving
            // flow rate from the entered velocity and showing it in slot 3.
            流速ボタン.GetComponent<Image>().color = new Color32(255, 0, 0, 255);

            流速パネル.SetActive(true);

            計算処理用.流量 = 計算処理用.流速から流量を計算する(計算処理用.流速);

            if (言語設定 == "EN")
            {
                その他項目3.text = "Flow Rate";
            }
            else
            {
                その他項目3.text = "流量";
            }
            その他項目3値.text = 有効数字4桁(流量変換(計算処理用.流量, 結果用流量単位)) + " " + 結果用流量単位;

            流速圧損失計算();

            if (管1Text.text + 管2Text.text + 管3Text.text + 管4Text.text + 管5Text.text + 管6Text.text != "xxxxxx")
            {
                計算処理用.複数管腔用管腔準備();
                計算処理用.メイン流速 = 計算処理用.流速;
                流量から副管腔のデータ算出();
                計算処理用.流速 = 計算処理用.メイン流速;
            }

            計算処理用.算出圧力();


            if (言語設定 == "EN")
            {
                その他項目1.text = "P. Grad.";
            }
            else
            {
                その他項目1.text = "圧較差";
            }
            その他項目1値.text = 有効数字4桁(圧力変換(計算処理用.圧力, 結果用圧力単位)) + " " + 結果用圧力単位;

            圧損失Text.text = 有効数字4桁(圧力変換(計算処理用.合計圧損失, 結果用圧力単位)) + " " + 結果用圧力単位;
        }
        else if (選択変数 == "圧力")     // 最後が圧力モードのときの処理
        {
            // Pressure driver. The available pressure difference fixes the velocity, so the
            // boundary check and the velocity search in 計算処理用 run first. Flow rate and Reynolds
            // number then follow from that velocity.
            圧力ボタン.GetComponent<Image>().color = new Color32(255, 0, 0, 255);

            圧力パネル.SetActive(true);

            // Runs before 圧力からの流速判定 in every pressure path, including both pressure sweeps.
            計算処理用.圧力圧損失_境界値検出(計算処理用.内径);

            計算処理用.圧力からの流速判定(計算処理用.圧力, 計算処理用.内径);

            計算処理用.流量 = 計算処理用.流速から流量を計算する(計算処理用.流速);

            計算処理用.レイノルズ数を計算する(計算処理用.流速, 計算処理用.内径);

            流量流速の圧損失計算();

            if (管1Text.text + 管2Text.text + 管3Text.text + 管4Text.text + 管5Text.text + 管6Text.text != "xxxxxx")
            {
                // The main geometry fields are backed up around 複数管腔圧計算 and restored afterwards,
                // so the main-lumen inputs on screen come back unchanged. Velocity and Reynolds
                // number are then recomputed from the flow rate left in 計算処理用.流量.
                メイン管腔BU();
                計算処理用.複数管腔圧計算();
                計算処理用.流速 = 計算処理用.流量から流速を計算する(計算処理用.流量);
                計算処理用.レイノルズ数を計算する(計算処理用.流速, 計算処理用.内径);
                // This raw total is replaced by the formatted total at the end of this branch.
                圧損失Text.text = 計算処理用.合計圧損失.ToString();
                メイン管腔復元();
            }

            if (言語設定 == "EN")
            {
                その他項目1.text = "Flow Rate";
            }
            else
            {
                その他項目1.text = "流量";
            }
            その他項目1値.text = 有効数字4桁(流量変換(計算処理用.流量, 結果用流量単位)) + " " + 結果用流量単位;

            if (言語設定 == "EN")
            {
                その他項目3.text = "Velosity";
            }
            else
            {
                その他項目3.text = "流速";
            }
            その他項目3値.text = 有効数字4桁(流速変換(計算処理用.流速, 結果用流速単位)) + " " + 結果用流速単位;

            if (言語設定 == "EN")
            {
                その他項目2.text = "Friction Coeff.";
            }
            else
            {
                その他項目2.text = "摩擦係数";
            }
            // Only the pressure driver fills the friction slot here; the flow and velocity
            // branches fill it inside 流量流速の圧損失計算.
            その他項目2値.text = 有効数字4桁(計算処理用.摩擦係数);

            圧損失Text.text = 有効数字4桁(圧力変換(計算処理用.合計圧損失, 結果用圧力単位)) + " " + 結果用圧力単位;
        }
        // The Mach warning uses the main-lumen velocity in m/s, which every branch above leaves in
        // 計算処理用.流速.
        マッハ警告表示(計算処理用.流速);

        // Shear is computed after the branches so that it uses the final main velocity. It is
        // shown in Pa with no unit conversion.
        計算処理用.ずり応力算出();
        if (言語設定 == "EN")
        {
            その他項目4.text = "Shear";
        }
        else
        {
            その他項目4.text = "ずり応力";
        }
        その他項目4値.text = 有効数字4桁(計算処理用.ずり応力) + " Pa";

        // Hemolysis figures appear only when 計算処理用.密度 exceeds 900; otherwise slot 5 and the risk
        // label are cleared in the else branch.
        if (計算処理用.密度 > 900)
        {

            if (言語設定 == "EN")
            {
                その他項目5.text = "Hemo %";
            }
            else
            {
                その他項目5.text = "溶血率";
            }

            // With side lumens on, free hemoglobin and hemolysis are sums over the main lumen and
            // all six lumen fields. In flow and velocity modes, 流量から副管腔のデータ算出 zeroes every lumen's
            // fields before filling the switched-on ones, so lumens that are off add 0.
            if (管1Text.text + 管2Text.text + 管3Text.text + 管4Text.text + 管5Text.text + 管6Text.text != "xxxxxx")
            {
                計算処理用.自由ヘモグロビン量 = 計算処理用.メイン自由ヘモグロビン量 + 計算処理用.管1自由ヘモグロビン量 + 計算処理用.管2自由ヘモグロビン量 +
                                             計算処理用.管3自由ヘモグロビン量 + 計算処理用.管4自由ヘモグロビン量 + 計算処理用.管5自由ヘモグロビン量 +
                                             計算処理用.管6自由ヘモグロビン量;
                計算処理用.溶血率 = 計算処理用.メイン溶血率 + 計算処理用.管1溶血率 + 計算処理用.管2溶血率 + 計算処理用.管3溶血率 +
                計算処理用.管4溶血率 + 計算処理用.管5溶血率 + 計算処理用.管6溶血率;
            }
            その他項目5値.text = 有効数字4桁(計算処理用.溶血率) + " %";

            // Risk bands on the free hemoglobin total: below 0.03 is normal, below 0.06 mild,
            // below 0.1 moderate, and anything else severe. For example, 0.045 falls in the mild
            // band.
            if (計算処理用.自由ヘモグロビン量 < 0.03f)
            {
                if (言語設定 == "EN")
                {
                    溶血リスクText.text = "normal";
                }
                else
                {
                    溶血リスクText.text = "正常範囲";
                }
            }
            else if (計算処理用.自由ヘモグロビン量 < 0.06f)
            {
                if (言語設定 == "EN")
                {
                    溶血リスクText.text = "mild";
                }
                else
                {
                    溶血リスクText.text = "軽度溶血";
                }
            }
            else if (計算処理用.自由ヘモグロビン量 < 0.1f)
            {
                if (言語設定 == "EN")
                {
                    溶血リスクText.text = "moderate";
                }
                else
                {
                    溶血リスクText.text = "中等度溶血";
                }
            }
            else
            {
                if (言語設定 == "EN")
                {
                    溶血リスクText.text = "severe";
                }
                else
                {
                    溶血リスクText.text = "重度溶血";
                }
            }
        }
        else
        {
            その他項目5.text = "";
            その他項目5値.text = "";
            溶血リスクText.text = "";
        }

        // A negative 算出圧損失 is the -1 marker from レイノルズ数による圧損失の算出 and overrides whatever text the
        // branch wrote. With all lumens off, the single-lumen value is written here; multi-lumen
        // totals keep the branch's text.
        if (算出圧損失 < 0)
        {
            if (言語設定 == "EN")
            {
                圧損失Text.text = "Not Calculable";
            }
            else
            {
                圧損失Text.text = "計算不可";
            }
        }
        else if (管1Text.text + 管2Text.text + 管3Text.text + 管4Text.text + 管5Text.text + 管6Text.text == "xxxxxx")
        {
            圧損失Text.text = 有効数字4桁(圧力変換(算出圧損失, 結果用圧力単位)) + 結果用圧力単位;

        }
        // Saves after every refresh, so the stored state follows each change.
        データ管理用.データ一時保存();
    }

    /// <summary>
    /// Shared tail of the loss calculation. It shows the Reynolds number already held in 計算処理用,
    /// computes friction and loss, and copies the loss into 計算処理用.合計圧損失 as the single-lumen total.
    /// Callers must compute the Reynolds number first.
    /// </summary>
    public void 流量流速の圧損失計算()
    {
        レイノルズ数Text.text = 有効数字4桁(計算処理用.レイノルズ数);

        レイノルズ数による圧損失の算出();
        // Set here as the single-lumen total; the multi-lumen steps that follow in パネル反映 overwrite
        // it with the summed total.
        計算処理用.合計圧損失 = 算出圧損失;

        if (言語設定 == "EN")
        {
            その他項目2.text = "Friction Coeff.";
        }
        else
        {
            その他項目2.text = "摩擦係数";
        }

        その他項目2値.text = 有効数字4桁(計算処理用.摩擦係数);


    }

    /// <summary>
    /// Builds the graph series by sweeping the driver over グラフ開始値 + グラフ間隔値 × i for i from 0 to
    /// データポイント数 − 1, recomputing every result at each point. It then captions the eight toggle
    /// buttons for the driver and draws the first graph. For example, start 10, end 100 and
    /// interval 30 give four points: 10, 40, 70 and 100.
    /// </summary>
    public void グラフ作成用データ作成開始()
    {
        // Fresh lists for each sweep, so a series never carries points from an earlier graph.
        流速リスト = new List<float>();
        流量リスト = new List<float>();
        圧力リスト = new List<float>();
        摩擦係数リスト = new List<float>();
        レイノルズ圧損失リスト = new List<float>();
        ベンド圧損失リスト = new List<float>();
        圧力損失リスト = new List<float>();
        ずり応力リスト = new List<float>();
        自由ヘモグロビン量リスト = new List<float>();
        溶血率リスト = new List<float>();
        レイノルズ数リスト = new List<float>();

        メイン流速リスト = new List<float>();
        メインレイノルズ数リスト = new List<float>();
        メイン摩擦係数リスト = new List<float>();
        メインレイノルズ圧損失リスト = new List<float>();
        メインベンド圧損失リスト = new List<float>();
        メイン圧力損失リスト = new List<float>();
        メインずり応力リスト = new List<float>();
        メイン自由ヘモグロビン量リスト = new List<float>();
        メイン溶血率リスト = new List<float>();

        // Lumen lists are recreated only for lumens that are on. The Add calls below are guarded
        // by the same test, so each list holds one entry per point.
        if (管1Text.text != "x")
        {
            管1流速リスト = new List<float>();
            管1レイノルズ数リスト = new List<float>();
            管1摩擦係数リスト = new List<float>();
            管1レイノルズ圧損失リスト = new List<float>();
            管1ベンド圧損失リスト = new List<float>();
            管1圧力損失リスト = new List<float>();
            管1ずり応力リスト = new List<float>();
            管1自由ヘモグロビン量リスト = new List<float>();
            管1溶血率リスト = new List<float>();
        }

        if (管2Text.text != "x")
        {
            管2流速リスト = new List<float>();
            管2レイノルズ数リスト = new List<float>();
            管2摩擦係数リスト = new List<float>();
            管2レイノルズ圧損失リスト = new List<float>();
            管2ベンド圧損失リスト = new List<float>();
            管2圧力損失リスト = new List<float>();
            管2ずり応力リスト = new List<float>();
            管2自由ヘモグロビン量リスト = new List<float>();
            管2溶血率リスト = new List<float>();
        }

        if (管3Text.text != "x")
        {
            管3流速リスト = new List<float>();
            管3レイノルズ数リスト = new List<float>();
            管3摩擦係数リスト = new List<float>();
            管3レイノルズ圧損失リスト = new List<float>();
            管3ベンド圧損失リスト = new List<float>();
            管3圧力損失リスト = new List<float>();
            管3ずり応力リスト = new List<float>();
            管3自由ヘモグロビン量リスト = new List<float>();
            管3溶血率リスト = new List<float>();
        }

        if (管4Text.text != "x")
        {
            管4流速リスト = new List<float>();
            管4レイノルズ数リスト = new List<float>();
            管4摩擦係数リスト = new List<float>();
            管4レイノルズ圧損失リスト = new List<float>();
            管4ベンド圧損失リスト = new List<float>();
            管4圧力損失リスト = new List<float>();
            管4ずり応力リスト = new List<float>();
            管4自由ヘモグロビン量リスト = new List<float>();
            管4溶血率リスト = new List<float>();
        }

        if (管5Text.text != "x")
        {
            管5流速リスト = new List<float>();
            管5レイノルズ数リスト = new List<float>();
            管5摩擦係数リスト = new List<float>();
            管5レイノルズ圧損失リスト = new List<float>();
            管5ベンド圧損失リスト = new List<float>();
            管5圧力損失リスト = new List<float>();
            管5ずり応力リスト = new List<float>();
            管5自由ヘモグロビン量リスト = new List<float>();
            管5溶血率リスト = new List<float>();
        }

        if (管6Text.text != "x")
        {
            管6流速リスト = new List<float>();
            管6レイノルズ数リスト = new List<float>();
            管6摩擦係数リスト = new List<float>();
            管6レイノルズ圧損失リスト = new List<float>();
            管6ベンド圧損失リスト = new List<float>();
            管6圧力損失リスト = new List<float>();
            管6ずり応力リスト = new List<float>();
            管6自由ヘモグロビン量リスト = new List<float>();
            管6溶血率リスト = new List<float>();
        }

        switch (現在の設定内容)
        {
            case "流量":
                for (int i = 0; i < データポイント数; i++)
                {
                    // Sets this class's input to the point value and calls 単位変換, so that 計算処理用.流量
                    // holds the same point for the series.
                    流量 = グラフ開始値 + グラフ間隔値 * i;
                    計算処理用.単位変換();
                    流量リスト.Add(計算処理用.流量);
                    計算処理用.流量から流速を計算する(計算処理用.流量);
                    流速リスト.Add(計算処理用.流速);

                    if (管1Text.text + 管2Text.text + 管3Text.text + 管4Text.text + 管5Text.text + 管6Text.text != "xxxxxx")
                    {

                        // Multi-lumen point. The main lumen is computed first and its values are
                        // saved into 計算処理用's メイン fields and the running totals. 流量から副管腔のデータ算出 then
                        // fills the lumen fields, which are added to the totals below.
                        計算処理用.複数管腔用管腔準備();
                        計算処理用.流量から流速を計算する(計算処理用.流量);
                        メイン流速リスト.Add(計算処理用.流速);
                        計算処理用.レイノルズ数を計算する(計算処理用.流速, 計算処理用.内径);
                        計算処理用.メインレイノルズ = 計算処理用.レイノルズ数;
                        メインレイノルズ数リスト.Add(計算処理用.メインレイノルズ);
                        レイノルズ数による圧損失の算出();
                        計算処理用.メイン摩擦係数 = 計算摩擦係数;
                        メイン摩擦係数リスト.Add(計算摩擦係数);
                        計算処理用.メイン圧損失 = 計算処理用.総合圧損失;
                        計算処理用.メインレイノルズ圧損失 = 計算処理用.圧損失;
                        計算処理用.メインベンド圧損失 = 計算処理用.ベンド圧損失;
                        メインレイノルズ圧損失リスト.Add(圧力変換(計算処理用.メインレイノルズ圧損失, 結果用圧力単位));
                        メインベンド圧損失リスト.Add(圧力変換(計算処理用.メインベンド圧損失, 結果用圧力単位));
                        メイン圧力損失リスト.Add(圧力変換(計算処理用.メイン圧損失, 結果用圧力単位));
                        // Running totals start at the main lumen's losses; each lumen block below
                        // adds its own.
                        一時合計圧損失 = 計算処理用.メイン圧損失;
                        一時合計レイノルズ圧損失 = 計算処理用.メインレイノルズ圧損失;
                        一時合計ベンド圧損失 = 計算処理用.メインベンド圧損失;
                        計算処理用.算出圧力();
                        計算処理用.ずり応力算出();
                        計算処理用.メインずり応力 = 計算処理用.ずり応力;
                        計算処理用.メイン自由ヘモグロビン量 = 計算処理用.自由ヘモグロビン量;
                        計算処理用.メイン溶血率 = 計算処理用.溶血率;
                        メインずり応力リスト.Add(計算処理用.ずり応力);
                        メイン自由ヘモグロビン量リスト.Add(計算処理用.自由ヘモグロビン量);
                        メイン溶血率リスト.Add(計算処理用.溶血率);

                        レイノルズ数リスト.Add(計算処理用.レイノルズ数);
                        摩擦係数リスト.Add(計算摩擦係数);
                        圧力リスト.Add(計算処理用.圧力);
                        ずり応力リスト.Add(計算処理用.ずり応力);


                        // Recomputes the main lumen and every lumen that is on from 計算処理用.流量; that
                        // method zeroes the lumen loss, shear and hemolysis fields first.
                        流量から副管腔のデータ算出();
                        // Each lumen adds one entry per list. Velocity and losses are converted to
                        // the result units here, while Reynolds number, friction, shear and
                        // hemolysis are stored as computed.
                        if (管1Text.text != "x")
                        {
                            管1流速リスト.Add(流速変換(計算処理用.管1流速, 結果用流速単位));
                            管1レイノルズ数リスト.Add(計算処理用.管1レイノルズ);
                            管1摩擦係数リスト.Add(計算処理用.管1摩擦係数);
                            管1レイノルズ圧損失リスト.Add(圧力変換(計算処理用.管1レイノルズ圧損失, 結果用圧力単位));
                            管1ベンド圧損失リスト.Add(圧力変換(計算処理用.管1ベンド圧損失, 結果用圧力単位));
                            管1圧力損失リスト.Add(圧力変換(計算処理用.管1圧損失, 結果用圧力単位));
                            管1ずり応力リスト.Add(計算処理用.管1ずり応力);
                            管1自由ヘモグロビン量リスト.Add(計算処理用.管1自由ヘモグロビン量);
                            管1溶血率リスト.Add(計算処理用.管1溶血率);
                            一時合計圧損失 = 一時合計圧損失 + 計算処理用.管1圧損失;
                            一時合計レイノルズ圧損失 = 一時合計レイノルズ圧損失 + 計算処理用.管1レイノルズ圧損失;
                            一時合計ベンド圧損失 = 一時合計ベンド圧損失 + 計算処理用.管1ベンド圧損失;
                        }

                        if (管2Text.text != "x")
                        {
                            管2流速リスト.Add(流速変換(計算処理用.管2流速, 結果用流速単位));
                            管2レイノルズ数リスト.Add(計算処理用.管2レイノルズ);
                            管2摩擦係数リスト.Add(計算処理用.管2摩擦係数);
                            管2レイノルズ圧損失リスト.Add(圧力変換(計算処理用.管2レイノルズ圧損失, 結果用圧力単位));
                            管2ベンド圧損失リスト.Add(圧力変換(計算処理用.管2ベンド圧損失, 結果用圧力単位));
                            管2圧力損失リスト.Add(圧力変換(計算処理用.管2圧損失, 結果用圧力単位));
                            管2ずり応力リスト.Add(計算処理用.管2ずり応力);
                            管2自由ヘモグロビン量リスト.Add(計算処理用.管2自由ヘモグロビン量);
                            管2溶血率リスト.Add(計算処理用.管2溶血率);
                            一時合計圧損失 = 一時合計圧損失 + 計算処理用.管2圧損失;
                            一時合計レイノルズ圧損失 = 一時合計レイノルズ圧損失 + 計算処理用.管2レイノルズ圧損失;
                            一時合計ベンド圧損失 = 一時合計ベンド圧損失 + 計算処理用.管2ベンド圧損失;
                        }

                        if (管3Text.text != "x")
                        {
                            管3流速リスト.Add(流速変換(計算処理用.管3流速, 結果用流速単位));
                            管3レイノルズ数リスト.Add(計算処理用.管3レイノルズ);
                            管3摩擦係数リスト.Add(計算処理用.管3摩擦係数);
                            管3レイノルズ圧損失リスト.Add(圧力変換(計算処理用.管3レイノルズ圧損失, 結果用圧力単位));
                            管3ベンド圧損失リスト.Add(圧力変換(計算処理用.管3ベンド圧損失, 結果用圧力単位));
                            管3圧力損失リスト.Add(圧力変換(計算処理用.管3圧損失, 結果用圧力単位));
                            管3ずり応力リスト.Add(計算処理用.管3ずり応力);
                            管3自由ヘモグロビン量リスト.Add(計算処理用.管3自由ヘモグロビン量);
                            管3溶血率リスト.Add(計算処理用.管3溶血率);
                            一時合計圧損失 = 一時合計圧損失 + 計算処理用.管3圧損失;
                            一時合計レイノルズ圧損失 = 一時合計レイノルズ圧損失 + 計算処理用.管3レイノルズ圧損失;
                            一時合計ベンド圧損失 = 一時合計ベンド圧損失 + 計算処理用.管3ベンド圧損失;
                        }

                        if (管4Text.text != "x")
                        {
                            管4流速リスト.Add(流速変換(計算処理用.管4流速, 結果用流速単位));
                            管4レイノルズ数リスト.Add(計算処理用.管4レイノルズ);
                            管4摩擦係数リスト.Add(計算処理用.管4摩擦係数);
                            管4レイノルズ圧損失リスト.Add(圧力変換(計算処理用.管4レイノルズ圧損失, 結果用圧力単位));
                            管4ベンド圧損失リスト.Add(圧力変換(計算処理用.管4ベンド圧損失, 結果用圧力単位));
                            管4圧力損失リスト.Add(圧力変換(計算処理用.管4圧損失, 結果用圧力単位));
                            管4ずり応力リスト.Add(計算処理用.管4ずり応力);
                            管4自由ヘモグロビン量リスト.Add(計算処理用.管4自由ヘモグロビン量);
                            管4溶血率リスト.Add(計算処理用.管4溶血率);
                            一時合計圧損失 = 一時合計圧損失 + 計算処理用.管4圧損失;
                            一時合計レイノルズ圧損失 = 一時合計レイノルズ圧損失 + 計算処理用.管4レイノルズ圧損失;
                            一時合計ベンド圧損失 = 一時合計ベンド圧損失 + 計算処理用.管4ベンド圧損失;
                        }

                        if (管5Text.text != "x")
                        {
                            管5流速リスト.Add(流速変換(計算処理用.管5流速, 結果用流速単位));
                            管5レイノルズ数リスト.Add(計算処理用.管5レイノルズ);
                            管5摩擦係数リスト.Add(計算処理用.管5摩擦係数);
                            管5レイノルズ圧損失リスト.Add(圧力変換(計算処理用.管5レイノルズ圧損失, 結果用圧力単位));
                            管5ベンド圧損失リスト.Add(圧力変換(計算処理用.管5ベンド圧損失, 結果用圧力単位));
                            管5圧力損失リスト.Add(圧力変換(計算処理用.管5圧損失, 結果用圧力単位));
                            管5ずり応力リスト.Add(計算処理用.管5ずり応力);
                            管5自由ヘモグロビン量リスト.Add(計算処理用.管5自由ヘモグロビン量);
                            管5溶血率リスト.Add(計算処理用.管5溶血率);
                            一時合計圧損失 = 一時合計圧損失 + 計算処理用.管5圧損失;
                            一時合計レイノルズ圧損失 = 一時合計レイノルズ圧損失 + 計算処理用.管5レイノルズ圧損失;
                            一時合計ベンド圧損失 = 一時合計ベンド圧損失 + 計算処理用.管5ベンド圧損失;
                        }

                        if (管6Text.text != "x")
                        {
                            管6流速リスト.Add(流速変換(計算処理用.管6流速, 結果用流速単位));
                            管6レイノルズ数リスト.Add(計算処理用.管6レイノルズ);
                            管6摩擦係数リスト.Add(計算処理用.管6摩擦係数);
                            管6レイノルズ圧損失リスト.Add(圧力変換(計算処理用.管6レイノルズ圧損失, 結果用圧力単位));
                            管6ベンド圧損失リスト.Add(圧力変換(計算処理用.管6ベンド圧損失, 結果用圧力単位));
                            管6圧力損失リスト.Add(圧力変換(計算処理用.管6圧損失, 結果用圧力単位));
                            管6ずり応力リスト.Add(計算処理用.管6ずり応力);
                            管6自由ヘモグロビン量リスト.Add(計算処理用.管6自由ヘモグロビン量);
                            管6溶血率リスト.Add(計算処理用.管6溶血率);
                            一時合計圧損失 = 一時合計圧損失 + 計算処理用.管6圧損失;
                            一時合計レイノルズ圧損失 = 一時合計レイノルズ圧損失 + 計算処理用.管6レイノルズ圧損失;
                            一時合計ベンド圧損失 = 一時合計ベンド圧損失 + 計算処理用.管6ベンド圧損失;
                        }

                        // Aggregate series for this point: sums over the main lumen and all six
                        // lumen fields of 計算処理用.
                        レイノルズ圧損失リスト.Add(計算処理用.メインレイノルズ圧損失 + 計算処理用.管1レイノルズ圧損失 + 計算処理用.管2レイノルズ圧損失
                            + 計算処理用.管3レイノルズ圧損失 + 計算処理用.管4レイノルズ圧損失 + 計算処理用.管5レイノルズ圧損失 + 計算処理用.管6レイノルズ圧損失);
                        ベンド圧損失リスト.Add(計算処理用.メインベンド圧損失 + 計算処理用.管1ベンド圧損失 + 計算処理用.管2ベンド圧損失 + 計算処理用.管3ベンド圧損失
                            + 計算処理用.管4ベンド圧損失 + 計算処理用.管5ベンド圧損失 + 計算処理用.管6ベンド圧損失);
                        圧力損失リスト.Add(計算処理用.メイン圧損失 + 計算処理用.管1圧損失 + 計算処理用.管2圧損失 + 計算処理用.管3圧損失
                            + 計算処理用.管4圧損失 + 計算処理用.管5圧損失 + 計算処理用.管6圧損失);
                        自由ヘモグロビン量リスト.Add(計算処理用.メイン自由ヘモグロビン量 + 計算処理用.管1自由ヘモグロビン量 + 計算処理用.管2自由ヘモグロビン量
                            + 計算処理用.管3自由ヘモグロビン量 + 計算処理用.管4自由ヘモグロビン量 + 計算処理用.管5自由ヘモグロビン量 + 計算処理用.管6自由ヘモグロビン量);
                        溶血率リスト.Add(計算処理用.メイン溶血率 + 計算処理用.管1溶血率 + 計算処理用.管2溶血率 + 計算処理用.管3溶血率 + 計算処理用.管4溶血率
                            + 計算処理用.管5溶血率 + 計算処理用.管6溶血率);
                    }

                    else
                    {
                        // Single lumen: every value comes from one Reynolds-based calculation at
                        // the main geometry.
                        計算処理用.レイノルズ数を計算する(計算処理用.流速, 計算処理用.内径);
                        レイノルズ数リスト.Add(計算処理用.レイノルズ数);
                        レイノルズ数による圧損失の算出();
                        摩擦係数リスト.Add(計算摩擦係数);
                        レイノルズ圧損失リスト.Add(計算処理用.圧損失);
                        ベンド圧損失リスト.Add(計算処理用.ベンド圧損失);
                        圧力損失リスト.Add(計算処理用.総合圧損失);
                        計算処理用.算出圧力();
                        圧力リスト.Add(計算処理用.圧力);
                        計算処理用.ずり応力算出();
                        ずり応力リスト.Add(計算処理用.ずり応力);
                        自由ヘモグロビン量リスト.Add(計算処理用.自由ヘモグロビン量);
                        溶血率リスト.Add(計算処理用.溶血率);
                    }
                }


                // Eight toggle buttons: an empty caption hides a button, and the rest take the
                // driver's caption.
                for (int i = 0; i < 8; i++)
                {
                    if (グラフ切替リスト流量1[i] == "")
                    {
                        グラフ切り替えボタンリスト[i].SetActive(false);
                    }
                    else
                    {
                        グラフ切り替えボタンリスト[i].SetActive(true);
                        グラフ切り替え用リスト[i].text = グラフ切替リスト流量1[i];
                    }
                }
                break;
            case "流速":
                for (int i = 0; i < データポイント数; i++)
                {
                    // Velocity sweep, with the same structure as the flow sweep; the point value
                    // is a velocity, and flow rate follows from it.
                    流速 = グラフ開始値 + グラフ間隔値 * i;
                    計算処理用.単位変換();
                    流速リスト.Add(計算処理用.流速);
                    計算処理用.流速から流量を計算する(計算処理用.流速);
                    流量リスト.Add(計算処理用.流量);

                    if (管1Text.text + 管2Text.text + 管3Text.text + 管4Text.text + 管5Text.text + 管6Text.text != "xxxxxx")
                    {
                        計算処理用.複数管腔用管腔準備();
                        計算処理用.レイノルズ数を計算する(計算処理用.流速, 計算処理用.内径);
                        計算処理用.メインレイノルズ = 計算処理用.レイノルズ数;
                        メインレイノルズ数リスト.Add(計算処理用.メインレイノルズ);
                        レイノルズ数による圧損失の算出();
                        計算処理用.メイン摩擦係数 = 計算摩擦係数;
                        メイン摩擦係数リスト.Add(計算摩擦係数);
                        計算処理用.メイン圧損失 = 計算処理用.総合圧損失;
                        計算処理用.メインレイノルズ圧損失 = 計算処理用.圧損失;
                        計算処理用.メインベンド圧損失 = 計算処理用.ベンド圧損失;
                        メインレイノルズ圧損失リスト.Add(圧力変換(計算処理用.メインレイノルズ圧損失, 結果用圧力単位));
                        メインベンド圧損失リスト.Add(圧力変換(計算処理用.メインベンド圧損失, 結果用圧力単位));
                        メイン圧力損失リスト.Add(圧力変換(計算処理用.メイン圧損失, 結果用圧力単位));
                        一時合計圧損失 = 計算処理用.メイン圧損失;
                        一時合計レイノルズ圧損失 = 計算処理用.メインレイノルズ圧損失;
                        一時合計ベンド圧損失 = 計算処理用.メインベンド圧損失;
                        計算処理用.算出圧力();
                        計算処理用.ずり応力算出();
                        計算処理用.メインずり応力 = 計算処理用.ずり応力;
                        計算処理用.メイン自由ヘモグロビン量 = 計算処理用.自由ヘモグロビン量;
                        計算処理用.メイン溶血率 = 計算処理用.溶血率;
                        メインずり応力リスト.Add(計算処理用.ずり応力);
                        メイン自由ヘモグロビン量リスト.Add(計算処理用.自由ヘモグロビン量);
                        メイン溶血率リスト.Add(計算処理用.溶血率);

                        レイノルズ数リスト.Add(計算処理用.レイノルズ数);
                        摩擦係数リスト.Add(計算摩擦係数);
                        圧力リスト.Add(計算処理用.圧力);
                        ずり応力リスト.Add(計算処理用.ずり応力);


                        流量から副管腔のデータ算出();
                        if (管1Text.text != "x")
                        {
                            管1流速リスト.Add(流速変換(計算処理用.管1流速, 結果用流速単位));
                            管1レイノルズ数リスト.Add(計算処理用.管1レイノルズ);
                            管1摩擦係数リスト.Add(計算処理用.管1摩擦係数);
                            管1レイノルズ圧損失リスト.Add(圧力変換(計算処理用.管1レイノルズ圧損失, 結果用圧力単位));
                            管1ベンド圧損失リスト.Add(圧力変換(計算処理用.管1ベンド圧損失, 結果用圧力単位));
                            管1圧力損失リスト.Add(圧力変換(計算処理用.管1圧損失, 結果用圧力単位));
                            管1ずり応力リスト.Add(計算処理用.管1ずり応力);
                            管1自由ヘモグロビン量リスト.Add(計算処理用.管1自由ヘモグロビン量);
                            管1溶血率リスト.Add(計算処理用.管1溶血率);
                            一時合計圧損失 = 一時合計圧損失 + 計算処理用.管1圧損失;
                            一時合計レイノルズ圧損失 = 一時合計レイノルズ圧損失 + 計算処理用.管1レイノルズ圧損失;
                            一時合計ベンド圧損失 = 一時合計ベンド圧損失 + 計算処理用.管1ベンド圧損失;
                        }

                        if (管2Text.text != "x")
                        {
                            管2流速リスト.Add(流速変換(計算処理用.管2流速, 結果用流速単位));
                            管2レイノルズ数リスト.Add(計算処理用.管2レイノルズ);
                            管2摩擦係数リスト.Add(計算処理用.管2摩擦係数);
                            管2レイノルズ圧損失リスト.Add(圧力変換(計算処理用.管2レイノルズ圧損失, 結果用圧力単位));
                            管2ベンド圧損失リスト.Add(圧力変換(計算処理用.管2ベンド圧損失, 結果用圧力単位));
                            管2圧力損失リスト.Add(圧力変換(計算処理用.管2圧損失, 結果用圧力単位));
                            管2ずり応力リスト.Add(計算処理用.管2ずり応力);
                            管2自由ヘモグロビン量リスト.Add(計算処理用.管2自由ヘモグロビン量);
                            管2溶血率リスト.Add(計算処理用.管2溶血率);
                            一時合計圧損失 = 一時合計圧損失 + 計算処理用.管2圧損失;
                            一時合計レイノルズ圧損失 = 一時合計レイノルズ圧損失 + 計算処理用.管2レイノルズ圧損失;
                            一時合計ベンド圧損失 = 一時合計ベンド圧損失 + 計算処理用.管2ベンド圧損失;
                        }

                        if (管3Text.text != "x")
                        {
                            管3流速リスト.Add(流速変換(計算処理用.管3流速, 結果用流速単位));
                            管3レイノルズ数リスト.Add(計算処理用.管3レイノルズ);
                            管3摩擦係数リスト.Add(計算処理用.管3摩擦係数);
                            管3レイノルズ圧損失リスト.Add(圧力変換(計算処理用.管3レイノルズ圧損失, 結果用圧力単位));
                            管3ベンド圧損失リスト.Add(圧力変換(計算処理用.管3ベンド圧損失, 結果用圧力単位));
                            管3圧力損失リスト.Add(圧力変換(計算処理用.管3圧損失, 結果用圧力単位));
                            管3ずり応力リスト.Add(計算処理用.管3ずり応力);
                            管3自由ヘモグロビン量リスト.Add(計算処理用.管3自由ヘモグロビン量);
                            管3溶血率リスト.Add(計算処理用.管3溶血率);
                            一時合計圧損失 = 一時合計圧損失 + 計算処理用.管3圧損失;
                            一時合計レイノルズ圧損失 = 一時合計レイノルズ圧損失 + 計算処理用.管3レイノルズ圧損失;
                            一時合計ベンド圧損失 = 一時合計ベンド圧損失 + 計算処理用.管3ベンド圧損失;
                        }

                        if (管4Text.text != "x")
                        {
                            管4流速リスト.Add(流速変換(計算処理用.管4流速, 結果用流速単位));
                            管4レイノルズ数リスト.Add(計算処理用.管4レイノルズ);
                            管4摩擦係数リスト.Add(計算処理用.管4摩擦係数);
                            管4レイノルズ圧損失リスト.Add(圧力変換(計算処理用.管4レイノルズ圧損失, 結果用圧力単位));
                            管4ベンド圧損失リスト.Add(圧力変換(計算処理用.管4ベンド圧損失, 結果用圧力単位));
                            管4圧力損失リスト.Add(圧力変換(計算処理用.管4圧損失, 結果用圧力単位));
                            管4ずり応力リスト.Add(計算処理用.管4ずり応力);
                            管4自由ヘモグロビン量リスト.Add(計算処理用.管4自由ヘモグロビン量);
                            管4溶血率リスト.Add(計算処理用.管4溶血率);
                            一時合計圧損失 = 一時合計圧損失 + 計算処理用.管4圧損失;
                            一時合計レイノルズ圧損失 = 一時合計レイノルズ圧損失 + 計算処理用.管4レイノルズ圧損失;
                            一時合計ベンド圧損失 = 一時合計ベンド圧損失 + 計算処理用.管4ベンド圧損失;
                        }

                        if (管5Text.text != "x")
                        {
                            管5流速リスト.Add(流速変換(計算処理用.管5流速, 結果用流速単位));
                            管5レイノルズ数リスト.Add(計算処理用.管5レイノルズ);
                            管5摩擦係数リスト.Add(計算処理用.管5摩擦係数);
                            管5レイノルズ圧損失リスト.Add(圧力変換(計算処理用.管5レイノルズ圧損失, 結果用圧力単位));
                            管5ベンド圧損失リスト.Add(圧力変換(計算処理用.管5ベンド圧損失, 結果用圧力単位));
                            管5圧力損失リスト.Add(圧力変換(計算処理用.管5圧損失, 結果用圧力単位));
                            管5ずり応力リスト.Add(計算処理用.管5ずり応力);
                            管5自由ヘモグロビン量リスト.Add(計算処理用.管5自由ヘモグロビン量);
                            管5溶血率リスト.Add(計算処理用.管5溶血率);
                            一時合計圧損失 = 一時合計圧損失 + 計算処理用.管5圧損失;
                            一時合計レイノルズ圧損失 = 一時合計レイノルズ圧損失 + 計算処理用.管5レイノルズ圧損失;
                            一時合計ベンド圧損失 = 一時合計ベンド圧損失 + 計算処理用.管5ベンド圧損失;
                        }

                        if (管6Text.text != "x")
                        {
                            管6流速リスト.Add(流速変換(計算処理用.管6流速, 結果用流速単位));
                            管6レイノルズ数リスト.Add(計算処理用.管6レイノルズ);
                            管6摩擦係数リスト.Add(計算処理用.管6摩擦係数);
                            管6レイノルズ圧損失リスト.Add(圧力変換(計算処理用.管6レイノルズ圧損失, 結果用圧力単位));
                            管6ベンド圧損失リスト.Add(圧力変換(計算処理用.管6ベンド圧損失, 結果用圧力単位));
                            管6圧力損失リスト.Add(圧力変換(計算処理用.管6圧損失, 結果用圧力単位));
                            管6ずり応力リスト.Add(計算処理用.管6ずり応力);
                            管6自由ヘモグロビン量リスト.Add(計算処理用.管6自由ヘモグロビン量);
                            管6溶血率リスト.Add(計算処理用.管6溶血率);
                            一時合計圧損失 = 一時合計圧損失 + 計算処理用.管6圧損失;
                            一時合計レイノルズ圧損失 = 一時合計レイノルズ圧損失 + 計算処理用.管6レイノルズ圧損失;
                            一時合計ベンド圧損失 = 一時合計ベンド圧損失 + 計算処理用.管6ベンド圧損失;
                        }

                        // Totals come from the running accumulators, which hold the main lumen
                        // plus only the lumens that are on.
                        レイノルズ圧損失リスト.Add(一時合計レイノルズ圧損失);
                        ベンド圧損失リスト.Add(一時合計ベンド圧損失);
                        圧力損失リスト.Add(一時合計圧損失);
                        自由ヘモグロビン量リスト.Add(計算処理用.メイン自由ヘモグロビン量 + 計算処理用.管1自由ヘモグロビン量 + 計算処理用.管2自由ヘモグロビン量
                            + 計算処理用.管3自由ヘモグロビン量 + 計算処理用.管4自由ヘモグロビン量 + 計算処理用.管5自由ヘモグロビン量 + 計算処理用.管6自由ヘモグロビン量);
                        溶血率リスト.Add(計算処理用.メイン溶血率 + 計算処理用.管1溶血率 + 計算処理用.管2溶血率 + 計算処理用.管3溶血率 + 計算処理用.管4溶血率
                            + 計算処理用.管5溶血率 + 計算処理用.管6溶血率);
                    }
                    else
                    {
                        計算処理用.レイノルズ数を計算する(計算処理用.流速, 計算処理用.内径);
                        レイノルズ数リスト.Add(計算処理用.レイノルズ数);
                        レイノルズ数による圧損失の算出();
                        摩擦係数リスト.Add(計算摩擦係数);
                        レイノルズ圧損失リスト.Add(計算処理用.圧損失);
                        ベンド圧損失リスト.Add(計算処理用.ベンド圧損失);
                        圧力損失リスト.Add(計算処理用.総合圧損失);
                        計算処理用.算出圧力();
                        圧力リスト.Add(計算処理用.圧力);
                        計算処理用.ずり応力算出();
                        ずり応力リスト.Add(計算処理用.ずり応力);
                        自由ヘモグロビン量リスト.Add(計算処理用.自由ヘモグロビン量);
                        溶血率リスト.Add(計算処理用.溶血率);
                    }
                }

                for (int i = 0; i < 8; i++)
                {
                    if (グラフ切替リスト流速1[i] == "")
                    {
                        グラフ切り替えボタンリスト[i].SetActive(false);
                    }
                    else
                    {
                        グラフ切り替えボタンリスト[i].SetActive(true);
                        グラフ切り替え用リスト[i].text = グラフ切替リスト流速1[i];
                    }
                }
                break;
            case "圧力":

                // Pressure sweep, multi-lumen. Each point finds the main velocity from the
                // pressure, then runs 複数管腔圧計算 between the geometry backup and restore, in the same
                // way as パネル反映.
                if (管1Text.text + 管2Text.text + 管3Text.text + 管4Text.text + 管5Text.text + 管6Text.text != "xxxxxx")
                {

                    for (int i = 0; i < データポイント数; i++)
                    {
                        // The boundary check takes only 計算処理用.内径, which does not change inside the
                        // loop, so it runs once before the first point.
                        if (i == 0) 計算処理用.圧力圧損失_境界値検出(計算処理用.内径);
                        圧力 = グラフ開始値 + グラフ間隔値 * i;
                        計算処理用.単位変換();
                        圧力リスト.Add(計算処理用.圧力);
                        計算処理用.圧力からの流速判定(計算処理用.圧力, 計算処理用.内径);
                        計算処理用.流量 = 計算処理用.流速から流量を計算する(計算処理用.流速);
                        流量流速の圧損失計算();

                        メイン管腔BU();
                        計算処理用.複数管腔圧計算();
                        計算処理用.流速 = 計算処理用.流量から流速を計算する(計算処理用.流量);
                        計算処理用.レイノルズ数を計算する(計算処理用.流速, 計算処理用.内径);
                        圧損失Text.text = 計算処理用.合計圧損失.ToString();
                        メイン管腔復元();

                        流量リスト.Add(計算処理用.流量);
                        流速リスト.Add(計算処理用.流速);
                        if (管1Text.text != "x")
                        {
                            管1流速リスト.Add(流速変換(計算処理用.管1流速, 結果用流速単位));
                            管1レイノルズ数リスト.Add(計算処理用.管1レイノルズ);
                            管1摩擦係数リスト.Add(計算処理用.管1摩擦係数);
                            管1レイノルズ圧損失リスト.Add(圧力変換(計算処理用.管1レイノルズ圧損失, 結果用圧力単位));
                            管1ベンド圧損失リスト.Add(圧力変換(計算処理用.管1ベンド圧損失, 結果用圧力単位));
                            管1圧力損失リスト.Add(圧力変換(計算処理用.管1圧損失, 結果用圧力単位));
                            管1ずり応力リスト.Add(計算処理用.管1ずり応力);
                            管1自由ヘモグロビン量リスト.Add(計算処理用.管1自由ヘモグロビン量);
                            管1溶血率リスト.Add(計算処理用.管1溶血率);
                        }

                        if (管2Text.text != "x")
                        {
                            管2流速リスト.Add(流速変換(計算処理用.管2流速, 結果用流速単位));
                            管2レイノルズ数リスト.Add(計算処理用.管2レイノルズ);
                            管2摩擦係数リスト.Add(計算処理用.管2摩擦係数);
                            管2レイノルズ圧損失リスト.Add(圧力変換(計算処理用.管2レイノルズ圧損失, 結果用圧力単位));
                            管2ベンド圧損失リスト.Add(圧力変換(計算処理用.管2ベンド圧損失, 結果用圧力単位));
                            管2圧力損失リスト.Add(圧力変換(計算処理用.管2圧損失, 結果用圧力単位));
                            管2ずり応力リスト.Add(計算処理用.管2ずり応力);
                            管2自由ヘモグロビン量リスト.Add(計算処理用.管2自由ヘモグロビン量);
                            管2溶血率リスト.Add(計算処理用.管2溶血率);
                        }

                        if (管3Text.text != "x")
                        {
                            管3流速リスト.Add(流速変換(計算処理用.管3流速, 結果用流速単位));
                            管3レイノルズ数リスト.Add(計算処理用.管3レイノルズ);
                            管3摩擦係数リスト.Add(計算処理用.管3摩擦係数);
                            管3レイノルズ圧損失リスト.Add(圧力変換(計算処理用.管3レイノルズ圧損失, 結果用圧力単位));
                            管3ベンド圧損失リスト.Add(圧力変換(計算処理用.管3ベンド圧損失, 結果用圧力単位));
                            管3圧力損失リスト.Add(圧力変換(計算処理用.管3圧損失, 結果用圧力単位));
                            管3ずり応力リスト.Add(計算処理用.管3ずり応力);
                            管3自由ヘモグロビン量リスト.Add(計算処理用.管3自由ヘモグロビン量);
                            管3溶血率リスト.Add(計算処理用.管3溶血率);
                        }

                        if (管4Text.text != "x")
                        {
                            管4流速リスト.Add(流速変換(計算処理用.管4流速, 結果用流速単位));
                            管4レイノルズ数リスト.Add(計算処理用.管4レイノルズ);
                            管4摩擦係数リスト.Add(計算処理用.管4摩擦係数);
                            管4レイノルズ圧損失リスト.Add(圧力変換(計算処理用.管4レイノルズ圧損失, 結果用圧力単位));
                            管4ベンド圧損失リスト.Add(圧力変換(計算処理用.管4ベンド圧損失, 結果用圧力単位));
                            管4圧力損失リスト.Add(圧力変換(計算処理用.管4圧損失, 結果用圧力単位));
                            管4ずり応力リスト.Add(計算処理用.管4ずり応力);
                            管4自由ヘモグロビン量リスト.Add(計算処理用.管4自由ヘモグロビン量);
                            管4溶血率リスト.Add(計算処理用.管4溶血率);
                        }

                        if (管5Text.text != "x")
                        {
                            管5流速リスト.Add(流速変換(計算処理用.管5流速, 結果用流速単位));
                            管5レイノルズ数リスト.Add(計算処理用.管5レイノルズ);
                            管5摩擦係数リスト.Add(計算処理用.管5摩擦係数);
                            管5レイノルズ圧損失リスト.Add(圧力変換(計算処理用.管5レイノルズ圧損失, 結果用圧力単位));
                            管5ベンド圧損失リスト.Add(圧力変換(計算処理用.管5ベンド圧損失, 結果用圧力単位));
                            管5圧力損失リスト.Add(圧力変換(計算処理用.管5圧損失, 結果用圧力単位));
                            管5ずり応力リスト.Add(計算処理用.管5ずり応力);
                            管5自由ヘモグロビン量リスト.Add(計算処理用.管5自由ヘモグロビン量);
                            管5溶血率リスト.Add(計算処理用.管5溶血率);
                        }

                        if (管6Text.text != "x")
                        {
                            管6流速リスト.Add(流速変換(計算処理用.管6流速, 結果用流速単位));
                            管6レイノルズ数リスト.Add(計算処理用.管6レイノルズ);
                            管6摩擦係数リスト.Add(計算処理用.管6摩擦係数);
                            管6レイノルズ圧損失リスト.Add(圧力変換(計算処理用.管6レイノルズ圧損失, 結果用圧力単位));
                            管6ベンド圧損失リスト.Add(圧力変換(計算処理用.管6ベンド圧損失, 結果用圧力単位));
                            管6圧力損失リスト.Add(圧力変換(計算処理用.管6圧損失, 結果用圧力単位));
                            管6ずり応力リスト.Add(計算処理用.管6ずり応力);
                            管6自由ヘモグロビン量リスト.Add(計算処理用.管6自由ヘモグロビン量);
                            管6溶血率リスト.Add(計算処理用.管6溶血率);
                        }

                        // Main-lumen series are read from 計算処理用's メイン fields after 複数管腔圧計算; this
                        // loop does not set those fields itself.
                        メインレイノルズ数リスト.Add(計算処理用.メインレイノルズ);
                        メイン摩擦係数リスト.Add(計算処理用.メイン摩擦係数);
                        メインレイノルズ圧損失リスト.Add(圧力変換(計算処理用.メインレイノルズ圧損失, 結果用圧力単位));
                        メインベンド圧損失リスト.Add(圧力変換(計算処理用.メインベンド圧損失, 結果用圧力単位));
                        メイン圧力損失リスト.Add(圧力変換(計算処理用.メイン圧損失, 結果用圧力単位));
                        メインずり応力リスト.Add(計算処理用.メインずり応力);
                        メイン自由ヘモグロビン量リスト.Add(計算処理用.メイン自由ヘモグロビン量);
                        メイン溶血率リスト.Add(計算処理用.メイン溶血率);
                        圧力損失リスト.Add(計算処理用.合計圧損失);
                        摩擦係数リスト.Add(計算処理用.摩擦係数);
                        レイノルズ数リスト.Add(計算処理用.レイノルズ数);
                        レイノルズ圧損失リスト.Add(計算処理用.メインレイノルズ圧損失 + 計算処理用.管1レイノルズ圧損失 + 計算処理用.管2レイノルズ圧損失
                            + 計算処理用.管3レイノルズ圧損失 + 計算処理用.管4レイノルズ圧損失 + 計算処理用.管5レイノルズ圧損失 + 計算処理用.管6レイノルズ圧損失);
                        ベンド圧損失リスト.Add(計算処理用.ベンド圧損失);
                        ずり応力リスト.Add(計算処理用.ずり応力);
                        自由ヘモグロビン量リスト.Add(計算処理用.自由ヘモグロビン量);
                        溶血率リスト.Add(計算処理用.溶血率);
                    }
                }
                else
                {
                    // Single-lumen pressure sweep: velocity from pressure, then flow rate,
                    // Reynolds number and losses at the main geometry.
                    for (int i = 0; i < データポイント数; i++)
                    {
                        if (i == 0) 計算処理用.圧力圧損失_境界値検出(計算処理用.内径);

                        圧力 = グラフ開始値 + グラフ間隔値 * i;
                        計算処理用.単位変換();
                        圧力リスト.Add(計算処理用.圧力);
                        計算処理用.圧力からの流速判定(計算処理用.圧力, 計算処理用.内径);
                        流量流速の圧損失計算();
                        流速リスト.Add(計算処理用.流速);
                        計算処理用.流速から流量を計算する(計算処理用.流速);
                        流量リスト.Add(計算処理用.流量);
                        計算処理用.レイノルズ数を計算する(計算処理用.流速, 計算処理用.内径);
                        レイノルズ数リスト.Add(計算処理用.レイノルズ数);
                        レイノルズ数による圧損失の算出();
                        摩擦係数リスト.Add(計算摩擦係数);
                        レイノルズ圧損失リスト.Add(計算処理用.圧損失);
                        ベンド圧損失リスト.Add(計算処理用.ベンド圧損失);
                        圧力損失リスト.Add(計算処理用.総合圧損失);
                        計算処理用.ずり応力算出();
                        ずり応力リスト.Add(計算処理用.ずり応力);
                        自由ヘモグロビン量リスト.Add(計算処理用.自由ヘモグロビン量);
                        溶血率リスト.Add(計算処理用.溶血率);
                    }
                }
                // Captions and visibility of the eight toggles for the pressure driver, where all
                // eight captions are non-empty.
                for (int i = 0; i < 8; i++)
                {
                    if (グラフ切替リスト圧力1[i] == "")
                    {
                        グラフ切り替えボタンリスト[i].SetActive(false);
                    }
                    else
                    {
                        グラフ切り替えボタンリスト[i].SetActive(true);
                        グラフ切り替え用リスト[i].text = グラフ切替リスト圧力1[i];
                    }
                }
                break;
        }
        // Every new sweep starts on graph 0, the pressure loss.
        グラフ作成ボタン番号 = 0;
        グラフ作成の開始();
    }

    /// <summary>
    /// Draws one graph from the current series. The X list is the driver's series (flow rate,
    /// velocity or pressure) in its input unit, and the Y list is chosen by グラフ作成ボタン番号. The chosen
    /// toggle is then coloured red and the others yellow, and the graph panel is shown. An index
    /// outside 0–7 or an unknown driver draws nothing but still shows the panel.
    /// </summary>
    public void グラフ作成の開始()
    {
        switch (現在の設定内容)
        {
            case "流量":
                // Case 4 repeats the pressure-loss graph; its button stays hidden in this mode
                // because its caption is empty.
                switch (グラフ作成ボタン番号)
                {
                    case 0:
                        グラフ作成用.グラフを描画(流量リスト, 圧力損失リスト, 流量単位, 結果用圧力単位);
                        break;
                    case 1:
                        グラフ作成用.グラフを描画(流量リスト, 摩擦係数リスト, 流量単位, "");
                        break;
                    case 2:
                        グラフ作成用.グラフを描画(流量リスト, レイノルズ数リスト, 流量単位, "");
                        break;
                    case 3:
                        グラフ作成用.グラフを描画(流量リスト, 流速リスト, 流量単位, 結果用流速単位);
                        break;
                    case 4:
                        グラフ作成用.グラフを描画(流量リスト, 圧力損失リスト, 流量単位, 結果用圧力単位);
                        break;
                    case 5:
                        グラフ作成用.グラフを描画(流量リスト, ずり応力リスト, 流量単位, 結果用圧力単位);
                        // Toggles 6–8 stay visible only while their series hold data; for example,
                        // an empty shear list hides toggle 6 right after drawing.
                        if (ずり応力リスト != null && ずり応力リスト.Count > 0)
                            グラフ切り替えボタン6.SetActive(true);
                        else
                            グラフ切り替えボタン6.SetActive(false);
                        break;
                    case 6:
                        グラフ作成用.グラフを描画(流量リスト, 自由ヘモグロビン量リスト, 流量単位, "g/dL");
                        if (自由ヘモグロビン量リスト != null && 自由ヘモグロビン量リスト.Count > 0)
                            グラフ切り替えボタン7.SetActive(true);
                        else
                            グラフ切り替えボタン7.SetActive(false);
                        break;
                    case 7:
                        グラフ作成用.グラフを描画(流量リスト, 溶血率リスト, 流量単位, "%");
                        if (溶血率リスト != null && 溶血率リスト.Count > 0)
                            グラフ切り替えボタン8.SetActive(true);
                        else
                            グラフ切り替えボタン8.SetActive(false);
                        break;
                }
                break;
            case "流速":
                switch (グラフ作成ボタン番号)
                {
                    case 0:
                        グラフ作成用.グラフを描画(流速リスト, 圧力損失リスト, 流速単位, 結果用圧力単位);
                        break;
                    case 1:
                        グラフ作成用.グラフを描画(流速リスト, 摩擦係数リスト, 流速単位, "");
                        break;
                    case 2:
                        グラフ作成用.グラフを描画(流速リスト, レイノルズ数リスト, 流速単位, "");
                        break;
                    case 3:
                        グラフ作成用.グラフを描画(流速リスト, 流量リスト, 流速単位, 結果用流量単位);
                        break;
                    case 4:
                        グラフ作成用.グラフを描画(流速リスト, 圧力損失リスト, 流速単位, 結果用圧力単位);
                        break;
                    case 5:
                        グラフ作成用.グラフを描画(流速リスト, ずり応力リスト, 流速単位, 結果用圧力単位);
                        if (ずり応力リスト != null && ずり応力リスト.Count > 0)
                            グラフ切り替えボタン6.SetActive(true);
                        else
                            グラフ切り替えボタン6.SetActive(false);
                        break;
                    case 6:
                        グラフ作成用.グラフを描画(流速リスト, 自由ヘモグロビン量リスト, 流速単位, "g/dL");
                        if (自由ヘモグロビン量リスト != null && 自由ヘモグロビン量リスト.Count > 0)
                            グラフ切り替えボタン7.SetActive(true);
                        else
                            グラフ切り替えボタン7.SetActive(false);
                        break;
                    case 7:
                        グラフ作成用.グラフを描画(流速リスト, 溶血率リスト, 流速単位, "%");
                        if (溶血率リスト != null && 溶血率リスト.Count > 0)
                            グラフ切り替えボタン8.SetActive(true);
                        else
                            グラフ切り替えボタン8.SetActive(false);
                        break;
                }
                break;
            case "圧力":
                switch (グラフ作成ボタン番号)
                {
                    case 0:
                        グラフ作成用.グラフを描画(圧力リスト, 圧力損失リスト, 圧力単位, 結果用圧力単位);
                        break;
                    case 1:
                        グラフ作成用.グラフを描画(圧力リスト, 摩擦係数リスト, 圧力単位, "");
                        break;
                    case 2:
                        グラフ作成用.グラフを描画(圧力リスト, レイノルズ数リスト, 圧力単位, "");
                        break;
                    case 3:
                        グラフ作成用.グラフを描画(圧力リスト, 流速リスト, 圧力単位, 結果用流速単位);
                        break;
                    case 4:
                        グラフ作成用.グラフを描画(圧力リスト, 流量リスト, 圧力単位, 結果用流量単位);
                        break;
                    case 5:
                        グラフ作成用.グラフを描画(圧力リスト, ずり応力リスト, 圧力単位, 結果用圧力単位);
                        if (ずり応力リスト != null && ずり応力リスト.Count > 0)
                            グラフ切り替えボタン6.SetActive(true);
                        else
                            グラフ切り替えボタン6.SetActive(false);
                        break;
                    case 6:
                        グラフ作成用.グラフを描画(圧力リスト, 自由ヘモグロビン量リスト, 圧力単位, "g/dL");
                        if (自由ヘモグロビン量リスト != null && 自由ヘモグロビン量リスト.Count > 0)
                            グラフ切り替えボタン7.SetActive(true);
                        else
                            グラフ切り替えボタン7.SetActive(false);
                        break;
                    case 7:
                        グラフ作成用.グラフを描画(圧力リスト, 溶血率リスト, 圧力単位, "%");
                        if (溶血率リスト != null && 溶血率リスト.Count > 0)
                            グラフ切り替えボタン8.SetActive(true);
                        else
                            グラフ切り替えボタン8.SetActive(false);
                        break;
                }
                break;
        }
        // Highlight pass over all eight toggles, so exactly the selected index is red.
        for (int i = 0; i < 8; i++)
        {
            if (i == グラフ作成ボタン番号)
                グラフ切り替えボタンリスト[i].GetComponent<UnityEngine.UI.Image>().color = new UnityEngine.Color32(255, 0, 0, 255);
            else
                グラフ切り替えボタンリスト[i].GetComponent<UnityEngine.UI.Image>().color = new UnityEngine.Color32(255, 255, 125, 255);
        }
        グラフ表示パネル.SetActive(true);
    }

    /// <summary>
    /// Handler for the eight toggle buttons, each passing its index 0–7.
    /// </summary>
    public void グラフ作成ボタン押す(int ボタンの番号)
    {
        グラフ作成ボタン番号 = ボタンの番号;
        グラフ作成の開始();
    }
    /// <summary>
    /// Picks the friction factor from the Reynolds number already in 計算処理用 and writes the
    /// flow-regime label. Below 2300 it uses the ダルシーワイスバッハ result, above 4000 the Colebrook
    /// result, and in between a blend or Colebrook depending on 遷移状態計算法. It sets 算出圧損失 from 圧力損失計算,
    /// or to -1 when the factor is not positive. The regime label is rewritten on each call, so
    /// after a multi-lumen pass it shows the last lumen computed.
    /// </summary>
    public void レイノルズ数による圧損失の算出()
    {

        if (計算処理用.レイノルズ数 < 2300f)
        {
            if (言語設定 == "EN")
            {
                流れの状態Text.text = "Lami.";
            }
            else
            {
                流れの状態Text.text = "層流";
            }
            // Velocities above 3400, the Mach 10 level used by マッハ警告表示, give -1 in every band; the
            // -1 later becomes the not-calculable message.
            if (計算処理用.流速 > 3400) 計算摩擦係数 = -1;
            else
            {
                ダルシーワイスバッハ結果 = 計算処理用.ダルシーワイスバッハ(計算処理用.流速, 計算処理用.内径);
                計算摩擦係数 = ダルシーワイスバッハ結果;
            }

        }
        else if (計算処理用.レイノルズ数 > 4000f)
        {
            if (言語設定 == "EN")
            {
                流れの状態Text.text = "Turb.";
            }
            else
            {
                流れの状態Text.text = "乱流";
            }

            if (計算処理用.流速 > 3400) 計算摩擦係数 = -1;
            else
            {
                コールブルック結果 = 計算処理用.コールブルック(200, (0.000001f));
                計算摩擦係数 = コールブルック結果;
            }
        }
        else
        {
            if (言語設定 == "EN")
            {
                流れの状態Text.text = "Trans.";
            }
            else
            {
                流れの状態Text.text = "遷移";
            }

            if (計算処理用.流速 > 3400)
            {
                計算摩擦係数 = -1;
            }
            else if (遷移状態計算法 == "乱流" && 現在の設定内容 != "圧力")
            {
                // The turbulent override for the transition band applies only outside pressure
                // mode; pressure mode always blends.
                コールブルック結果 = 計算処理用.コールブルック(200, (0.000001f));
                計算摩擦係数 = コールブルック結果;
            }
            else
            {

                ダルシーワイスバッハ結果 = 計算処理用.ダルシーワイスバッハ(計算処理用.流速, 計算処理用.内径);
                コールブルック結果 = 計算処理用.コールブルック(200, (0.000001f));
                // Linear blend across 2300–4000: the weight of the ダルシーワイスバッハ result falls from 1
                // to 0 as Re rises. At Re 3150 both weights are 850 / 1700 = 0.5, so the factor is
                // the mean of the two. At Re 2300 it is the ダルシーワイスバッハ result alone.
                計算摩擦係数 = (ダルシーワイスバッハ結果 * (4000 - 計算処理用.レイノルズ数) / 1700) + (コールブルック結果 * (計算処理用.レイノルズ数 - 2300) / 1700);

            }
        }

        // -1 marks a loss that cannot be computed; パネル反映 tests for a negative value.
        if (計算摩擦係数 > 0) 算出圧損失 = 計算処理用.圧力損失計算(計算摩擦係数);
        else 算出圧損失 = -1;
    }

    /// <summary>
    /// Graph-mode button handler. At stage 4 it starts the sweep. Otherwise it applies the current
    /// setting through パネル決定, reopens the editor in wizard mode at stage 1 and clears the range
    /// texts.
    /// </summary>
    public void グラフ作成パネルオン()
    {
        if (グラフ作成番号 == 4)
        {
            グラフ作成用データ作成開始();
            return;
        }

        // Refills the keypad with the stored value, so the パネル決定 call below applies only the
        // selected unit and not anything half typed.
        switch (現在の設定内容)
        {
            case "流速":
                入力内容Text.text = 流速.ToString();
                break;
            case "流量":
                入力内容Text.text = 流量.ToString();
                break;
            case "圧力":
                入力内容Text.text = 圧力.ToString();
                break;

        }
        // Runs while the wizard panel is still hidden, so it takes the normal apply path, which
        // closes the canvas and refreshes; the canvas is reopened just below.
        パネル決定();
        入力内容Text.text = "";

        設定変更Canvas.SetActive(true);
        グラフ作成モードパネル.SetActive(true);
        開始の値Text.text = "";
        終了の値Text.text = "";
        間隔の値Text.text = "";
        データポイントの値Text.text = "";

        グラフ作成番号 = 1;

        if (言語設定 == "EN")
        {
            注意書きText.text = "Enter the starting value.";
        }
        else
        {
            注意書きText.text = "開始の値を入力してください。";
        }

        // Range values are entered in the driver's input unit, shown beside the wizard.
        switch (現在の設定内容)
        {
            case "流量":
                グラフ単位表示Text.text = 流量単位;
                break;
            case "流速":
                グラフ単位表示Text.text = 流速単位;
                break;
            case "圧力":
                グラフ単位表示Text.text = 圧力単位;
                break;
        }

        // The create button stays hidden until the interval stage yields more than two points.
        グラフ作成ボタン.SetActive(false);
    }

    /// <summary>
    /// Warns from the main velocity in m/s. Above 3400 the loss is not computed, the same limit as
    /// in レイノルズ数による圧損失の算出; above 100 results carry a compressibility warning.
    /// </summary>
    public void マッハ警告表示(float 入力流速)
    {
        if (入力流速 > 3400)
        {
            if (言語設定 == "EN")
            {
                マッハ警告.text = "※ Mach >10. ΔP not calculable.";
            }
            else
            {
                マッハ警告.text = "※流速がマッハ10以上。圧損失の計算不可";
            }

        }
        else if (入力流速 > 100)
        {
            if (言語設定 == "EN")
            {
                マッハ警告.text = "※ Mach > 0.3. Accuracy reduced by compressibility.";
            }
            else
            {
                マッハ警告.text = "※流速がマッハ0.3以上。圧縮の影響で信憑性低下";
            }
        }
        else
        {
            マッハ警告.text = "";
        }
    }

    /// <summary>
    /// Keypad handler: 0–9 are digits, 10 the decimal point, 11 backspace and 12 clear. After each
    /// key it strips leading zeros, keeps the text non-empty, and enables 決定 only when the value
    /// may be applied. Bend angle, roughness and bend radius accept zero; other settings need a
    /// non-zero value.
    /// </summary>
    public void 入力内容変更(int 数字)
    {
        if (数字 < 10)
        {
            if (入力内容変更コントローラー == 0)
            {
                入力内容変更コントローラー = 1;
                入力内容Text.text = "0";
            }
            // At most six characters. A digit is dropped once the text is six long, e.g. "123.45"
            // takes no more digits.
            if (入力内容Text.text.Length < 6)
            {
                if (入力内容Text.text == "0")
                {
                    入力内容Text.text = 数字.ToString();
                }
                else
                {
                    入力内容Text.text += 数字.ToString();
                }
            }
        }
        else if (数字 == 10)
        {
            if (入力内容変更コントローラー == 0)
            {
                入力内容変更コントローラー = 1;
                入力内容Text.text = "0";
            }
            // A decimal point is added only when fewer than five characters are present and none
            // is there yet, so at least one digit can follow within the six-character limit.
            if (入力内容Text.text.Length > 0 && 入力内容Text.text.Length < 5 && !入力内容Text.text.Contains("."))
            {
                入力内容Text.text += ".";
            }
        }
        else if (数字 == 11)
        {
            // Backspace on the first key press edits the prefilled value instead of clearing it.
            if (入力内容Text.text.Length > 0)
            {
                入力内容変更コントローラー = 1;
                入力内容Text.text = 入力内容Text.text.Substring(0, 入力内容Text.text.Length - 1);
            }
        }
        else if (数字 == 12)
        {
            if (入力内容変更コントローラー == 0)
            {
                入力内容変更コントローラー = 1;
            }
            入力内容Text.text = "0";
        }

        // Leading zeros are removed unless the second character is a point: "007" becomes "7", and
        // "0.5" stays. Stripping can empty the text, which the next step turns back into "0".
        if (入力内容Text.text.Length < 2 || 入力内容Text.text[1] != '.')
        {
            入力内容Text.text = 入力内容Text.text.TrimStart('0');
        }

        if (入力内容Text.text == "")
        {
            入力内容Text.text = "0";
        }

        // Lumen settings are named like "管3曲率半径", so for them the setting name comes from 管設定内容.
        if (現在の設定内容.Substring(0, 1) == "管")
        {
            テキスト入力用設定内容 = 管設定内容;
        }
        else テキスト入力用設定内容 = 現在の設定内容;

        // Zero is a valid value here: a zero radius removes the bend, and zero angle and zero
        // roughness are allowed too.
        if (テキスト入力用設定内容 == "曲率角度" || テキスト入力用設定内容 == "粗度" || テキスト入力用設定内容 == "曲率半径")
        {
            決定ボタン.SetActive(true);
        }
        else
        {
            // Zero in every form the six-character keypad can show ("0", "0.", "0.0" up to
            // "0.0000") keeps 決定 hidden; any other text enables it.
            if (入力内容Text.text == "0")
            {
                決定ボタン.SetActive(false);
            }
            else if (テキスト入力用設定内容 != "曲率角度" || テキスト入力用設定内容 != "粗度")
            {
                if (入力内容Text.text == "0.")
                {
                    決定ボタン.SetActive(false);
                }
                else if (テキスト入力用設定内容 != "曲率角度" || テキスト入力用設定内容 != "粗度")
                {
                    if (入力内容Text.text == "0.0")
                    {
                        決定ボタン.SetActive(false);
                    }
                    else if (テキスト入力用設定内容 != "曲率角度" || テキスト入力用設定内容 != "粗度")
                    {
                        if (入力内容Text.text == "0.00")
                        {
                            決定ボタン.SetActive(false);
                        }
                        else if (テキスト入力用設定内容 != "曲率角度" || テキスト入力用設定内容 != "粗度")
                        {
                            if (入力内容Text.text == "0.000")
                            {
                                決定ボタン.SetActive(false);
                            }
                            else if (テキスト入力用設定内容 != "曲率角度" || テキスト入力用設定内容 != "粗度")
                            {
                                if (入力内容Text.text == "0.0000")
                                {
                                    決定ボタン.SetActive(false);
                                }
                                else
                                {
                                    決定ボタン.SetActive(true);
                                }
                            }
                            else
                            {
                                決定ボタン.SetActive(true);
                            }
                        }
                        else
                        {
                            決定ボタン.SetActive(true);
                        }
                    }
                    else
                    {
                        決定ボタン.SetActive(true);
                    }
                }
                else
                {
                    決定ボタン.SetActive(true);
                }
            }
            else
            {
                決定ボタン.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Opens the keypad editor for one setting. It resets the keypad and wizard state and hides the
    /// graph. It sets the title, unit list, prefilled value and button captions, then lays out the
    /// five unit buttons and highlights the current unit. Lumen settings arrive as "管" + digit +
    /// name; e.g. "管2長さ" sets 管番号 2 and 管設定内容 "長さ".
    /// </summary>
    public void パネル立ち上げ(string 設定内容)
    {
        入力内容変更コントローラー = 0;
        現在の設定内容 = 設定内容;
        設定変更Canvas.SetActive(true);
        グラフ作成番号 = 0;
        if (言語設定 == "EN")
        {
            グラフ作成ボタンText.text = "Graph Mode On";
        }
        else
        {
            グラフ作成ボタンText.text = "グラフ作成モードオン";
        }

        グラフ表示パネル.SetActive(false);
        // Alpha 0 makes グラフ作成用.グラフ2 fully transparent while the editor is open.
        グラフ作成用.グラフ2.color = new Color32(255, 255, 255, 0);
        グラフ作成モードパネル.SetActive(false);
        グラフ作成ボタン.SetActive(false);

        if (現在の設定内容.Substring(0, 1) == "管")
        {
            // Only one digit is read, so lumen numbers must be 1–6 to index the six-entry lists.
            管番号 = int.Parse(現在の設定内容.Substring(1, 1));
            管設定内容 = 現在の設定内容.Substring(2);
            switch (管設定内容)
            {
                case "内径":
                    if (言語設定 == "EN")
                    {
                        設定名Text.text = "Lumen" + 管番号.ToString() + "ID";
                    }
                    else
                    {
                        設定名Text.text = "管" + 管番号.ToString() + "内径";
                    }
                    処理用単位リスト = 内径単位リスト;
                    単位Text.text = 管内径単位リスト[管番号 - 1];
                    入力内容Text.text = 管内径リスト[管番号 - 1].ToString();
                    if (言語設定 == "EN")
                    {
                        決定テキスト.text = "Apply";
                    }
                    else
                    {
                        決定テキスト.text = "決定";
                    }

                    if (言語設定 == "EN")
                    {
                        キャンセルテキスト.text = "Cancel";
                    }
                    else
                    {
                        キャンセルテキスト.text = "キャンセル";
                    }
                    break;
                case "長さ":
                    if (言語設定 == "EN")
                    {
                        設定名Text.text = "Lumen" + 管番号.ToString() + "length";
                    }
                    else
                    {
                        設定名Text.text = "管" + 管番号.ToString() + "長さ";
                    }
                    処理用単位リスト = 長さ単位リスト;
                    単位Text.text = 管長さ単位リスト[管番号 - 1];
                    入力内容Text.text = 管長さリスト[管番号 - 1].ToString();
                    if (言語設定 == "EN")
                    {
                        決定テキスト.text = "Apply";
                    }
                    else
                    {
                        決定テキスト.text = "決定";
                    }
                    if (言語設定 == "EN")
                    {
                        キャンセルテキスト.text = "Cancel";
                    }
                    else
                    {
                        キャンセルテキスト.text = "キャンセル";
                    }
                    break;
                case "曲率半径":
                    if (言語設定 == "EN")
                    {
                        設定名Text.text = "Lumen" + 管番号.ToString() + "Bend Rad.";
                    }
                    else
                    {
                        設定名Text.text = "管" + 管番号.ToString() + "曲率半径";
                    }
                    処理用単位リスト = 曲率半径単位リスト;
                    単位Text.text = 管曲率半径単位リスト[管番号 - 1];
                    入力内容Text.text = 管曲率半径リスト[管番号 - 1].ToString();
                    // The apply caption names the next step because パネル決定 chains a non-zero radius
                    // into the bend-angle editor.
                    if (言語設定 == "EN")
                    {
                        決定テキスト.text = "Bend Ang.";
                    }
                    else
                    {
                        決定テキスト.text = "曲率角度へ";
                    }
                    if (言語設定 == "EN")
                    {
                        キャンセルテキスト.text = "Cancel";
                    }
                    else
                    {
                        キャンセルテキスト.text = "キャンセル";
                    }
                    break;

                case "曲率角度":
                    if (言語設定 == "EN")
                    {
                        設定名Text.text = "Lumen" + 管番号.ToString() + "Bend Ang.";
                    }
                    else
                    {
                        設定名Text.text = "管" + 管番号.ToString() + "曲率角度";
                    }
                    // No unit choice for angle and roughness: five empty entries hide every unit
                    // button.
                    処理用単位リスト = new List<string> { "", "", "", "", "" };
                    単位Text.text = "度";
                    入力内容Text.text = 管曲率角度リスト[管番号 - 1].ToString();
                    if (言語設定 == "EN")
                    {
                        決定テキスト.text = "Apply";
                    }
                    else
                    {
                        決定テキスト.text = "決定";
                    }
                    if (言語設定 == "EN")
                    {
                        キャンセルテキスト.text = "Cancel";
                    }
                    else
                    {
                        キャンセルテキスト.text = "キャンセル";
                    }
                    break;

                case "粗度":
                    if (言語設定 == "EN")
                    {
                        設定名Text.text = "Lumen" + 管番号.ToString() + "Rough";
                    }
                    else
                    {
                        設定名Text.text = "管" + 管番号.ToString() + "粗度";
                    }
                    処理用単位リスト = new List<string> { "", "", "", "", "" };
                    単位Text.text = "";
                    入力内容Text.text = 管絶対粗度リスト[管番号 - 1].ToString();
                    if (言語設定 == "EN")
                    {
                        決定テキスト.text = "Apply";
                    }
                    else
                    {
                        決定テキスト.text = "決定";
                    }
                    if (言語設定 == "EN")
                    {
                        キャンセルテキスト.text = "Cancel";
                    }
                    else
                    {
                        キャンセルテキスト.text = "キャンセル";
                    }
                    break;
            }
        }
        else
        {
            switch (現在の設定内容)
            {
                case "内径":
                    if (言語設定 == "EN")
                    {
                        設定名Text.text = "ID";
                    }
                    else
                    {
                        設定名Text.text = "内径";
                    }
                    処理用単位リスト = 内径単位リスト;
                    単位Text.text = 内径単位;
                    入力内容Text.text = 内径.ToString();
                    if (言語設定 == "EN")
                    {
                        決定テキスト.text = "Apply";
                    }
                    else
                    {
                        決定テキスト.text = "決定";
                    }
                    if (言語設定 == "EN")
                    {
                        キャンセルテキスト.text = "Cancel";
                    }
                    else
                    {
                        キャンセルテキスト.text = "キャンセル";
                    }
                    break;
                case "長さ":
                    if (言語設定 == "EN")
                    {
                        設定名Text.text = "length";
                    }
                    else
                    {
                        設定名Text.text = "長さ";
                    }
                    処理用単位リスト = 長さ単位リスト;
                    単位Text.text = 長さ単位;
                    入力内容Text.text = 長さ.ToString();
                    if (言語設定 == "EN")
                    {
                        決定テキスト.text = "Apply";
                    }
                    else
                    {
                        決定テキスト.text = "決定";
                    }
                    if (言語設定 == "EN")
                    {
                        キャンセルテキスト.text = "Cancel";
                    }
                    else
                    {
                        キャンセルテキスト.text = "キャンセル";
                    }
                    break;
                case "曲率半径":
                    if (言語設定 == "EN")
                    {
                        設定名Text.text = "Bend Rad.";
                    }
                    else
                    {
                        設定名Text.text = "曲率半径";
                    }
                    処理用単位リスト = 曲率半径単位リスト;
                    単位Text.text = 曲率半径単位;
                    入力内容Text.text = 曲率半径.ToString();
                    if (言語設定 == "EN")
                    {
                        決定テキスト.text = "Apply";
                    }
                    else
                    {
                        決定テキスト.text = "決定";
                    }
                    if (言語設定 == "EN")
                    {
                        キャンセルテキスト.text = "Cancel";
                    }
                    else
                    {
                        キャンセルテキスト.text = "キャンセル";
                    }
                    break;

                case "曲率角度":
                    if (言語設定 == "EN")
                    {
                        設定名Text.text = "Bend Ang.";
                    }
                    else
                    {
                        設定名Text.text = "曲率角度";
                    }
                    処理用単位リスト = new List<string> { "", "", "", "", "" };
                    単位Text.text = "°";
                    入力内容Text.text = 曲率角度.ToString();
                    if (言語設定 == "EN")
                    {
                        決定テキスト.text = "Apply";
                    }
                    else
                    {
                        決定テキスト.text = "決定";
                    }
                    if (言語設定 == "EN")
                    {
                        キャンセルテキスト.text = "Cancel";
                    }
                    else
                    {
                        キャンセルテキスト.text = "キャンセル";
                    }
                    break;

                case "粗度":
                    if (言語設定 == "EN")
                    {
                        設定名Text.text = "Rough";
                    }
                    else
                    {
                        設定名Text.text = "粗度";
                    }
                    処理用単位リスト = new List<string> { "", "", "", "", "" };
                    単位Text.text = "";
                    入力内容Text.text = 絶対粗度.ToString();
                    if (言語設定 == "EN")
                    {
                        決定テキスト.text = "Apply";
                    }
                    else
                    {
                        決定テキスト.text = "決定";
                    }
                    if (言語設定 == "EN")
                    {
                        キャンセルテキスト.text = "Cancel";
                    }
                    else
                    {
                        キャンセルテキスト.text = "キャンセル";
                    }
                    break;
                case "密度":
                    if (言語設定 == "EN")
                    {
                        設定名Text.text = "Density";
                    }
                    else
                    {
                        設定名Text.text = "密度";
                    }
                    処理用単位リスト = 密度単位リスト;
                    単位Text.text = 密度単位;
                    入力内容Text.text = 密度.ToString();
                    if (言語設定 == "EN")
                    {
                        決定テキスト.text = "Apply";
                    }
                    else
                    {
                        決定テキスト.text = "決定";
                    }
                    if (言語設定 == "EN")
                    {
                        キャンセルテキスト.text = "Cancel";
                    }
                    else
                    {
                        キャンセルテキスト.text = "キャンセル";
                    }
                    break;
                case "動粘度":
                    if (言語設定 == "EN")
                    {
                        設定名Text.text = "Viscosity(kv)";
                    }
                    else
                    {
                        設定名Text.text = "動粘度";
                    }
                    処理用単位リスト = 動粘度単位リスト;
                    単位Text.text = 動粘度単位;
                    入力内容Text.text = 動粘度.ToString();
                    if (言語設定 == "EN")
                    {
                        決定テキスト.text = "Apply";
                    }
                    else
                    {
                        決定テキスト.text = "決定";
                    }
                    if (言語設定 == "EN")
                    {
                        キャンセルテキスト.text = "Cancel";
                    }
                    else
                    {
                        キャンセルテキスト.text = "キャンセル";
                    }
                    break;
                case "流速":
                    if (言語設定 == "EN")
                    {
                        設定名Text.text = "Velocity";
                    }
                    else
                    {
                        設定名Text.text = "流速";
                    }
                    処理用単位リスト = 流速単位リスト;
                    単位Text.text = 流速単位;
                    入力内容Text.text = 流速.ToString();
                    if (言語設定 == "EN")
                    {
                        決定テキスト.text = "Apply";
                    }
                    else
                    {
                        決定テキスト.text = "決定";
                    }
                    if (言語設定 == "EN")
                    {
                        キャンセルテキスト.text = "Cancel";
                    }
                    else
                    {
                        キャンセルテキスト.text = "キャンセル";
                    }
                    // Graph mode is offered only for the three driver variables.
                    グラフ作成ボタン.SetActive(true);

                    break;
                case "流量":
                    if (言語設定 == "EN")
                    {
                        設定名Text.text = "Flow Rate";
                    }
                    else
                    {
                        設定名Text.text = "Flow Rate";
                    }
                    処理用単位リスト = 流量単位リスト;
                    単位Text.text = 流量単位;
                    入力内容Text.text = 流量.ToString();
                    if (言語設定 == "EN")
                    {
                        決定テキスト.text = "Apply";
                    }
                    else
                    {
                        決定テキスト.text = "決定";
                    }
                    if (言語設定 == "EN")
                    {
                        キャンセルテキスト.text = "Cancel";
                    }
                    else
                    {
                        キャンセルテキスト.text = "キャンセル";
                    }
                    グラフ作成ボタン.SetActive(true);

                    break;
                case "圧力":
                    if (言語設定 == "EN")
                    {
                        設定名Text.text = "P. Grad.";
                    }
                    else
                    {
                        設定名Text.text = "圧較差";
                    }
                    処理用単位リスト = 圧力単位リスト;
                    単位Text.text = 圧力単位;
                    入力内容Text.text = 圧力.ToString();
                    if (言語設定 == "EN")
                    {
                        決定テキスト.text = "Apply";
                    }
                    else
                    {
                        決定テキスト.text = "決定";
                    }
                    if (言語設定 == "EN")
                    {
                        キャンセルテキスト.text = "Cancel";
                    }
                    else
                    {
                        キャンセルテキスト.text = "キャンセル";
                    }
                    グラフ作成ボタン.SetActive(true);

                    break;
            }
        }
        // Stays at slot 0 when no unit matches the current one, as with the all-empty lists.
        選択単位番号 = 0;
        for (int i = 0; i < 5; i++)
        {

            if (処理用単位リスト[i] == "")
            {
                単位ボタンリスト[i].SetActive(false);
            }
            else
            {
                単位ボタンリスト[i].SetActive(true);
                ボタン記載の単位リスト[i].text = 処理用単位リスト[i];
                // Matching trims both sides, so a unit with stray spaces still finds its button.
                if (処理用単位リスト[i].Trim() == 単位Text.text.Trim())
                {
                    単位ボタンリスト[i].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 0, 0, 255);
                    選択単位番号 = i;
                }
                else
                {
                    単位ボタンリスト[i].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 255);
                }
            }
        }

    }

    /// <summary>
    /// Cancel in the keypad editor. Outside the wizard it closes the editor without applying. In
    /// the wizard each cancel steps back one stage and clears that stage's text. At stage 1 it
    /// hides the wizard and calls itself again, which then takes the outer path and closes the
    /// editor.
    /// </summary>
    public void パネルキャンセル()
    {
        if (グラフ作成モードパネル.activeSelf)
        {
            switch (グラフ作成番号)
            {
                case 1:
                    グラフ作成モードパネル.SetActive(false);
                    // The recursion ends at once because the wizard panel was hidden on the line
                    // above.
                    パネルキャンセル();
                    if (言語設定 == "EN")
                    {
                        グラフ作成ボタンText.text = "Graph Mode On";
                    }
                    else
                    {
                        グラフ作成ボタンText.text = "グラフ作成モードオン";
                    }
                    break;
                case 2:
                    終了の値Text.text = 入力内容Text.text;
                    if (言語設定 == "EN")
                    {
                        注意書きText.text = "Enter the starting value.";
                    }
                    else
                    {
                        注意書きText.text = "開始の値を入力してください。";
                    }
                    開始の値Text.text = "";
                    グラフ作成番号 = 1;
                    break;
                case 3:
                    終了の値Text.text = 入力内容Text.text;
                    if (言語設定 == "EN")
                    {
                        注意書きText.text = "Enter the ending value.";
                    }
                    else
                    {
                        注意書きText.text = "終了の値を入力してください。";
                    }
                    終了の値Text.text = "";
                    グラフ作成番号 = 2;
                    break;
                case 4:
                    間隔の値Text.text = 入力内容Text.text;
                    if (言語設定 == "EN")
                    {
                        注意書きText.text = "Enter the interval value.";
                    }
                    else
                    {
                        注意書きText.text = "間隔の値を入力してください。";
                    }
                    間隔の値Text.text = "";
                    データポイントの値Text.text = "";
                    グラフ作成番号 = 3;
                    グラフ作成ボタン.SetActive(false);
                    break;
            }
            入力内容Text.text = "";

        }
        else
        {
            設定変更Canvas.SetActive(false);
        }
    }

    /// <summary>
    /// Driver switch buttons. Hiding the graph first keeps a graph built for the old driver off
    /// screen.
    /// </summary>
    public void 変数切り替え(string 切り替え先の変数)
    {
        選択変数 = 切り替え先の変数;
        グラフ表示パネル.SetActive(false);
        パネル反映();
    }

    /// <summary>
    /// Unit button handler: highlights button 番号 red and shows its unit. 番号 must be 0–4 with a
    /// non-empty entry, since buttons with empty entries are hidden by パネル立ち上げ.
    /// </summary>
    public void 単位切り替え(int 番号)
    {

        選択単位番号 = 番号;

        for (int i = 0; i < 5; i++)
        {
            if (処理用単位リスト[i] != "")
            {
                if (i == 選択単位番号)
                {
                    単位ボタンリスト[i].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 0, 0, 255);
                }
                else
                {
                    単位ボタンリスト[i].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 255);
                }
            }
        }
        単位Text.text = 処理用単位リスト[選択単位番号];
    }

    /// <summary>
    /// Apply button. In the wizard it records the current stage's value and advances. For a lumen
    /// setting it stores the parsed value in both the lumen field and the list; otherwise it stores
    /// the main input and its unit. A non-zero bend radius chains to the angle editor, every other
    /// apply closes the editor, and all paths end in パネル反映.
    /// </summary>
    public void パネル決定()
    {
        if (グラフ作成モードパネル.activeSelf)
        {
            switch (グラフ作成番号)
            {
                case 1:
                    開始の値Text.text = 入力内容Text.text;
                    if (言語設定 == "EN")
                    {
                        注意書きText.text = "Enter the ending value.";
                    }
                    else
                    {
                        注意書きText.text = "終了の値を入力してください。";
                    }
                    グラフ作成番号 = 2;
                    break;
                case 2:
                    終了の値Text.text = 入力内容Text.text;
                    if (言語設定 == "EN")
                    {
                        注意書きText.text = "Enter the interval value.";
                    }
                    else
                    {
                        注意書きText.text = "間隔の値を入力してください。";
                    }
                    グラフ作成番号 = 3;
                    break;
                case 3:
                    間隔の値Text.text = 入力内容Text.text;
                    // All three range values are parsed together here, so edits made at earlier
                    // stages take effect only at this step.
                    グラフ開始値 = float.Parse(開始の値Text.text);
                    グラフ終了値 = float.Parse(終了の値Text.text);
                    グラフ間隔値 = float.Parse(間隔の値Text.text);

                    if (グラフ開始値 > グラフ終了値)
                    {
                        データポイント数 = 0;
                    }
                    else
                    {
                        // E.g. start 0.5, end 2 and interval 0.5 give floor(1.5 / 0.5) + 1 = 4
                        // points: 0.5, 1, 1.5 and 2.
                        データポイント数 = Mathf.FloorToInt((グラフ終了値 - グラフ開始値) / グラフ間隔値) + 1;
                    }

                    if (言語設定 == "EN")
                    {
                        データポイントの値Text.text = データポイント数.ToString() + " points";
                    }
                    else
                    {
                        データポイントの値Text.text = データポイント数.ToString() + " 個";
                    }

                    // At least three points are needed before the create button is offered.
                    if (データポイント数 > 2)
                    {
                        if (言語設定 == "EN")
                        {
                            注意書きText.text = "Press the Create button.";
                        }
                        else
                        {
                            注意書きText.text = "作成ボタンを押してください。";
                        }
                        グラフ作成ボタン.SetActive(true);
                        if (言語設定 == "EN")
                        {
                            グラフ作成ボタンText.text = "Start Graphing";
                        }
                        else
                        {
                            グラフ作成ボタンText.text = "グラフ作成開始";
                        }
                    }
                    else
                    {
                        グラフ作成ボタン.SetActive(false);
                    }
                    グラフ作成番号 = 4;
                    break;
                case 4:
                    // At stage 4, apply closes the editor only once a graph is on screen.
                    if (グラフ表示パネル.activeSelf)
                    {
                        設定変更Canvas.SetActive(false);
                    }
                    break;
            }
            // Clears the keypad for the next stage.
            入力内容Text.text = "";
        }
        else if (現在の設定内容.Substring(0, 1) == "管")
        {
            switch (管設定内容)
            {
                case "内径":
                    float 入力内径 = float.Parse(入力内容Text.text);
                    // Gauge sizes are whole numbers held between 7 and 30: 5.6 rounds to 6 and is
                    // raised to 7, while 31.4 rounds to 31 and is lowered to 30.
                    if (内径単位リスト[選択単位番号] == "Gauge")
                    {
                        入力内径 = Mathf.Round(入力内径);
                        if (入力内径 > 30)
                        {
                            入力内径 = 30;
                        }
                        else if (入力内径 < 7)
                        {
                            入力内径 = 7;
                        }
                    }
                    switch (管番号)
                    {
                        case 1:
                            管1内径 = 入力内径;
                            管1内径単位 = 内径単位リスト[選択単位番号];
                            break;
                        case 2:
                            管2内径 = 入力内径;
                            管2内径単位 = 内径単位リスト[選択単位番号];
                            break;
                        case 3:
                            管3内径 = 入力内径;
                            管3内径単位 = 内径単位リスト[選択単位番号];
                            break;
                        case 4:
                            管4内径 = 入力内径;
                            管4内径単位 = 内径単位リスト[選択単位番号];
                            break;
                        case 5:
                            管5内径 = 入力内径;
                            管5内径単位 = 内径単位リスト[選択単位番号];
                            break;
                        case 6:
                            管6内径 = 入力内径;
                            管6内径単位 = 内径単位リスト[選択単位番号];
                            break;
                    }
                    // The list entry is kept equal to the field, since パネル立ち上げ reads the list and
                    // 管情報読み込み reads the field.
                    管内径リスト[管番号 - 1] = 入力内径;
                    管内径単位リスト[管番号 - 1] = 内径単位リスト[選択単位番号];
                    break;
                case "長さ":
                    switch (管番号)
                    {
                        case 1:
                            管1長さ = float.Parse(入力内容Text.text);
                            管1長さ単位 = 長さ単位リスト[選択単位番号];
                            break;
                        case 2:
                            管2長さ = float.Parse(入力内容Text.text);
                            管2長さ単位 = 長さ単位リスト[選択単位番号];
                            break;
                        case 3:
                            管3長さ = float.Parse(入力内容Text.text);
                            管3長さ単位 = 長さ単位リスト[選択単位番号];
                            break;
                        case 4:
                            管4長さ = float.Parse(入力内容Text.text);
                            管4長さ単位 = 長さ単位リスト[選択単位番号];
                            break;
                        case 5:
                            管5長さ = float.Parse(入力内容Text.text);
                            管5長さ単位 = 長さ単位リスト[選択単位番号];
                            break;
                        case 6:
                            管6長さ = float.Parse(入力内容Text.text);
                            管6長さ単位 = 長さ単位リスト[選択単位番号];
                            break;
                    }
                    管長さリスト[管番号 - 1] = float.Parse(入力内容Text.text);
                    管長さ単位リスト[管番号 - 1] = 長さ単位リスト[選択単位番号];
                    break;
                case "曲率半径":
                    switch (管番号)
                    {
                        case 1:
                            管1曲率半径単位 = 曲率半径単位リスト[選択単位番号];
                            break;
                        case 2:
                            管2曲率半径単位 = 曲率半径単位リスト[選択単位番号];
                            break;
                        case 3:
                            管3曲率半径単位 = 曲率半径単位リスト[選択単位番号];
                            break;
                        case 4:
                            管4曲率半径単位 = 曲率半径単位リスト[選択単位番号];
                            break;
                        case 5:
                            管5曲率半径単位 = 曲率半径単位リスト[選択単位番号];
                            break;
                        case 6:
                            管6曲率半径単位 = 曲率半径単位リスト[選択単位番号];
                            break;
                    }
                    // The unit is stored before the zero test, so it changes even when the radius
                    // value itself is kept.
                    管曲率半径単位リスト[管番号 - 1] = 曲率半径単位リスト[選択単位番号];
                    // A zero side-lumen radius sets that lumen's bend angle to 0 and leaves the stored
                    // radius unchanged.
                    if (入力内容Text.text == "0")
                    {
                        管曲率角度リスト[管番号 - 1] = 0;
                        switch (管番号)
                        {
                            case 1:
                                管1曲率角度 = 0;
                                break;
                            case 2:
                                管2曲率角度 = 0;
                                break;
                            case 3:
                                管3曲率角度 = 0;
                                break;
                            case 4:
                                管4曲率角度 = 0;
                                break;
                            case 5:
                                管5曲率角度 = 0;
                                break;
                            case 6:
                                管6曲率角度 = 0;
                                break;
                        }
                        break;
                    }
                    else
                    {
                        switch (管番号)
                        {
                            case 1:
                                管1曲率半径 = float.Parse(入力内容Text.text);
                                break;
                            case 2:
                                管2曲率半径 = float.Parse(入力内容Text.text);
                                break;
                            case 3:
                                管3曲率半径 = float.Parse(入力内容Text.text);
                                break;
                            case 4:
                                管4曲率半径 = float.Parse(入力内容Text.text);
                                break;
                            case 5:
                                管5曲率半径 = float.Parse(入力内容Text.text);
                                break;
                            case 6:
                                管6曲率半径 = float.Parse(入力内容Text.text);
                                break;
                        }
                        管曲率半径リスト[管番号 - 1] = float.Parse(入力内容Text.text);
                    }
                    break;
                case "曲率角度":
                    switch (管番号)
                    {
                        case 1:
                            管1曲率角度 = float.Parse(入力内容Text.text);
                            break;
                        case 2:
                            管2曲率角度 = float.Parse(入力内容Text.text);
                            break;
                        case 3:
                            管3曲率角度 = float.Parse(入力内容Text.text);
                            break;
                        case 4:
                            管4曲率角度 = float.Parse(入力内容Text.text);
                            break;
                        case 5:
                            管5曲率角度 = float.Parse(入力内容Text.text);
                            break;
                        case 6:
                            管6曲率角度 = float.Parse(入力内容Text.text);
                            break;
                    }
                    管曲率角度リスト[管番号 - 1] = float.Parse(入力内容Text.text);
                    break;
                case "粗度":
                    switch (管番号)
                    {
                        case 1:
                            管1絶対粗度 = float.Parse(入力内容Text.text);
                            break;
                        case 2:
                            管2絶対粗度 = float.Parse(入力内容Text.text);
                            break;
                        case 3:
                            管3絶対粗度 = float.Parse(入力内容Text.text);
                            break;
                        case 4:
                            管4絶対粗度 = float.Parse(入力内容Text.text);
                            break;
                        case 5:
                            管5絶対粗度 = float.Parse(入力内容Text.text);
                            break;
                        case 6:
                            管6絶対粗度 = float.Parse(入力内容Text.text);
                            break;
                    }
                    管絶対粗度リスト[管番号 - 1] = float.Parse(入力内容Text.text);
                    break;
            }
            // A non-zero radius reopens the editor on the same lumen's bend angle; the exact text
            // "0" closes the editor.
            if (管設定内容 == "曲率半径" && 入力内容Text.text != "0")
            {
                パネル立ち上げ("管" + 管番号.ToString() + "曲率角度");
            }
            else
            {
                設定変更Canvas.SetActive(false);
            }
        }
        else
        {
            switch (現在の設定内容)
            {
                case "内径":
                    内径単位 = 内径単位リスト[選択単位番号];
                    内径 = float.Parse(入力内容Text.text);
                    // Same whole-number 7–30 rule as for side lumens.
                    if (内径単位 == "Gauge")
                    {
                        内径 = Mathf.Round(内径);
                        if (内径 > 30)
                        {
                            内径 = 30;
                        }
                        else if (内径 < 7)
                        {
                            内径 = 7;
                        }
                    }
                    break;
                case "長さ":
                    長さ単位 = 長さ単位リスト[選択単位番号];
                    長さ = float.Parse(入力内容Text.text);
                    break;
                case "曲率半径":
                    曲率半径単位 = 曲率半径単位リスト[選択単位番号];
                    // As for side lumens, a radius of exactly "0" removes the bend by zeroing the
                    // angle and keeps the stored radius.
                    if (入力内容Text.text == "0")
                    {
                        曲率角度 = 0;
                    }
                    else
                    {
                        曲率半径 = float.Parse(入力内容Text.text);
                    }
                    break;
                case "曲率角度":
                    曲率角度 = float.Parse(入力内容Text.text);
                    break;
                case "粗度":
                    絶対粗度 = float.Parse(入力内容Text.text);
                    break;
                case "密度":
                    密度単位 = 密度単位リスト[選択単位番号];
                    密度 = float.Parse(入力内容Text.text);
                    // A typed density or viscosity no longer matches a preset, so the preset
                    // marker is reset to 10 and the fluid label emptied.
                    流体状態 = new int[2] { 10, 10 };
                    流体状態表示();
                    break;
                case "動粘度":
                    動粘度単位 = 動粘度単位リスト[選択単位番号];
                    動粘度 = float.Parse(入力内容Text.text);
                    流体状態 = new int[2] { 10, 10 };
                    流体状態表示();
                    break;
                case "流速":
                    流速単位 = 流速単位リスト[選択単位番号];
                    流速 = float.Parse(入力内容Text.text);
                    break;
                case "流量":
                    流量単位 = 流量単位リスト[選択単位番号];
                    流量 = float.Parse(入力内容Text.text);
                    break;
                case "圧力":
                    圧力単位 = 圧力単位リスト[選択単位番号];
                    圧力 = float.Parse(入力内容Text.text);
                    break;

            }
            // A non-zero main radius chains straight into the main bend-angle editor.
            if (現在の設定内容 == "曲率半径" && 入力内容Text.text != "0")
            {
                パネル立ち上げ("曲率角度");
            }
            else
            {
                設定変更Canvas.SetActive(false);
            }
        }

        // Runs even when the editor stays open for the angle, so the screen reflects the new
        // radius at once.
        パネル反映();
    }

    /// <summary>
    /// Hides the wizard panel only; the collected range values stay in their texts.
    /// </summary>
    public void グラフ作成開始()
    {
        グラフ作成モードパネル.SetActive(false);
    }

    /// <summary>
    /// Quick presets for water and air at temperature index 2, which 流体状態表示 labels 40 ℃. The preset
    /// is applied at once through 流体設定選択状態.
    /// </summary>
    public void 水空気ボタン(string 設定内容)
    {

        switch (設定内容)
        {
            case "水":
                流体状態 = new int[2] { 0, 2 };
                break;
            case "空気":
                流体状態 = new int[2] { 1, 2 };
                break;
        }
        流体設定選択状態();
    }

    /// <summary>
    /// Opens the analysis settings and colours each result unit button red when its entry equals
    /// the current result unit. The loops run six times for pressure and flow and five for
    /// velocity, matching the list lengths.
    /// </summary>
    public void 解析キャンバス開く()
    {
        解析設定キャンバス.SetActive(true);
        線形乱流ボタン色();

        for (int i = 0; i < 6; i++)
        {
            if (圧力結果リスト[i] == 結果用圧力単位)
            {
                圧力結果ボタンリスト[i].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 0, 0, 255);
            }
            else
            {
                圧力結果ボタンリスト[i].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 255);
            }

            if (流量結果リスト[i] == 結果用流量単位)
            {
                流量結果ボタンリスト[i].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 0, 0, 255);
            }
            else
            {
                流量結果ボタンリスト[i].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 255);
            }
        }

        for (int i = 0; i < 5; i++)
        {
            if (流速結果リスト[i] == 結果用流速単位)
            {
                流速結果ボタンリスト[i].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 0, 0, 255);
            }
            else
            {
                流速結果ボタンリスト[i].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 255);
            }
        }
    }

    /// <summary>
    /// Result unit handlers: store the unit by index, recolour the buttons and recompute, so every
    /// label uses the new unit.
    /// </summary>
    public void 圧力結果切り替え(int 番号)
    {
        結果用圧力単位 = 圧力結果リスト[番号];
        解析キャンバス開く();
        パネル反映();
    }

    public void 流量結果切り替え(int 番号)
    {
        結果用流量単位 = 流量結果リスト[番号];
        解析キャンバス開く();
        パネル反映();

    }

    public void 流速結果切り替え(int 番号)
    {
        結果用流速単位 = 流速結果リスト[番号];
        解析キャンバス開く();
        パネル反映();
    }

    public void 解析キャンバス閉じる()
    {
        解析設定キャンバス.SetActive(false);
    }

    /// <summary>
    /// Formats a value for display. Zero gives "0". If the printed integer part has seven or more
    /// characters, the value takes scientific form with three decimals: 12345678 gives "1.235 ×
    /// 10^(+7)". Other values with a non-zero integer part are rounded to 6 minus that length
    /// decimals, so 1234.567 keeps two and gives 1234.57. Values below 1 whose plain text has zeros
    /// at characters 2 and 3, such as 0.000123, become "1.230 × 10^(-4)". The rest, e.g. 0.0123,
    /// print as "0.012300".
    /// </summary>
    public string 有効数字4桁(float 数値)
    {


        if (数値 == 0f) return "0";
        // The integer part is used for its printed length. For example, 1234.567 gives 1234,
        // which is 4 characters long.
        int 整数部 = (int)Mathf.Floor(数値);
        int 整数部桁数 = 整数部.ToString().Length;
        // A minus sign counts toward the length, so -1234.5 has length 5 and keeps one decimal.
        if (整数部桁数 >= 7)
        {
            string[] 分割 = 数値.ToString("E3").Split('E');
            int 指数部 = int.Parse(分割[1]);
            // The plus sign is added only for non-negative exponents, because a negative exponent
            // already prints its minus.
            return string.Format("{0} × 10^({1}{2})", 分割[0], 指数部 >= 0 ? "+" : "", 指数部);
        }
        if (整数部 != 0)
        {
            int 小数点有効桁数 = Mathf.Max(0, 6 - 整数部桁数);
            return ((float)System.Math.Round(数値, 小数点有効桁数)).ToString();
        }
        // 整数部が0なら
        string 計算用文字列 = 数値.ToString();
        string 指数表記文字列 = 数値.ToString("E3");
        // The third and fourth characters of the plain text, as in "0.00…", mark a small value.
        // The length test keeps short texts such as "0.5" from being indexed past their end.
        if (計算用文字列.Length > 3 && 計算用文字列[2] == '0' && 計算用文字列[3] == '0')
        {
            string[] 分割 = 指数表記文字列.Split('E');
            int 指数部 = int.Parse(分割[1]);
            return string.Format("{0} × 10^({1}{2})", 分割[0], 指数部 >= 0 ? "+" : "", 指数部);
        }
        return ((float)System.Math.Round(数値, 6)).ToString("F6");
    }

    /// <summary>
    /// Two significant figures for the save-slot labels. Values of size 10000 or more, or below
    /// 0.1, take scientific form with one decimal: 12345 gives "1.2 × 10^(+4)". Others are rounded
    /// at the second significant digit: 456 uses step 10 and gives "460", and 3.14 uses step 0.1
    /// and gives "3.1". Results under 10 keep one decimal; larger ones keep none.
    /// </summary>
    public string 有効数字2桁(float 数値)
    {
        if (数値 == 0f) return "0";

        float 絶対値 = Mathf.Abs(数値);

        // 1万以上、または0.1未満：指数表記
        if (絶対値 >= 10000f || 絶対値 < 0.1f)
        {
            string[] 分割 = 数値.ToString("E1").Split('E');
            float 仮数 = float.Parse(分割[0]);
            int 指数 = int.Parse(分割[1]);
            return string.Format("{0:0.0} × 10^({1}{2})", 仮数, 指数 >= 0 ? "+" : "", 指数);
        }

        // 有効数字2桁へ丸め
        int 桁数 = (int)Mathf.Floor(Mathf.Log10(絶対値));
        float 丸め基準 = Mathf.Pow(10, 桁数 - 1); // 3桁にするには-2
        float 丸め済 = Mathf.Round(絶対値 / 丸め基準) * 丸め基準;

        // 10未満は小数点1桁、10以上は整数表記
        string 表記形式 = 丸め済 < 10f ? "0.0" : "0";
        return (数値 < 0 ? "-" : "") + 丸め済.ToString(表記形式);
    }
    /// <summary>
    /// Converts pascals to the named unit by dividing by that unit's size in Pa: 1000 Pa gives 7.5
    /// mmHg, 1 kPa or 0.01 bar. "Pa" and any string not listed return the input unchanged.
    /// </summary>
    public static float 圧力変換(float pa, string 単位)
    {
        switch (単位)
        {
            case "mmHg": return pa / 133.322f;
            case "cmH2O": return pa / 98.0665f;
            case "atm": return pa / 101325f;
            case "kPa": return pa / 1000f;
            case "bar": return pa / 100000f;
            default: return pa; // "Pa"
        }
    }

    /// <summary>
    /// Converts m/s to the named unit: 2 m/s gives 200 cm/sec, 120 m/min, 0.12 km/min or 7.2
    /// km/hour. "m/sec" and strings not listed return the input.
    /// </summary>
    public static float 流速変換(float mps, string 単位)
    {
        switch (単位)
        {
            case "cm/sec": return mps * 100f;
            case "m/min": return mps * 60f;
            case "km/min": return mps * 0.06f;
            case "km/hour": return mps * 3.6f;
            default: return mps; // "m/sec"
        }
    }

    /// <summary>
    /// Converts m³/s to the named unit: 0.000001 m³/s is 0.001 L/sec, 1 ml/sec, 60 ml/min or 3600
    /// ml/hour. "m3/sec" and strings not listed return the input.
    /// </summary>
    public static float 流量変換(float m3s, string 単位)
    {
        switch (単位)
        {
            case "L/sec": return m3s * 1000f;
            case "ml/sec": return m3s * 1_000_000f;
            case "L/min": return m3s * 1000f * 60f;
            case "ml/min": return m3s * 1_000_000f * 60f;
            case "ml/hour": return m3s * 1_000_000f * 3600f;
            default: return m3s; // "m3/sec"
        }
    }

    /// <summary>
    /// Opens the hint canvas on one panel. The fluid panel is re-highlighted from 流体状態; the marker
    /// 10 highlights nothing, because both handlers skip indices at or above their button counts.
    /// </summary>
    public void ヒントパネル選択(string パネルタイプ)
    {
        ヒントCanvas.SetActive(true);

        管腔ヒントパネル.SetActive(false);
        流体ヒントパネル.SetActive(false);

        switch (パネルタイプ)
        {
            case "管腔":
                管腔ヒントパネル.SetActive(true);
                break;
            case "流体":
                流体ヒントパネル.SetActive(true);
                流体種類選択ボタン(流体状態[0]);
                流体温度選択ボタン(流体状態[1]);

                break;

        }
    }

    public void ヒントパネル閉じる()
    {
        ヒントCanvas.SetActive(false);
    }

    /// <summary>
    /// Resets the three fluid buttons to their own colours, the same ones 流体状態表示 uses for the
    /// label, then marks 番号 red. The red colour is the selection state read back by 流体設定適用.
    /// </summary>
    public void 流体種類選択ボタン(int 番号)
    {
        流体選択ボタンリスト[0].GetComponent<UnityEngine.UI.Image>().color = new Color32(128, 255, 255, 255);
        流体選択ボタンリスト[1].GetComponent<UnityEngine.UI.Image>().color = new Color32(128, 255, 128, 255);
        流体選択ボタンリスト[2].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 128, 255, 255);
        if (番号 < 3)
        {
            流体選択ボタンリスト[番号].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 0, 0, 255);
        }
        // With blood selected, the 100 ℃ button is whitened and hidden, since 流体設定選択状態 has no
        // blood preset at 100 ℃; whitening it also stops 流体設定適用 from reading it as chosen.
        if (血液選択ボタン.GetComponent<UnityEngine.UI.Image>().color == new Color32(255, 0, 0, 255))
        {
            温度100度ボタン.GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 255);
            温度100度ボタン.SetActive(false);
        }
        else
        {
            温度100度ボタン.SetActive(true);
        }



    }

    /// <summary>
    /// Whitens all four temperature buttons, then marks 番号 red when it is 0–3.
    /// </summary>
    public void 流体温度選択ボタン(int 番号)
    {
        for (int i = 0; i < 4; i++)
        {
            流体温度ボタンリスト[i].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 255);
        }
        if (番号 < 4)
        {
            流体温度ボタンリスト[番号].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 0, 0, 255);
        }
    }

    /// <summary>
    /// Reads the chosen fluid and temperature back from which buttons are red. Only when both are
    /// chosen does it store them, apply the preset and close the hints; otherwise nothing changes.
    /// </summary>
    public void 流体設定適用()
    {
        int[] 一時流体状態 = new int[2] { 10, 10 };
        for (int i = 0; i < 3; i++)
        {
            if (流体選択ボタンリスト[i].GetComponent<UnityEngine.UI.Image>().color == new Color32(255, 0, 0, 255))
            {
                一時流体状態[0] = i;
            }
        }

        for (int i = 0; i < 4; i++)
        {
            if (流体温度ボタンリスト[i].GetComponent<UnityEngine.UI.Image>().color == new Color32(255, 0, 0, 255))
            {
                一時流体状態[1] = i;
            }
        }
        if (一時流体状態[0] != 10 && 一時流体状態[1] != 10)
        {
            流体状態 = 一時流体状態;
            流体設定選択状態();
            ヒントCanvas.SetActive(false);
        }
    }

    /// <summary>
    /// Writes the preset label; e.g. fluid 0 with temperature 2 gives "Water 40℃ " or "水 40℃ ",
    /// coloured per fluid. With either slot at 10 the label stays empty. It ends by saving state.
    /// </summary>
    public void 流体状態表示()
    {
        流体状態表示Text.text = "";
        if (流体状態[0] != 10 && 流体状態[1] != 10)
        {
            switch (流体状態[0])
            {
                case 0:
                    if (言語設定 == "EN")
                    {
                        流体状態表示Text.text = "Water ";
                    }
                    else
                    {
                        流体状態表示Text.text = "水 ";
                    }
                    流体状態表示Text.color = new Color32(128, 255, 255, 255);
                    break;
                case 1:
                    if (言語設定 == "EN")
                    {
                        流体状態表示Text.text = "Air ";
                    }
                    else
                    {
                        流体状態表示Text.text = "空気 ";
                    }
                    流体状態表示Text.color = new Color32(128, 255, 128, 255);
                    break;
                case 2:
                    if (言語設定 == "EN")
                    {
                        流体状態表示Text.text = "Blood ";
                    }
                    else
                    {
                        流体状態表示Text.text = "血液 ";
                    }
                    流体状態表示Text.color = new Color32(255, 128, 255, 255);
                    break;
            }
            switch (流体状態[1])
            {
                case 0:
                    流体状態表示Text.text += "0℃ ";
                    break;
                case 1:
                    流体状態表示Text.text += "25℃ ";
                    break;
                case 2:
                    流体状態表示Text.text += "40℃ ";
                    break;
                case 3:
                    流体状態表示Text.text += "100℃ ";
                    break;
            }
        }
        データ管理用.データ一時保存();
    }

    /// <summary>
    /// Sets density and kinematic viscosity for the chosen preset: density in g/cm3 for water and
    /// blood and in kg/m3 for air, viscosity always in cSt, and then recomputes. A combination with
    /// no branch, such as the 10 marker, leaves density and viscosity as they were while still
    /// setting the viscosity unit to cSt.
    /// </summary>
    public void 流体設定選択状態()
    {

        if (流体状態[0] == 0 && 流体状態[1] == 0)
        {
            密度 = 0.9998f;
            動粘度 = 1.792f;
            密度単位 = "g/cm3";
        } //水の0
        else if (流体状態[0] == 0 && 流体状態[1] == 1)
        {
            密度 = 0.9971f;
            動粘度 = 0.893f;
            密度単位 = "g/cm3";
        } //水の25
        else if (流体状態[0] == 0 && 流体状態[1] == 2)
        {
            密度 = 0.9957f;
            動粘度 = 0.658f;
            密度単位 = "g/cm3";
        } //水の40
        else if (流体状態[0] == 0 && 流体状態[1] == 3)
        {
            密度 = 0.9922f;
            動粘度 = 0.295f;
            密度単位 = "g/cm3";
        } //水の100
        else if (流体状態[0] == 1 && 流体状態[1] == 0)
        {
            密度 = 1.2754f;
            動粘度 = 13.517f;
            密度単位 = "kg/m3";
        } //空気0　標準大気圧
        else if (流体状態[0] == 1 && 流体状態[1] == 1)
        {
            密度 = 1.1681f;
            動粘度 = 15.821f;
            密度単位 = "kg/m3";
        } //空気25　標準大気圧
        else if (流体状態[0] == 1 && 流体状態[1] == 2)
        {
            密度 = 1.1264f;
            動粘度 = 19.9f;
            密度単位 = "kg/m3";
        } //空気40　標準大気圧
        else if (流体状態[0] == 1 && 流体状態[1] == 3)
        {
            密度 = 0.933f;
            動粘度 = 23.516f;
            密度単位 = "kg/m3";
        } //空気100　標準大気圧
        else if (流体状態[0] == 2 && 流体状態[1] == 0)
        {
            密度 = 1.06f;
            動粘度 = 18f;
            密度単位 = "g/cm3";
        }
        else if (流体状態[0] == 2 && 流体状態[1] == 1)
        {
            密度 = 1.05f;
            動粘度 = 4f;
            密度単位 = "g/cm3";
        }
        else if (流体状態[0] == 2 && 流体状態[1] == 2)
        {
            密度 = 1.04f;
            動粘度 = 2.5f;
            密度単位 = "g/cm3";
        }
        動粘度単位 = "cSt";
        パネル反映();
    }

    /// <summary>
    /// Colours whichever transition-method button is active; any value other than "線形補間" highlights
    /// the turbulent button.
    /// </summary>
    private void 線形乱流ボタン色()
    {
        if (遷移状態計算法 == "線形補間")
        {
            線形補間ボタン.GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 0, 0, 255);
            乱流指定ボタン.GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 255);
        }
        else
        {
            乱流指定ボタン.GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 0, 0, 255);
            線形補間ボタン.GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 255);
        }
    }

    /// <summary>
    /// Stores the method string passed by the button. No refresh runs here, so the new method takes
    /// effect at the next calculation.
    /// </summary>
    public void 線形乱流切り替えボタン(string 設定内容)
    {
        遷移状態計算法 = 設定内容;
        線形乱流ボタン色();
    }

    public void タイトルキャンバスオン()
    {
        タイトルキャンバス.SetActive(true);
    }

    public void タイトルキャンバスオフ()
    {
        タイトルキャンバス.SetActive(false);
    }

    /// <summary>
    /// Loads the scene named "タイトル".
    /// </summary>
    public void タイトルへ()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("タイトル");
    }

    /// <summary>
    /// Fills the nine slot labels from ES3. A slot with a stored title shows it plus its density to
    /// two significant figures, read from keys suffixed with the slot number, e.g. "密度3" for slot
    /// 3. Other slots show a no-data message.
    /// </summary>
    public void 設定保存キャンバスオン()
    {
        for (int i = 1; i < 10; i++)
        {
            設定保存ボタンTextリスト[i - 1].text = "";

            if (ES3.KeyExists("タイトル" + i))
            {
                設定保存ボタンTextリスト[i - 1].text = ES3.Load<string>("タイトル" + i, "");
                if (言語設定 == "EN")
                {
                    設定保存ボタンTextリスト[i - 1].text += "\nDeinstity " + 有効数字2桁(ES3.Load<float>("密度" + i, 0f)) + ES3.Load<string>("密度単位" + i, "kg/m3");
                }
                else
                {
                    設定保存ボタンTextリスト[i - 1].text += "\n密度 " + 有効数字2桁(ES3.Load<float>("密度" + i, 0f)) + ES3.Load<string>("密度単位" + i, "kg/m3");
                }
            }
            else
            {
                if (言語設定 == "EN")
                {
                    設定保存ボタンTextリスト[i - 1].text += "Data" + i + "\nNo Data";
                }
                else
                {
                    設定保存ボタンTextリスト[i - 1].text += "データ" + i + "\nデータがありません";
                }
            }
        }
        設定保存キャンバス.SetActive(true);
    }

    public void 設定保存キャンバスオフ()
    {
        設定保存キャンバス.SetActive(false);
    }

    /// <summary>
    /// Slot button handler; the slot number arrives as a string for use in ES3 keys.
    /// </summary>
    public void 設定保存確認(string 番号)
    {

        設定保存確認画面オン(番号);
    }

    /// <summary>
    /// Shows the confirm dialog with a summary of what the slot already holds, using the given
    /// default values for any missing key. It remembers the slot in 保存番号 for 設定保存実行.
    /// </summary>
    public void 設定保存確認画面オン(string 番号)
    {
        設定保存確認キャンバス.SetActive(true);

        if (ES3.KeyExists("タイトル" + 番号))
        {
            if (言語設定 == "EN")
            {
                前の設定内容Text.text = "Title：" + ES3.Load<string>("タイトル" + 番号, "") + "\n";
                前の設定内容Text.text += "ID：" + ES3.Load<float>("内径" + 番号, 10) + " " + ES3.Load<string>("内径単位" + 番号, "mm") + "　";
                前の設定内容Text.text += "length：" + ES3.Load<float>("長さ" + 番号, 30) + " " + ES3.Load<string>("長さ単位" + 番号, "cm") + "\n";
                前の設定内容Text.text += "Density：" + ES3.Load<float>("密度" + 番号, 1.2f) + " " + ES3.Load<string>("密度単位" + 番号, "kg/m3") + "　";
                前の設定内容Text.text += "Kinetic Viscosity：" + ES3.Load<float>("動粘度" + 番号, 15) + " " + ES3.Load<string>("動粘度単位" + 番号, "cSt") + "　";
            }
            else
            {

                前の設定内容Text.text = "タイトル：" + ES3.Load<string>("タイトル" + 番号, "") + "\n";
                前の設定内容Text.text += "内径：" + ES3.Load<float>("内径" + 番号, 10) + " " + ES3.Load<string>("内径単位" + 番号, "mm") + "　";
                前の設定内容Text.text += "長さ：" + ES3.Load<float>("長さ" + 番号, 30) + " " + ES3.Load<string>("長さ単位" + 番号, "cm") + "\n";
                前の設定内容Text.text += "密度：" + ES3.Load<float>("密度" + 番号, 1.2f) + " " + ES3.Load<string>("密度単位" + 番号, "kg/m3") + "　";
                前の設定内容Text.text += "動粘度：" + ES3.Load<float>("動粘度" + 番号, 15) + " " + ES3.Load<string>("動粘度単位" + 番号, "cSt") + "　";
            }
        }
        else if (言語設定 == "EN")
        {
            前の設定内容Text.text = "No Data";
        }
        else
        {
            前の設定内容Text.text = "データがありません";
        }
        保存番号 = 番号;
    }

    public void 設定保存確認画面オフ()
    {
        設定保存確認キャンバス.SetActive(false);
    }

    /// <summary>
    /// Saves to the slot chosen in the confirm dialog. An empty title becomes "データ" or "data" plus
    /// the slot number, e.g. "データ4". The title is set before データセーブ runs, and both dialogs close
    /// afterwards.
    /// </summary>
    public void 設定保存実行()
    {
        タイトル = タイトル入力ボックス.text;
        if (タイトル == "")
        {
            if (言語設定 == "EN")
            {
                タイトル = "data" + 保存番号;
            }
            else
            {
                タイトル = "データ" + 保存番号;
            }
        }
        データ管理用.データセーブ(保存番号);
        設定保存キャンバス.SetActive(false);
        設定保存確認キャンバス.SetActive(false);

    }

    public void 複数管腔キャンバスオン()
    {
        複数管腔キャンバス.SetActive(true);
    }

    public void 複数管腔キャンバスオフ()
    {
        複数管腔キャンバス.SetActive(false);
    }

    /// <summary>
    /// Redraws the lumen panel. Toggles are coloured from the "O"/"x" texts, with any text other
    /// than "O" shown as off. Labels for diameter, length, bend and roughness come from the
    /// per-lumen fields, not the lists, and a zero bend angle shows "none" whatever the radius.
    /// </summary>
    public void 管情報読み込み()
    {
        for (int i = 0; i < 6; i++)
        {

            if (管オンオフリスト[i].text == "O")
            {
                管オンリスト[i].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 128, 128, 255);
                管オフリスト[i].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 255);
            }
            else
            {
                管オンリスト[i].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 255, 255, 255);
                管オフリスト[i].GetComponent<UnityEngine.UI.Image>().color = new Color32(255, 128, 128, 255);
            }
        }

        管1内径Text.text = 管1内径.ToString() + "\n(" + 管1内径単位 + ")";
        管2内径Text.text = 管2内径.ToString() + "\n(" + 管2内径単位 + ")";
        管3内径Text.text = 管3内径.ToString() + "\n(" + 管3内径単位 + ")";
        管4内径Text.text = 管4内径.ToString() + "\n(" + 管4内径単位 + ")";
        管5内径Text.text = 管5内径.ToString() + "\n(" + 管5内径単位 + ")";
        管6内径Text.text = 管6内径.ToString() + "\n(" + 管6内径単位 + ")";

        管1長さText.text = 管1長さ.ToString() + "\n(" + 管1長さ単位 + ")";
        管2長さText.text = 管2長さ.ToString() + "\n(" + 管2長さ単位 + ")";
        管3長さText.text = 管3長さ.ToString() + "\n(" + 管3長さ単位 + ")";
        管4長さText.text = 管4長さ.ToString() + "\n(" + 管4長さ単位 + ")";
        管5長さText.text = 管5長さ.ToString() + "\n(" + 管5長さ単位 + ")";
        管6長さText.text = 管6長さ.ToString() + "\n(" + 管6長さ単位 + ")";

        if (管1曲率角度 == 0)
        {
            if (言語設定 == "EN")
            {
                管1曲率半径Text.text = "Non";
            }
            else
            {
                管1曲率半径Text.text = "なし";
            }
        }
        else
        {
            管1曲率半径Text.text = 管1曲率半径.ToString() + "\n(" + 管1曲率半径単位 + ")\n" + 管1曲率角度.ToString() + "°";
        }
        if (管2曲率角度 == 0)
        {
            if (言語設定 == "EN")
            {
                管2曲率半径Text.text = "Non";
            }
            else
            {
                管2曲率半径Text.text = "なし";
            }
        }
        else
        {
            管2曲率半径Text.text = 管2曲率半径.ToString() + "\n(" + 管2曲率半径単位 + ")\n" + 管2曲率角度.ToString() + "°";
        }
        if (管3曲率角度 == 0)
        {
            if (言語設定 == "EN")
            {
                管3曲率半径Text.text = "Non";
            }
            else
            {
                管3曲率半径Text.text = "なし";
            }
        }
        else
        {
            管3曲率半径Text.text = 管3曲率半径.ToString() + "\n(" + 管3曲率半径単位 + ")\n" + 管3曲率角度.ToString() + "°";
        }
        if (管4曲率角度 == 0)
        {
            if (言語設定 == "EN")
            {
                管4曲率半径Text.text = "Non";
            }
            else
            {
                管4曲率半径Text.text = "なし";
            }
        }
        else
        {
            管4曲率半径Text.text = 管4曲率半径.ToString() + "\n(" + 管4曲率半径単位 + ")\n" + 管4曲率角度.ToString() + "°";
        }
        if (管5曲率角度 == 0)
        {
            if (言語設定 == "EN")
            {
                管5曲率半径Text.text = "Non";
            }
            else
            {
                管5曲率半径Text.text = "なし";
            }
        }
        else
        {
            管5曲率半径Text.text = 管5曲率半径.ToString() + "\n(" + 管5曲率半径単位 + ")\n" + 管5曲率角度.ToString() + "°";
        }
        if (管6曲率角度 == 0)
        {
            if (言語設定 == "EN")
            {
                管6曲率半径Text.text = "Non";
            }
            else
            {
                管6曲率半径Text.text = "なし";
            }
        }
        else
        {
            管6曲率半径Text.text = 管6曲率半径.ToString() + "\n(" + 管6曲率半径単位 + ")\n" + 管6曲率角度.ToString() + "°";
        }
        管1絶対粗度Text.text = 管1絶対粗度.ToString();
        管2絶対粗度Text.text = 管2絶対粗度.ToString();
        管3絶対粗度Text.text = 管3絶対粗度.ToString();
        管4絶対粗度Text.text = 管4絶対粗度.ToString();
        管5絶対粗度Text.text = 管5絶対粗度.ToString();
        管6絶対粗度Text.text = 管6絶対粗度.ToString();

    }
    /// <summary>
    /// Lumen toggle handlers take index 0–5. The text change alone switches the lumen; the panel
    /// and results are then redrawn.
    /// </summary>
    public void 管情報オン(int 順番)
    {
        管オンオフリスト[順番].text = "O";
        管情報読み込み();
        パネル反映();
    }

    public void 管情報オフ(int 順番)
    {
        管オンオフリスト[順番].text = "x";
        管情報読み込み();
        パネル反映();
    }
    /// <summary>
    /// Saves the main lumen's geometry and units before work that reuses these fields. Calls must
    /// pair with メイン管腔復元 without nesting, since a second backup overwrites the first.
    /// </summary>
    public void メイン管腔BU()
    {
        BU内径 = 内径;
        BU内径単位 = 内径単位;
        BU長さ = 長さ;
        BU長さ単位 = 長さ単位;
        BU曲率半径 = 曲率半径;
        BU曲率半径単位 = 曲率半径単位;
        BU曲率角度 = 曲率角度;
    }

    public void メイン管腔復元()
    {
        内径 = BU内径;
        内径単位 = BU内径単位;
        長さ = BU長さ;
        長さ単位 = BU長さ単位;
        曲率半径 = BU曲率半径;
        曲率半径単位 = BU曲率半径単位;
        曲率角度 = BU曲率角度;
    }

    /// <summary>
    /// The flow- and velocity-driven paths both compute the Reynolds number from 計算処理用.流速 and the
    /// main diameter, then share 流量流速の圧損失計算.
    /// </summary>
    public void 流量圧損失計算()
    {
        計算処理用.レイノルズ数を計算する(計算処理用.流速, 計算処理用.内径);
        流量流速の圧損失計算();
    }

    public void 流速圧損失計算()
    {
        計算処理用.レイノルズ数を計算する(計算処理用.流速, 計算処理用.内径);
        流量流速の圧損失計算();
    }

    public void 圧力圧損失計算()
    {

    }

    /// <summary>
    /// Recomputes the main lumen and each switched-on side lumen at the same flow rate and sums
    /// their losses into 計算処理用.合計圧損失, treating the lumens as carrying the whole flow one after
    /// another. Each lumen's results are copied from 計算処理用 into its own fields right after its
    /// calculation, before the next lumen overwrites them.
    /// </summary>
    public void 流量から副管腔のデータ算出()
    {

        // Zeroes the per-lumen totals, so lumens that are off add nothing to the sums here and in
        // パネル反映.
        計算処理用.管1圧損失 = 0;
        計算処理用.管2圧損失 = 0;
        計算処理用.管3圧損失 = 0;
        計算処理用.管4圧損失 = 0;
        計算処理用.管5圧損失 = 0;
        計算処理用.管6圧損失 = 0;
        計算処理用.管1ずり応力 = 0;
        計算処理用.管2ずり応力 = 0;
        計算処理用.管3ずり応力 = 0;
        計算処理用.管4ずり応力 = 0;
        計算処理用.管5ずり応力 = 0;
        計算処理用.管6ずり応力 = 0;
        計算処理用.管1自由ヘモグロビン量 = 0;
        計算処理用.管2自由ヘモグロビン量 = 0;
        計算処理用.管3自由ヘモグロビン量 = 0;
        計算処理用.管4自由ヘモグロビン量 = 0;
        計算処理用.管5自由ヘモグロビン量 = 0;
        計算処理用.管6自由ヘモグロビン量 = 0;
        計算処理用.管1溶血率 = 0;
        計算処理用.管2溶血率 = 0;
        計算処理用.管3溶血率 = 0;
        計算処理用.管4溶血率 = 0;
        計算処理用.管5溶血率 = 0;
        計算処理用.管6溶血率 = 0;

        計算処理用.メイン圧損失 = 計算処理用.圧力;
        計算処理用.流速 = 計算処理用.流量から流速を計算する(計算処理用.流量);
        計算処理用.レイノルズ数を計算する(計算処理用.流速, 計算処理用.内径);
        レイノルズ数による圧損失の算出();

        計算処理用.メインレイノルズ = 計算処理用.レイノルズ数;
        計算処理用.メイン摩擦係数 = 計算処理用.摩擦係数;
        計算処理用.メイン圧損失 = 算出圧損失;
        計算処理用.メインベンド圧損失 = 計算処理用.ベンド圧損失;
        // The straight-pipe part is the total less the bend part; e.g. 120 Pa in total with 20 Pa
        // from the bend leaves 100 Pa.
        計算処理用.メインレイノルズ圧損失 = 計算処理用.メイン圧損失 - 計算処理用.メインベンド圧損失;
        計算処理用.ずり応力算出();
        計算処理用.メインずり応力 = 計算処理用.ずり応力;
        計算処理用.メイン自由ヘモグロビン量 = 計算処理用.自由ヘモグロビン量;
        計算処理用.メイン溶血率 = 計算処理用.溶血率;

        // Backs up the main geometry before 計算処理用 is switched to each lumen in turn.
        メイン管腔BU();
        計算処理用.複数管腔用管腔準備();

        if (管1Text.text != "x")
        {
            // Each 管N に設定 call points the calculation at lumen N before the velocity is recomputed
            // from the shared flow rate.
            計算処理用.管1に設定();
            計算処理用.流速 = 計算処理用.流量から流速を計算する(計算処理用.流量);
            計算処理用.管1流速 = 計算処理用.流速;
            計算処理用.レイノルズ数を計算する(計算処理用.流速, 計算処理用.内径);
            レイノルズ数による圧損失の算出();
            計算処理用.管1レイノルズ = 計算処理用.レイノルズ数;
            計算処理用.管1摩擦係数 = 計算処理用.摩擦係数;
            計算処理用.管1圧損失 = 算出圧損失;
            計算処理用.管1ベンド圧損失 = 計算処理用.ベンド圧損失;
            計算処理用.管1レイノルズ圧損失 = 計算処理用.管1圧損失 - 計算処理用.管1ベンド圧損失;
            計算処理用.ずり応力算出();
            計算処理用.管1ずり応力 = 計算処理用.ずり応力;
            計算処理用.管1自由ヘモグロビン量 = 計算処理用.自由ヘモグロビン量;
            計算処理用.管1溶血率 = 計算処理用.溶血率;

        }

        if (管2Text.text != "x")
        {
            計算処理用.管2に設定();
            計算処理用.流速 = 計算処理用.流量から流速を計算する(計算処理用.流量);
            計算処理用.管2流速 = 計算処理用.流速;
            計算処理用.レイノルズ数を計算する(計算処理用.流速, 計算処理用.内径);
            レイノルズ数による圧損失の算出();
            計算処理用.管2レイノルズ = 計算処理用.レイノルズ数;
            計算処理用.管2摩擦係数 = 計算処理用.摩擦係数;
            計算処理用.管2圧損失 = 算出圧損失;
            計算処理用.管2ベンド圧損失 = 計算処理用.ベンド圧損失;
            計算処理用.管2レイノルズ圧損失 = 計算処理用.管2圧損失 - 計算処理用.管2ベンド圧損失;
            計算処理用.ずり応力算出();
            計算処理用.管2ずり応力 = 計算処理用.ずり応力;
            計算処理用.管2自由ヘモグロビン量 = 計算処理用.自由ヘモグロビン量;
            計算処理用.管2溶血率 = 計算処理用.溶血率;
        }
        if (管3Text.text != "x")
        {
            計算処理用.管3に設定();
            計算処理用.流速 = 計算処理用.流量から流速を計算する(計算処理用.流量);
            計算処理用.管3流速 = 計算処理用.流速;
            計算処理用.レイノルズ数を計算する(計算処理用.流速, 計算処理用.内径);
            レイノルズ数による圧損失の算出();
            計算処理用.管3レイノルズ = 計算処理用.レイノルズ数;
            計算処理用.管3摩擦係数 = 計算処理用.摩擦係数;
            計算処理用.管3圧損失 = 算出圧損失;
            計算処理用.管3ベンド圧損失 = 計算処理用.ベンド圧損失;
            計算処理用.管3レイノルズ圧損失 = 計算処理用.管3圧損失 - 計算処理用.管3ベンド圧損失;
            計算処理用.ずり応力算出();
            計算処理用.管3ずり応力 = 計算処理用.ずり応力;
            計算処理用.管3自由ヘモグロビン量 = 計算処理用.自由ヘモグロビン量;
            計算処理用.管3溶血率 = 計算処理用.溶血率;
        }
        if (管4Text.text != "x")
        {
            計算処理用.管4に設定();
            計算処理用.流速 = 計算処理用.流量から流速を計算する(計算処理用.流量);
            計算処理用.管4流速 = 計算処理用.流速;
            計算処理用.レイノルズ数を計算する(計算処理用.流速, 計算処理用.内径);
            レイノルズ数による圧損失の算出();
            計算処理用.管4レイノルズ = 計算処理用.レイノルズ数;
            計算処理用.管4摩擦係数 = 計算処理用.摩擦係数;
            計算処理用.管4圧損失 = 算出圧損失;
            計算処理用.管4ベンド圧損失 = 計算処理用.ベンド圧損失;
            計算処理用.管4レイノルズ圧損失 = 計算処理用.管4圧損失 - 計算処理用.管4ベンド圧損失;
            計算処理用.ずり応力算出();
            計算処理用.管4ずり応力 = 計算処理用.ずり応力;
            計算処理用.管4自由ヘモグロビン量 = 計算処理用.自由ヘモグロビン量;
            計算処理用.管4溶血率 = 計算処理用.溶血率;

        }
        if (管5Text.text != "x")
        {
            計算処理用.管5に設定();
            計算処理用.流速 = 計算処理用.流量から流速を計算する(計算処理用.流量);
            計算処理用.管5流速 = 計算処理用.流速;
            計算処理用.レイノルズ数を計算する(計算処理用.流速, 計算処理用.内径);
            レイノルズ数による圧損失の算出();
            計算処理用.管5レイノルズ = 計算処理用.レイノルズ数;
            計算処理用.管5摩擦係数 = 計算処理用.摩擦係数;
            計算処理用.管5圧損失 = 算出圧損失;
            計算処理用.管5ベンド圧損失 = 計算処理用.ベンド圧損失;
            計算処理用.管5レイノルズ圧損失 = 計算処理用.管5圧損失 - 計算処理用.管5ベンド圧損失;
            計算処理用.ずり応力算出();
            計算処理用.管5ずり応力 = 計算処理用.ずり応力;
            計算処理用.管5自由ヘモグロビン量 = 計算処理用.自由ヘモグロビン量;
            計算処理用.管5溶血率 = 計算処理用.溶血率;
        }
        if (管6Text.text != "x")
        {
            計算処理用.管6に設定();
            計算処理用.流速 = 計算処理用.流量から流速を計算する(計算処理用.流量);
            計算処理用.管6流速 = 計算処理用.流速;
            計算処理用.レイノルズ数を計算する(計算処理用.流速, 計算処理用.内径);
            レイノルズ数による圧損失の算出();
            計算処理用.管6レイノルズ = 計算処理用.レイノルズ数;
            計算処理用.管6摩擦係数 = 計算処理用.摩擦係数;
            計算処理用.管6圧損失 = 算出圧損失;
            計算処理用.管6ベンド圧損失 = 計算処理用.ベンド圧損失;
            計算処理用.管6レイノルズ圧損失 = 計算処理用.管6圧損失 - 計算処理用.管6ベンド圧損失;
            計算処理用.ずり応力算出();
            計算処理用.管6ずり応力 = 計算処理用.ずり応力;
            計算処理用.管6自由ヘモグロビン量 = 計算処理用.自由ヘモグロビン量;
            計算処理用.管6溶血率 = 計算処理用.溶血率;
        }

        // Restores the main geometry before summing, so the fields shown and saved belong to the
        // main lumen again.
        メイン管腔復元();
        計算処理用.合計圧損失 = 計算処理用.管1圧損失 + 計算処理用.管2圧損失 + 計算処理用.管3圧損失
        + 計算処理用.管4圧損失 + 計算処理用.管5圧損失 + 計算処理用.管6圧損失 + 計算処理用.メイン圧損失;
        Debug.Log(計算処理用.合計圧損失);
        Debug.Log(計算処理用.メイン圧損失);

    }
    /// <summary>
    /// Each frame, shows the data output button only while the graph panel is visible.
    /// </summary>
    private void Update()
    {
        if (グラフ表示パネル.activeSelf)
        {
            グラフデータ出力ボタン.SetActive(true);
        }
        else
        {
            グラフデータ出力ボタン.SetActive(false);
        }
    }
}
