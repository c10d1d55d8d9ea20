/*
 * Localizes the main simulation screen by writing fixed Japanese or English strings into the
 * labels of the lumen and fluid inputs, the flow, velocity and pressure controls, and the
 * analysis, tips, export, multi-lumen and graph panels. Start reads the same "Langage" preference
 * as the title screen and calls one of two setters. Both setters assign the same fields in the
 * same order and swap five hint images between paired sprites. Because they are public, either can
 * also run after Start. Each overwrites every text it assigns, so the last call decides the
 * language shown.
 */
using UnityEngine;
using TMPro;

public class 言語設定本体 : MonoBehaviour
{
    /// <summary>
    /// Holds the code read in Start; neither setter changes it.
    /// </summary>
    public string 設定言語;

    /// <summary>
    /// Labels and button captions for the lumen inputs. Most come in pairs, a heading and a button
    /// with the same or a shortened caption.
    /// </summary>
    public TextMeshProUGUI 管腔情報;
    public TextMeshProUGUI 複数管腔モード;
    public TextMeshProUGUI 設定ヒント;
    public TextMeshProUGUI 内径;
    public TextMeshProUGUI 内径ボタン;
    public TextMeshProUGUI ベンド率;
    public TextMeshProUGUI ベンド率ボタン;
    public TextMeshProUGUI 長さ;
    public TextMeshProUGUI 長さボタン;
    public TextMeshProUGUI 絶対粗度;
    public TextMeshProUGUI 絶対粗度ボタン;

    /// <summary>
    /// Fluid panel labels, including the Air and Water presets and the entry for other data.
    /// </summary>
    public TextMeshProUGUI 流体情報;
    public TextMeshProUGUI 密度;
    public TextMeshProUGUI 動粘度;
    public TextMeshProUGUI 空気;
    public TextMeshProUGUI 水;
    public TextMeshProUGUI その他のデータ;
    public TextMeshProUGUI 密度ボタン;
    public TextMeshProUGUI 動粘度ボタン;

    /// <summary>
    /// Caption and change button for each of the three control values: flow rate, velocity and
    /// pressure.
    /// </summary>
    public TextMeshProUGUI 流量テキスト;
    public TextMeshProUGUI 流量設定ボタン;
    public TextMeshProUGUI 流速テキスト;
    public TextMeshProUGUI 流速設定ボタン;
    public TextMeshProUGUI 圧力テキスト;
    public TextMeshProUGUI 圧力設定ボタン;

    /// <summary>
    /// Footnotes, plus the captions for the three control modes, saving, analysis settings,
    /// Reynolds number and pressure loss.
    /// </summary>
    public TextMeshProUGUI 空気と水はの注釈;
    public TextMeshProUGUI グラフ作成もこのボタンからの注釈;
    public TextMeshProUGUI 流量制御;
    public TextMeshProUGUI 流速制御;
    public TextMeshProUGUI 圧力制御;
    public TextMeshProUGUI 設定保存;
    public TextMeshProUGUI 解析設定;
    public TextMeshProUGUI レイノルズ数;
    public TextMeshProUGUI 圧損失;

    /// <summary>
    /// Clear button and the six-character input note. The limit itself is not applied anywhere in
    /// this class.
    /// </summary>
    public TextMeshProUGUI クリア;
    public TextMeshProUGUI 小数6桁注意;


    /// <summary>
    /// Analysis-settings panel: the laminar, transitional and turbulent headings and the two
    /// transitional choices, treating the flow as turbulent or interpolating linearly.
    /// </summary>
    public TextMeshProUGUI 解析設定パネル;
    public TextMeshProUGUI 層流レイノルズ2300;
    public TextMeshProUGUI 遷移領域;
    public TextMeshProUGUI 乱流として扱う;
    public TextMeshProUGUI 線形補間;
    public TextMeshProUGUI 乱流レイノルズ4000;
    public TextMeshProUGUI 液体の圧縮を考慮しない;

    /// <summary>
    /// Result-display section with the three unit captions and the first close button.
    /// </summary>
    public TextMeshProUGUI 結果表示;
    public TextMeshProUGUI 圧損失単位;
    public TextMeshProUGUI 流速単位;
    public TextMeshProUGUI 流量単位;
    public TextMeshProUGUI 閉じるボタン1;

    /// <summary>
    /// 閉じるボタン1 to 4 are four separate close-button texts, each written individually by both
    /// setters.
    /// </summary>
    public TextMeshProUGUI 設定のヒント;
    public TextMeshProUGUI 管腔の設定;
    public TextMeshProUGUI 流体の設定;
    public TextMeshProUGUI 閉じるボタン2;

    /// <summary>
    /// Density and viscosity hint panel with the Water, Air and Blood preset buttons and the apply
    /// button.
    /// </summary>
    public TextMeshProUGUI 密度動粘度のヒント;
    public TextMeshProUGUI 既存のデータを使用する場合;
    public TextMeshProUGUI 水ボタン;
    public TextMeshProUGUI 空気ボタン;
    public TextMeshProUGUI 血液ボタン;
    public TextMeshProUGUI 設定適用ボタン;

    /// <summary>
    /// Hint image objects. Each must carry a SpriteRenderer, because the setters fetch it with
    /// GetComponent and assign its sprite directly, which throws if the component is missing.
    /// </summary>
    public GameObject 水のヒント;
    public GameObject 空気のヒント;
    public GameObject 血液のヒント;
    public GameObject 曲率のヒント;
    public GameObject 管腔のヒント;

    /// <summary>
    /// Japanese and English image for each of the five hints, chosen by the setters in matching
    /// pairs.
    /// </summary>
    public Sprite 空気日本語Spr;
    public Sprite 空気英語Spr;
    public Sprite 水日本語Spr;
    public Sprite 水英語Spr;
    public Sprite 血液日本語Spr;
    public Sprite 血液英語Spr;
    public Sprite 曲率日本語Spr;
    public Sprite 曲率英語Spr;
    public Sprite 管腔日本語Spr;
    public Sprite 管腔英語Spr;

    /// <summary>
    /// Longer explanation texts shown with the lumen, bend and roughness hints.
    /// </summary>
    public TextMeshProUGUI 管腔の説明;
    public TextMeshProUGUI 曲率の説明;
    public TextMeshProUGUI 粗度のヒント1;
    public TextMeshProUGUI 粗度のヒント2;
    public TextMeshProUGUI 粗度のヒント3;

    /// <summary>
    /// Texts for the export-finished message and the save-location dialog.
    /// </summary>
    public TextMeshProUGUI ダウンロード完了;
    public TextMeshProUGUI フォルダパス;
    public TextMeshProUGUI ファイル名;
    public TextMeshProUGUI 保存先;
    public TextMeshProUGUI 閉じるボタン3;

    /// <summary>
    /// Multi-lumen panel: its title, its close button, six tube headings and the per-tube column
    /// headers.
    /// </summary>
    public TextMeshProUGUI 複数管腔モードパネル;
    public TextMeshProUGUI 閉じるボタン4;

    public TextMeshProUGUI 管1;
    public TextMeshProUGUI 管2;
    public TextMeshProUGUI 管3;
    public TextMeshProUGUI 管4;
    public TextMeshProUGUI 管5;
    public TextMeshProUGUI 管6;
    public TextMeshProUGUI 内径副管腔;
    public TextMeshProUGUI 長さ副管腔;
    public TextMeshProUGUI 曲率半径副管腔;
    public TextMeshProUGUI 曲率角度副管腔;
    public TextMeshProUGUI 絶対粗度副管腔;

    /// <summary>
    /// Graph data export panel: range fields, notes, the data-point count caption and the save
    /// dialog.
    /// </summary>
    public TextMeshProUGUI グラフ出力;
    public TextMeshProUGUI 開始Text;
    public TextMeshProUGUI 終了Text;
    public TextMeshProUGUI 間隔Text;
    public TextMeshProUGUI 解析設定Text;
    public TextMeshProUGUI 出力単位の設定はText;
    public TextMeshProUGUI 設定単位;
    public TextMeshProUGUI データポイント数;
    public TextMeshProUGUI 圧力の場合や;
    public TextMeshProUGUI グラフ作成モードText;
    public TextMeshProUGUI 以下のデータに上書きします;
    public TextMeshProUGUI タイトル;
    public TextMeshProUGUI 保存する;
    public TextMeshProUGUI キャンセル2;


    // Start is called before the first frame update
    void Start()
    {
        // Reads the same "Langage" key and JP default as the title screen. An unknown code leaves
        // the scene's texts and sprites as authored.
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

    /// <summary>
    /// Writes only fixed Japanese strings and reads nothing from input or preferences, so calling
    /// it twice gives the same result.
    /// </summary>
    public void 日本語設定()
    {
        管腔情報.text            = "<管腔情報>";
        複数管腔モード.text      = "複数管腔モード";
        設定ヒント.text          = "設定ヒント";
        内径.text                = "内径";
        内径ボタン.text          = "内径";               
        ベンド率.text            = "ベンド率";           
        ベンド率ボタン.text      = "ベンド率";            
        長さ.text                = "長さ";           
        長さボタン.text          = "長さ";              
        絶対粗度.text            = "絶対粗度";            
        絶対粗度ボタン.text      = "絶対粗度";             
        流体情報.text            = "流体情報";           
        密度.text                = "密度";                
        密度ボタン.text          = "密度";        
        動粘度.text              = "動粘度";              
        動粘度ボタン.text        = "動粘度";                 
        空気.text                = "空気";           
        水.text                  = "水";                 
        その他のデータ.text      = "その他のデータ";   

        // TextMeshPro rich-text tags colour the words inline. The escaped quotes keep the named
        // colour inside the C# string.
        空気と水はの注釈.text            = "※<color=\"green\">空気</color>と<color=#00ffff>水</color>は40度です。その他のデータは<color=#ee82ee>「その他データ」</color>から設定。";
        グラフ作成もこのボタンからの注釈.text = "グラフ作成もこのボタンから↑↑↑";
        流量制御.text           = "流量制御";     
        流速制御.text           = "流速制御";           
        圧力制御.text           = "圧力制御";           
        設定保存.text           = "設定保存";          
        解析設定.text           = "解析設定";        
        レイノルズ数.text       = "レイノルズ数";              
        圧損失.text             = "圧損失";              
        流量テキスト.text       = "流量";               
        流量設定ボタン.text     = "流量変更";            
        流速テキスト.text       = "流速";               
        流速設定ボタン.text     = "流速変更";            
        圧力テキスト.text       = "圧力";               
        圧力設定ボタン.text     = "圧力変更";        

        クリア.text           = "クリア";         
        小数6桁注意.text      = "※小数点込み6桁まで";   

        解析設定パネル.text           = "解析設定";              
        // The thresholds 2300 and 4000 appear here only as display text; this class performs no
        // Reynolds-number calculation.
        層流レイノルズ2300.text       = "★ 層流 (レイノルズ数2300以下)";          
        遷移領域.text                 = "★ 遷移領域";           
        乱流として扱う.text           = "乱流として扱う";             
        線形補間.text                 = "線形補間";               
        乱流レイノルズ4000.text       = "★ 乱流(レイノルズ数4000以上)";              
        液体の圧縮を考慮しない.text   = "※流体の圧縮を考慮しないため、流速がマッハ0.3(約100m/s)を超えると、信憑性が下がります。"; 

        結果表示.text           = "＜結果表示方法＞";                
        圧損失単位.text         = "圧損失単位";         
        流速単位.text           = "流速単位";                  
        流量単位.text           = "流量単位";           
        閉じるボタン1.text      = "閉じる";           

        設定のヒント.text       = "設定のヒント";            
        管腔の設定.text         = "管腔の設定";          
        流体の設定.text         = "流体の設定";           
        閉じるボタン2.text      = "閉じる";                  

        // Kinematic viscosity is viscosity divided by density, as in the English text.
        密度動粘度のヒント.text = "密度は体積当たり重量、動粘度は粘性率÷密度。以下は参考値";
        既存のデータを使用する場合.text = "※既存のデータを使用する場合、以下を入力";
        水ボタン.text           = "水";
        空気ボタン.text         = "空気"; 
        血液ボタン.text         = "血液";
        設定適用ボタン.text     = "設定適用"; 

        // Each object is asked for its SpriteRenderer on every call. An unassigned object throws
        // here, which leaves all texts after this point unchanged.
        水のヒント.GetComponent<SpriteRenderer>().sprite       = 水日本語Spr;
        空気のヒント.GetComponent<SpriteRenderer>().sprite     = 空気日本語Spr;
        血液のヒント.GetComponent<SpriteRenderer>().sprite     = 血液日本語Spr;
        曲率のヒント.GetComponent<SpriteRenderer>().sprite     = 曲率日本語Spr;
        管腔のヒント.GetComponent<SpriteRenderer>().sprite     = 管腔日本語Spr;
        // \n splits the text into lines, and the leading full-width spaces indent each Japanese
        // paragraph.
        管腔の説明.text          = "　「内径」と「長さ」は、読んで字のごとくです。\n　「内径」は直径です。半径を入力しないように気を付けてください。";
        曲率の説明.text          = "　ベンド率は左の図のように設定します。\n　管腔の曲がり具合について曲率半径と曲率角度を入力してください。管腔の抵抗がわずかに増加します。\n<color=\"green\">※曲率角度を0に設定すると、ベンド率は「なし」になります</color>";
        粗度のヒント1.text       = "<color=#FFB0B0>絶対粗度は素材ごとの表面の粗さを示します（以下、参考値）</color>";
        // Spaces, some of them full-width, line up the value column in the label, so renaming a
        // material may need the padding redone.
        粗度のヒント2.text       = "<color=\"yellow\">PVCプラスチック</color>     0.001 <color=\"yellow\">mm</color>\n<color=\"yellow\">アルミニウム</color>    　   0.0001 <color=\"yellow\">mm</color>";
        粗度のヒント3.text       = "<color=\"yellow\">ガラスファイバー</color>     0.001 <color=\"yellow\">mm</color>\n<color=\"yellow\">コンクリート</color>    　　    0.01 <color=\"yellow\">mm</color>";

        ダウンロード完了.text    = "ダウンロードフォルダに\nデータを出力しました";
        フォルダパス.text        = "フォルダパス";
        ファイル名.text          = "ファイル名";
        保存先.text              = "保存先を選んでください";  
        閉じるボタン3.text       = "閉じる"; 

        複数管腔モードパネル.text = "複数管腔モード"; 
        閉じるボタン4.text        = "閉じる";    
        管1.text                 = "管1";             
        管2.text                 = "管2";             
        管3.text                 = "管3";             
        管4.text                 = "管4";             
        管5.text                 = "管5";             
        管6.text                 = "管6";             
        // The measured columns put (単位) on a second line. The angle and roughness headers have no
        // unit line.
        内径副管腔.text          = "内径\n(単位)";     
        長さ副管腔.text          = "長さ\n(単位)";     
        曲率半径副管腔.text      = "曲率半径\n(単位)";    
        曲率角度副管腔.text      = "曲率角度";    
        絶対粗度副管腔.text      = "絶対粗度"; 

        グラフ出力.text                  = "グラフのデータ出力"; 
        開始Text.text                    = "開始";            
        終了Text.text                    = "終了";              
        間隔Text.text                    = "間隔";               
        解析設定Text.text                = "解析設定";                 
        出力単位の設定はText.text        = "※出力単位の設定は「解析設定」から"; 
        設定単位.text                    = "設定単位";         
        データポイント数.text            = "データポイント数：";                 
        圧力の場合や.text                = "※「圧力」の場合や、データ数が多い場合、作成に数分～数十分かかる場合があります。"; 
        グラフ作成モードText.text        = "グラフ作成モード"; 
        以下のデータに上書きします.text = "以下のデータに上書きします";        
        // The ten-character limit is only stated in the label; this class does not apply it.
        タイトル.text                    = "タイトル(10字以内)";
        保存する.text                    = "保存する";      
        キャンセル2.text                 = "キャンセル";     
    }

    /// <summary>
    /// Counterpart of 日本語設定, assigning the same fields in the same order. The English wording is
    /// shorter in places, such as ID, Bend and Rough.
    /// </summary>
    public void 英語設定()
    {
        管腔情報.text            = "<Lumen Info>";
        複数管腔モード.text      = "Multi-Lumen Mode";
        設定ヒント.text          = "Setup Tips";
        内径.text                = "ID";
        内径ボタン.text          = "ID";
        ベンド率.text            = "Bend";
        ベンド率ボタン.text      = "Bend";
        長さ.text                = "Length";
        長さボタン.text          = "Length";
        絶対粗度.text            = "Roughness";
        絶対粗度ボタン.text      = "Rough";
        流体情報.text            = "Fluid Info";
        密度.text                = "Density";
        密度ボタン.text          = "Density";
        動粘度.text              = "Viscosity(kv)";
        動粘度ボタン.text        = "Visc(kv)";
        空気.text                = "Air";
        水.text                  = "Water";
        その他のデータ.text      = "Other Data";

        // Uses the same three colour tags as the Japanese note, so both languages highlight the
        // same words.
        空気と水はの注釈.text            = "*<color=\"green\">Air</color> and <color=#00ffff>Water</color> are at 40°C. Other values can be set in <color=#ee82ee>\"Other Data\"</color>.";
        グラフ作成もこのボタンからの注釈.text = "Graph creation is also available from this button ↑↑↑";
        流量制御.text           = "Flow Rate";
        流速制御.text           = "Velocity";
        圧力制御.text           = "Pressure";
        設定保存.text           = "Save Settings";
        解析設定.text           = "Analyze Setting";
        レイノルズ数.text       = "Reynolds Num";
        圧損失.text             = "Pressure Loss";
        流量テキスト.text       = "Flow Rate";
        流量設定ボタン.text     = "Set Flow";
        流速テキスト.text       = "Velocity";
        流速設定ボタン.text     = "Set Vel.";
        圧力テキスト.text       = "Pressure";
        圧力設定ボタン.text     = "Set Press.";

        クリア.text           = "clear";
        小数6桁注意.text      = "※Max 6 digits incl. decimal";

        解析設定パネル.text           = "Analysis Settings";
        層流レイノルズ2300.text       = "★ Laminar (Re < 2300)";
        遷移領域.text                 = "★ Transitional";
        乱流として扱う.text           = "Treat as Turbulent";
        線形補間.text                 = "Linear Interpolation";
        乱流レイノルズ4000.text       = "★ Turbulent (Re > 4000)";
        // The 100 m/s figure follows from Mach 0.3 with sound at roughly 340 m/s in air.
        液体の圧縮を考慮しない.text   = "※ Compressibility ignored. Accuracy decreases above Mach 0.3 (~100 m/s).";

        結果表示.text           = "< Result Display >";
        // ΔP serves as the short form of pressure loss.
        圧損失単位.text         = "ΔP Units";
        流速単位.text           = "Velocity Units";
        流量単位.text           = "Flow Rate Units";
        閉じるボタン1.text      = "close";

        設定のヒント.text       = "Settings Tips";
        管腔の設定.text         = "Tube Tips";
        流体の設定.text         = "Fluid Tips";
        閉じるボタン2.text      = "Close";

        密度動粘度のヒント.text = "Density = mass/vol. Kinematic visc. = visc./density. Ref. values below.";
        既存のデータを使用する場合.text = "※ To use preset data: enter below.";
        水ボタン.text           = "Water";
        空気ボタン.text         = "Air"; 
        血液ボタン.text         = "Blood";
        設定適用ボタン.text     = "Apply Settings"; 

        // The same five lookups as in 日本語設定, now with the English sprites.
        水のヒント.GetComponent<SpriteRenderer>().sprite       = 水英語Spr;
        空気のヒント.GetComponent<SpriteRenderer>().sprite     = 空気英語Spr;
        血液のヒント.GetComponent<SpriteRenderer>().sprite     = 血液英語Spr;
        曲率のヒント.GetComponent<SpriteRenderer>().sprite     = 曲率英語Spr;
        管腔のヒント.GetComponent<SpriteRenderer>().sprite     = 管腔英語Spr;

        // The quotation marks are escaped so they appear in the label.
        管腔の説明.text          = "\"Inner Diameter\" and \"Length\" are literal.\n\"Inner Diameter\" means the diameter. Please be careful not to enter the radius.";
        曲率の説明.text          = "Set the bend ratio as shown in the diagram on the left.\nEnter the bend radius and bend angle to define the curvature of the tube. This slightly increases resistance.\n<color=\"green\">*If bend angle is 0, bend ratio becomes \"None\".</color>";
        粗度のヒント1.text       = "<color=#FFB0B0>Absolute roughness represents the surface roughness (ref. below).</color>";
        粗度のヒント2.text       = "<color=\"yellow\">PVC Plastic</color>        0.001 <color=\"yellow\">mm</color>\n<color=\"yellow\">Aluminum</color>        0.0001 <color=\"yellow\">mm</color>";
        粗度のヒント3.text       = "<color=\"yellow\">Glass Fiber</color>        0.001 <color=\"yellow\">mm</color>\n<color=\"yellow\">Concrete</color>              0.01 <color=\"yellow\">mm</color>";

        ダウンロード完了.text    = "Data saved to\nthe Downloads folder";
        フォルダパス.text        = "Folder Path";
        ファイル名.text          = "File Name";
        保存先.text              = "Select a save location";  
        閉じるボタン3.text       = "Close"; 

        複数管腔モードパネル.text = "Multi-Tube Mode"; 
        閉じるボタン4.text        = "Close";    
        管1.text                 = "Lum. 1";             
        管2.text                 = "Lum. 2";             
        管3.text                 = "Lum. 3";             
        管4.text                 = "Lum. 4";             
        管5.text                 = "Lum. 5";             
        管6.text                 = "Lum. 6";             
        // As in Japanese, (Unit) sits on a second line for the three measured columns only.
        内径副管腔.text          = "Inner Dia.\n(Unit)";     
        長さ副管腔.text          = "Length\n(Unit)";     
        曲率半径副管腔.text      = "Bend Rad.\n(Unit)";    
        曲率角度副管腔.text      = "Bend Ang.";    
        絶対粗度副管腔.text      = "Roughness"; 

        グラフ出力.text                  = "Graph Data Export"; 
        開始Text.text                    = "Start";             
        終了Text.text                    = "End";             
        間隔Text.text                    = "Step";             
        解析設定Text.text                = "Analysis Settings";                 
        // The escaped quotes stand where the Japanese text uses corner brackets around the
        // settings name.
        出力単位の設定はText.text        = "※Output units can be set in \"Analysis Settings\"";
        設定単位.text                    = "Unit Setting";  
        データポイント数.text            = "Data Points:";
        圧力の場合や.text                = "※For Pressure or large datasets, creation may take several minutes.";                
        グラフ作成モードText.text        = "Graph Mode"; 
        以下のデータに上書きします.text = "Overwrite the data below";        
        タイトル.text                    = "Title (max 10 chars)";
        保存する.text                    = "Save";      
        キャンセル2.text                 = "Cancel";     
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
