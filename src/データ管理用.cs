/*
 * Moves simulation inputs and results between the scene's GameManager, Unity PlayerPrefs, ES3 save
 * slots and a CSV file. PlayerPrefs is the working store. データ一時保存 writes GameManager fields into
 * it and データ読み込み reads them back with defaults. データロード and デフォルトセット fill PlayerPrefs without
 * touching GameManager, so their values reach the scene only after データ読み込み runs. データセーブ copies
 * GameManager fields into ES3 keys that carry a slot suffix, and データ出力 converts the result lists
 * through 単位を合わせた新リスト作成, then writes one CSV into the user's Downloads folder with a main block
 * and one section per lumen whose label is not "x".
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using System.IO;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Start and Update do nothing here, so each public method runs only when another component or a UI
/// event invokes it. Most key strings appear in several methods, for reading, writing, slot saving
/// and presets, so renaming a key means renaming it in each of them.
/// </summary>
public class データ管理用 : MonoBehaviour
{

    /// <summary>
    /// データ出力, 単位を合わせた新リスト作成, データ読み込み, データ一時保存 and データセーブ all dereference this reference. It also
    /// holds the six 管NText labels the export tests, so it must be assigned before any of those
    /// calls or they throw NullReferenceException.
    /// </summary>
    public GameManager GameManager;
    public 計算処理用 計算処理用;

    /// <summary>
    /// Supplies 単位変換, which 単位を合わせた新リスト作成 calls for every non-swept value to bring it into the
    /// chosen result unit. It must be assigned before an export.
    /// </summary>
    public グラフ作成用 グラフ作成用;
    /// <summary>
    /// Overwritten on every export with the Downloads folder under the user profile, then shown in
    /// 出力先フォルダText when the panel opens.
    /// </summary>
    public string データパス;
    public string 保存データ名;
    /// <summary>
    /// Name of the latest export: a prefix that depends on the language plus a timestamp with
    /// one-second resolution and the .csv extension.
    /// </summary>
    public string ファイル名;
    /// <summary>
    /// Refreshed from the PlayerPrefs key "Langage" at the start of each export. Only the exact
    /// string "EN" selects English output, and every other value, including a missing key, gives
    /// Japanese.
    /// </summary>
    public string 言語設定;
    /// <summary>
    /// Receives データパス when the export panel opens, so the user sees the folder the CSV was written
    /// to.
    /// </summary>
    public TextMeshProUGUI 出力先フォルダText;

    /// <summary>
    /// Receives ファイル名 at the same moment the folder text is set.
    /// </summary>
    public TextMeshProUGUI ファイル名Text;

    /// <summary>
    /// Shown by 単位を合わせた新リスト作成 and hidden by データ出力パネル閉じる. No other code here changes its active
    /// state.
    /// </summary>
    public GameObject データ出力パネル;
    /// <summary>
    /// Export-only series, rebuilt from scratch on every export. The swept variable is regenerated
    /// from the graph start and step, and the other series are converted to the result units. Only
    /// the first block's flow, velocity, pressure and loss rows read these; every other row reads
    /// GameManager lists directly.
    /// </summary>
    public List<float> 流量リスト, 流速リスト, 圧力リスト, 総合圧損失リスト, 内腔の圧損失リスト, ベンド圧損失リスト;

    void Start()
    {
        



    }

    /// <summary>
    /// Writes a CSV snapshot of the current inputs and results. The order of steps matters: the
    /// language and file name are fixed first, then 単位を合わせた新リスト作成 fills the converted lists and
    /// shows the panel with the path and name, and only then is the file opened and written. Each
    /// result row holds a label, a unit and then every value of the series, separated by commas, so
    /// each later column is one sweep point.
    /// </summary>
    public void データ出力()
    {
        // A missing key falls back to "JP", which takes the Japanese branch, as does any string
        // other than "EN".
        言語設定 = PlayerPrefs.GetString("Langage","JP");
        
        // Path.Combine uses the platform separator, giving <profile>/Downloads. The folder is not
        // created here, so if it does not exist the StreamWriter constructor throws before
        // anything is written.
        データパス = System.IO.Path.Combine
                              (
                                  System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile),
                                  "Downloads"
                              );
        // The format yyyyMMdd_HHmmss yields a 15-character stamp. Two exports within the same
        // second get the same name, and because the writer opens with append false, the later one
        // replaces the earlier file.
        string timestamp = System.DateTime.Now.ToString("yyyyMMdd_HHmmss");
        // English output uses an ASCII prefix and Japanese output a Japanese one. Both share the
        // same timestamp and the .csv extension.
        if(言語設定 == "EN")
        {
        ファイル名 = "KankuSim_" + timestamp + ".csv";
        }
        else
        {
          ファイル名 = "管腔抵抗_" + timestamp + ".csv";  
        }
        // This full path is what the writer opens. Only the folder and the bare name are shown to
        // the user.
        string フルパス = Path.Combine(データパス, ファイル名);

        // This must run before the writer opens, because the first block's flow, velocity,
        // pressure and loss rows read the lists it rebuilds. It also opens the panel, so the panel
        // appears even if opening the file then throws.
        単位を合わせた新リスト作成();
        // With append false, an existing file of the same name is truncated. UTF8Encoding(true)
        // writes a byte-order mark, so readers that look for one decode the Japanese labels, Δ and
        // ° as UTF-8. The using block disposes the writer and closes the file even when a write
        // throws.
        using (System.IO.StreamWriter sw = new StreamWriter(フルパス, false, new System.Text.UTF8Encoding(true)))
        {
         // The English and Japanese branches write the same rows in the same order under the same
         // conditions. Only the labels and the angle unit text (°, deg or 度) differ, so a change
         // to one branch needs the matching change in the other.
         if (言語設定 == "EN")   
         {
        // This header starts the first block. Input rows put one value in the third column, and
        // result rows spread their whole series across it and the following columns.
        sw.WriteLine("Parameter,Unit,Value");
        // Geometry inputs are written as stored in GameManager, each with its own input unit, with
        // no conversion.
        sw.WriteLine($"Inner Diameter,{GameManager.内径単位},{GameManager.内径}");
        sw.WriteLine($"length,{GameManager.長さ単位},{GameManager.長さ}");
        // A bend angle of exactly 0 marks a straight tube. It drops the bend radius, the angle and
        // the straight/bend loss split from this block, from the main section and from every lumen
        // section.
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine($"Bend Rad.,{GameManager.曲率半径単位},{GameManager.曲率半径}");
        sw.WriteLine($"Bend Ang,°,{GameManager.曲率角度}");
        }
        // Roughness is always labelled m, because no unit field is read for it here.
        sw.WriteLine($"Absolute Roughness,m,{GameManager.絶対粗度}");
        sw.WriteLine($"Density,{GameManager.密度単位},{GameManager.密度}");
        sw.WriteLine($"Kinematic Viscosity,{GameManager.動粘度単位},{GameManager.動粘度}");
        // The swept variable decides which of these rows appear and in what order: the swept
        // quantity comes first with its input unit, then the derived ones with result units. "流量"
        // writes Flow Rate then Velocity, "流速" writes Velocity then Flow Rate, "圧力" writes
        // Pressure, Flow Rate and Velocity, and any other value writes none of them.
        switch (GameManager.現在の設定内容)
        {
            case "流量":
                // string.Join over an empty list gives an empty string, so a run with no points
                // still writes the label, the unit and a trailing comma.
                sw.WriteLine("Flow Rate," + GameManager.流量単位 + ","+ string.Join(",",流量リスト));
                sw.WriteLine("Velocity," + GameManager.結果用流速単位 + ","+ string.Join(",",流速リスト));
                break;
            case "流速":
                // Velocity is the swept quantity here, so its regenerated values carry the input
                // unit 流速単位, while flow is reported in the result unit.
                sw.WriteLine("Velocity," + GameManager.流速単位 + ","+ string.Join(",",流速リスト));
                sw.WriteLine("Flow Rate," + GameManager.結果用流量単位 + ","+ string.Join(",",流量リスト));
                break;
            case "圧力":
                // In this mode 圧力リスト holds the regenerated sweep values, which is why the input
                // unit 圧力単位 labels it. Pressure is not written as a row in the other two modes.
                sw.WriteLine("Pressure," + GameManager.圧力単位 + ","+ string.Join(",",圧力リスト));
                sw.WriteLine("Flow Rate," + GameManager.結果用流量単位 + ","+ string.Join(",",流量リスト));
                sw.WriteLine("Velocity," + GameManager.結果用流速単位 + ","+ string.Join(",",流速リスト));
                break;
        }
        // Total loss is written in every mode, converted into 結果用圧力単位 by 単位を合わせた新リスト作成.
        sw.WriteLine("Total ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",総合圧損失リスト));
        // With a bend, the total is followed by its two parts, taken from the converted
        // straight-section and bend lists.
        if(GameManager.曲率角度 != 0)
        {
            sw.WriteLine("Straight ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",内腔の圧損失リスト));
            sw.WriteLine("Bend ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",ベンド圧損失リスト));
        }
        // The joined lumen labels equal "xxxxxx" when all six labels are "x", in which case no
        // lumen section is written either. Reynolds number, friction coefficient and shear stress
        // then go in this first block. With any lumen active, these rows move to the main section
        // below and come from the メイン lists.
        if(GameManager.管1Text.text + GameManager.管2Text.text + GameManager.管3Text.text + GameManager.管4Text.text + GameManager.管5Text.text + GameManager.管6Text.text == "xxxxxx")
        {
        // These rows have an empty unit field, hence the two adjacent commas. Their values come
        // straight from GameManager, unconverted.
        sw.WriteLine("Reynolds Number,," + string.Join(",",GameManager.レイノルズ数リスト));
        sw.WriteLine("Friction Coefficient,," + string.Join(",",GameManager.摩擦係数リスト));
        sw.WriteLine("Shear Stress,Pa," + string.Join(",",GameManager.ずり応力リスト));
        }
        // The free haemoglobin and hemolysis rows are written whatever the lumen state, from
        // GameManager lists as stored.
        sw.WriteLine("Free Hb,g/dL," + string.Join(",",GameManager.自由ヘモグロビン量リスト));
        sw.WriteLine("Hemolysis Rate,%," + string.Join(",",GameManager.溶血率リスト));

        // This test is the exact complement of the earlier one, so the main-tube Reynolds,
        // friction and shear rows appear exactly once: either in the first block or in this
        // section.
        if(GameManager.管1Text.text + GameManager.管2Text.text + GameManager.管3Text.text + GameManager.管4Text.text + GameManager.管5Text.text + GameManager.管6Text.text != "xxxxxx")
        {
        // A blank line separates sections, and each section starts again with its own header line.
        sw.WriteLine("");
        sw.WriteLine("Parameter,Unit,Value");
        // The main section repeats the main geometry, then writes results from GameManager's メイン
        // lists as stored, under the 結果用圧力単位 label for the losses. Density, viscosity and flow
        // rows are not repeated.
        sw.WriteLine($"Main Inner Dia.,{GameManager.内径単位},{GameManager.内径}");
        sw.WriteLine($"Main Length,{GameManager.長さ単位},{GameManager.長さ}");
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine($"Main Bend Radius,{GameManager.曲率半径単位},{GameManager.曲率半径}");
        // This section writes the angle unit as "deg", where the first block used "°".
        sw.WriteLine($"Main Bend Angle,deg,{GameManager.曲率角度}");
        }
        sw.WriteLine($"Main Abs. Roughness,m,{GameManager.絶対粗度}");
        // The total loss for the main tube comes from メイン圧力損失リスト, not from the converted 総合圧損失リスト
        // used in the first block.
        sw.WriteLine("Main Total ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.メイン圧力損失リスト));
        if(GameManager.曲率角度 != 0)
        {
        // The straight part comes from メインレイノルズ圧損失リスト and the bend part from メインベンド圧損失リスト.
        sw.WriteLine("Main Straight ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.メインレイノルズ圧損失リスト));
        sw.WriteLine("Main Bend ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.メインベンド圧損失リスト));
        }
        // The main-tube dimensionless rows and shear stress follow, each without conversion.
        sw.WriteLine("Main Reynolds Number,," + string.Join(",",GameManager.メインレイノルズ数リスト));
        sw.WriteLine("Main Friction Coeff.,," + string.Join(",",GameManager.メイン摩擦係数リスト));
        sw.WriteLine("Main Shear Stress,Pa," + string.Join(",",GameManager.メインずり応力リスト));
        sw.WriteLine("Main Free Hb,g/dL," + string.Join(",",GameManager.メイン自由ヘモグロビン量リスト));
        sw.WriteLine("Main Hemolysis Rate,%," + string.Join(",",GameManager.メイン溶血率リスト));
        }
        // Each lumen gets its own section only when its label text is anything other than "x". The
        // six sections are written in order from 1 to 6 and differ only in the digit used in
        // labels and field names.
        if(GameManager.管1Text.text != "x")
        {
        sw.WriteLine("");
        sw.WriteLine("Parameter,Unit,Value");
        // Lumen geometry is written with the lumen's own unit fields, not the main ones.
        sw.WriteLine($"Lum.1 Inner Dia.,{GameManager.管1内径単位},{GameManager.管1内径}");
        sw.WriteLine($"Lum.1 Length,{GameManager.管1長さ単位},{GameManager.管1長さ}");
        // Lumen bend rows depend on the main 曲率角度, not on 管1曲率角度. A lumen with its own non-zero
        // angle shows no bend rows while the main angle is 0, and a lumen with angle 0 still shows
        // them while the main angle is non-zero.
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine($"Lum.1 Bend Radius,{GameManager.管1曲率半径単位},{GameManager.管1曲率半径}");
        sw.WriteLine($"Lum.1 Bend Angle,deg,{GameManager.管1曲率角度}");
        }
        sw.WriteLine($"Lum.1 Abs. Roughness,m,{GameManager.管1絶対粗度}");
        // A lumen writes only a velocity row, no flow or pressure. Its unit label is 流速単位 when
        // velocity is swept and 結果用流速単位 in the other two modes, the values are 管1流速リスト as stored,
        // and any other mode writes no velocity row.
        switch (GameManager.現在の設定内容)
        {
            case "流量":
                sw.WriteLine("Lum.1 Velocity," + GameManager.結果用流速単位 + "," + string.Join(",",GameManager.管1流速リスト));
                break;
            case "流速":
                sw.WriteLine("Lum.1 Velocity," + GameManager.流速単位 + ","+ string.Join(",",GameManager.管1流速リスト));
                break;
            case "圧力":
                sw.WriteLine("Lum.1 Velocity," + GameManager.結果用流速単位 + ","+ string.Join(",",GameManager.管1流速リスト));
                break;
        }
        // Lumen losses come straight from GameManager lists under the result pressure unit label.
        sw.WriteLine("Lum.1 Total ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管1圧力損失リスト));
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine("Lum.1 Straight ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管1レイノルズ圧損失リスト));
        sw.WriteLine("Lum.1 Bend ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管1ベンド圧損失リスト));
        }
        // Unlike the main tube, a lumen's Reynolds, friction and shear rows appear whenever its
        // section is written.
        sw.WriteLine("Lum.1 Reynolds Number,," + string.Join(",",GameManager.管1レイノルズ数リスト));
        sw.WriteLine("Lum.1 Friction Coeff.,," + string.Join(",",GameManager.管1摩擦係数リスト));
        sw.WriteLine("Lum.1 Shear Stress,Pa," + string.Join(",",GameManager.管1ずり応力リスト));
        // Each lumen section ends with free haemoglobin and hemolysis rate, in g/dL and %.
        sw.WriteLine("Lum.1 Free Hb,g/dL," + string.Join(",",GameManager.管1自由ヘモグロビン量リスト));
        sw.WriteLine("Lum.1 Hemolysis Rate,%," + string.Join(",",GameManager.管1溶血率リスト));
        }
        // Same layout as lumen 1, filled from the 管2 fields and switched on by 管2Text.
        if(GameManager.管2Text.text != "x")
        {
        sw.WriteLine("");
        sw.WriteLine("Parameter,Unit,Value");
        sw.WriteLine($"Lum.2 Inner Dia.,{GameManager.管2内径単位},{GameManager.管2内径}");
        sw.WriteLine($"Lum.2 Length,{GameManager.管2長さ単位},{GameManager.管2長さ}");
        // The bend rows are again gated by the main angle, while the values come from the lumen 2
        // fields.
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine($"Lum.2 Bend Radius,{GameManager.管2曲率半径単位},{GameManager.管2曲率半径}");
        sw.WriteLine($"Lum.2 Bend Angle,deg,{GameManager.管2曲率角度}");
        }
        sw.WriteLine($"Lum.2 Abs. Roughness,m,{GameManager.管2絶対粗度}");
        // The choice of velocity unit follows the same rule as lumen 1.
        switch (GameManager.現在の設定内容)
        {
            case "流量":
                sw.WriteLine("Lum.2 Velocity," + GameManager.結果用流速単位 + "," + string.Join(",",GameManager.管2流速リスト));
                break;
            case "流速":
                sw.WriteLine("Lum.2 Velocity," + GameManager.流速単位 + ","+ string.Join(",",GameManager.管2流速リスト));
                break;
            case "圧力":
                sw.WriteLine("Lum.2 Velocity," + GameManager.結果用流速単位 + ","+ string.Join(",",GameManager.管2流速リスト));
                break;
        }
        sw.WriteLine("Lum.2 Total ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管2圧力損失リスト));
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine("Lum.2 Straight ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管2レイノルズ圧損失リスト));
        sw.WriteLine("Lum.2 Bend ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管2ベンド圧損失リスト));
        }
        sw.WriteLine("Lum.2 Reynolds Number,," + string.Join(",",GameManager.管2レイノルズ数リスト));
        sw.WriteLine("Lum.2 Friction Coeff.,," + string.Join(",",GameManager.管2摩擦係数リスト));
        sw.WriteLine("Lum.2 Shear Stress,Pa," + string.Join(",",GameManager.管2ずり応力リスト));
        sw.WriteLine("Lum.2 Free Hb,g/dL," + string.Join(",",GameManager.管2自由ヘモグロビン量リスト));
        sw.WriteLine("Lum.2 Hemolysis Rate,%," + string.Join(",",GameManager.管2溶血率リスト));
        }
        // Lumen 3 section, with the same layout and conditions as lumen 1.
        if(GameManager.管3Text.text != "x")
        {
        sw.WriteLine("");
        sw.WriteLine("Parameter,Unit,Value");
        sw.WriteLine($"Lum.3 Inner Dia.,{GameManager.管3内径単位},{GameManager.管3内径}");
        sw.WriteLine($"Lum.3 Length,{GameManager.管3長さ単位},{GameManager.管3長さ}");
        // The main angle gates these rows, and 管3曲率角度 is only printed.
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine($"Lum.3 Bend Radius,{GameManager.管3曲率半径単位},{GameManager.管3曲率半径}");
        sw.WriteLine($"Lum.3 Bend Angle,deg,{GameManager.管3曲率角度}");
        }
        sw.WriteLine($"Lum.3 Abs. Roughness,m,{GameManager.管3絶対粗度}");
        switch (GameManager.現在の設定内容)
        {
            case "流量":
                sw.WriteLine("Lum.3 Velocity," + GameManager.結果用流速単位 + "," + string.Join(",",GameManager.管3流速リスト));
                break;
            case "流速":
                sw.WriteLine("Lum.3 Velocity," + GameManager.流速単位 + ","+ string.Join(",",GameManager.管3流速リスト));
                break;
            case "圧力":
                sw.WriteLine("Lum.3 Velocity," + GameManager.結果用流速単位 + ","+ string.Join(",",GameManager.管3流速リスト));
                break;
        }
        sw.WriteLine("Lum.3 Total ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管3圧力損失リスト));
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine("Lum.3 Straight ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管3レイノルズ圧損失リスト));
        sw.WriteLine("Lum.3 Bend ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管3ベンド圧損失リスト));
        }
        sw.WriteLine("Lum.3 Reynolds Number,," + string.Join(",",GameManager.管3レイノルズ数リスト));
        sw.WriteLine("Lum.3 Friction Coeff.,," + string.Join(",",GameManager.管3摩擦係数リスト));
        sw.WriteLine("Lum.3 Shear Stress,Pa," + string.Join(",",GameManager.管3ずり応力リスト));
        sw.WriteLine("Lum.3 Free Hb,g/dL," + string.Join(",",GameManager.管3自由ヘモグロビン量リスト));
        sw.WriteLine("Lum.3 Hemolysis Rate,%," + string.Join(",",GameManager.管3溶血率リスト));
        }
        // Lumen 4 section, switched on when 管4Text is not "x".
        if(GameManager.管4Text.text != "x")
        {
        sw.WriteLine("");
        sw.WriteLine("Parameter,Unit,Value");
        sw.WriteLine($"Lum.4 Inner Dia.,{GameManager.管4内径単位},{GameManager.管4内径}");
        sw.WriteLine($"Lum.4 Length,{GameManager.管4長さ単位},{GameManager.管4長さ}");
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine($"Lum.4 Bend Radius,{GameManager.管4曲率半径単位},{GameManager.管4曲率半径}");
        sw.WriteLine($"Lum.4 Bend Angle,deg,{GameManager.管4曲率角度}");
        }
        sw.WriteLine($"Lum.4 Abs. Roughness,m,{GameManager.管4絶対粗度}");
        // As for the other lumens, only velocity depends on the swept variable.
        switch (GameManager.現在の設定内容)
        {
            case "流量":
                sw.WriteLine("Lum.4 Velocity," + GameManager.結果用流速単位 + "," + string.Join(",",GameManager.管4流速リスト));
                break;
            case "流速":
                sw.WriteLine("Lum.4 Velocity," + GameManager.流速単位 + ","+ string.Join(",",GameManager.管4流速リスト));
                break;
            case "圧力":
                sw.WriteLine("Lum.4 Velocity," + GameManager.結果用流速単位 + ","+ string.Join(",",GameManager.管4流速リスト));
                break;
        }
        sw.WriteLine("Lum.4 Total ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管4圧力損失リスト));
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine("Lum.4 Straight ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管4レイノルズ圧損失リスト));
        sw.WriteLine("Lum.4 Bend ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管4ベンド圧損失リスト));
        }
        sw.WriteLine("Lum.4 Reynolds Number,," + string.Join(",",GameManager.管4レイノルズ数リスト));
        sw.WriteLine("Lum.4 Friction Coeff.,," + string.Join(",",GameManager.管4摩擦係数リスト));
        sw.WriteLine("Lum.4 Shear Stress,Pa," + string.Join(",",GameManager.管4ずり応力リスト));
        sw.WriteLine("Lum.4 Free Hb,g/dL," + string.Join(",",GameManager.管4自由ヘモグロビン量リスト));
        sw.WriteLine("Lum.4 Hemolysis Rate,%," + string.Join(",",GameManager.管4溶血率リスト));
        }
        // Lumen 5 section, same layout.
        if(GameManager.管5Text.text != "x")
        {
        sw.WriteLine("");
        sw.WriteLine("Parameter,Unit,Value");
        sw.WriteLine($"Lum.5 Inner Dia.,{GameManager.管5内径単位},{GameManager.管5内径}");
        sw.WriteLine($"Lum.5 Length,{GameManager.管5長さ単位},{GameManager.管5長さ}");
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine($"Lum.5 Bend Radius,{GameManager.管5曲率半径単位},{GameManager.管5曲率半径}");
        sw.WriteLine($"Lum.5 Bend Angle,deg,{GameManager.管5曲率角度}");
        }
        sw.WriteLine($"Lum.5 Abs. Roughness,m,{GameManager.管5絶対粗度}");
        // Velocity unit rule as above, with values from 管5流速リスト.
        switch (GameManager.現在の設定内容)
        {
            case "流量":
                sw.WriteLine("Lum.5 Velocity," + GameManager.結果用流速単位 + "," + string.Join(",",GameManager.管5流速リスト));
                break;
            case "流速":
                sw.WriteLine("Lum.5 Velocity," + GameManager.流速単位 + ","+ string.Join(",",GameManager.管5流速リスト));
                break;
            case "圧力":
                sw.WriteLine("Lum.5 Velocity," + GameManager.結果用流速単位 + ","+ string.Join(",",GameManager.管5流速リスト));
                break;
        }
        sw.WriteLine("Lum.5 Total ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管5圧力損失リスト));
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine("Lum.5 Straight ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管5レイノルズ圧損失リスト));
        sw.WriteLine("Lum.5 Bend ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管5ベンド圧損失リスト));
        }
        sw.WriteLine("Lum.5 Reynolds Number,," + string.Join(",",GameManager.管5レイノルズ数リスト));
        sw.WriteLine("Lum.5 Friction Coeff.,," + string.Join(",",GameManager.管5摩擦係数リスト));
        sw.WriteLine("Lum.5 Shear Stress,Pa," + string.Join(",",GameManager.管5ずり応力リスト));
        sw.WriteLine("Lum.5 Free Hb,g/dL," + string.Join(",",GameManager.管5自由ヘモグロビン量リスト));
        sw.WriteLine("Lum.5 Hemolysis Rate,%," + string.Join(",",GameManager.管5溶血率リスト));
        }
        // The last lumen section. After it the English branch ends and the writer is flushed.
        if(GameManager.管6Text.text != "x")
        {
        sw.WriteLine("");
        sw.WriteLine("Parameter,Unit,Value");
        sw.WriteLine($"Lum.6 Inner Dia.,{GameManager.管6内径単位},{GameManager.管6内径}");
        sw.WriteLine($"Lum.6 Length,{GameManager.管6長さ単位},{GameManager.管6長さ}");
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine($"Lum.6 Bend Radius,{GameManager.管6曲率半径単位},{GameManager.管6曲率半径}");
        sw.WriteLine($"Lum.6 Bend Angle,deg,{GameManager.管6曲率角度}");
        }
        sw.WriteLine($"Lum.6 Abs. Roughness,m,{GameManager.管6絶対粗度}");
        // Same per-mode velocity rule, with values from 管6流速リスト.
        switch (GameManager.現在の設定内容)
        {
            case "流量":
                sw.WriteLine("Lum.6 Velocity," + GameManager.結果用流速単位 + "," + string.Join(",",GameManager.管6流速リスト));
                break;
            case "流速":
                sw.WriteLine("Lum.6 Velocity," + GameManager.流速単位 + ","+ string.Join(",",GameManager.管6流速リスト));
                break;
            case "圧力":
                sw.WriteLine("Lum.6 Velocity," + GameManager.結果用流速単位 + ","+ string.Join(",",GameManager.管6流速リスト));
                break;
        }
        sw.WriteLine("Lum.6 Total ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管6圧力損失リスト));
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine("Lum.6 Straight ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管6レイノルズ圧損失リスト));
        sw.WriteLine("Lum.6 Bend ΔP," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管6ベンド圧損失リスト));
        }
        sw.WriteLine("Lum.6 Reynolds Number,," + string.Join(",",GameManager.管6レイノルズ数リスト));
        sw.WriteLine("Lum.6 Friction Coeff.,," + string.Join(",",GameManager.管6摩擦係数リスト));
        sw.WriteLine("Lum.6 Shear Stress,Pa," + string.Join(",",GameManager.管6ずり応力リスト));
        sw.WriteLine("Lum.6 Free Hb,g/dL," + string.Join(",",GameManager.管6自由ヘモグロビン量リスト));
        sw.WriteLine("Lum.6 Hemolysis Rate,%," + string.Join(",",GameManager.管6溶血率リスト));
        }
         }
         else
         {
        // The Japanese branch mirrors the English one row for row, using Japanese labels and 度 as
        // the angle unit.
        sw.WriteLine("パラメータ,単位,値");
        sw.WriteLine($"内径,{GameManager.内径単位},{GameManager.内径}");
        sw.WriteLine($"長さ,{GameManager.長さ単位},{GameManager.長さ}");
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine($"曲率半径,{GameManager.曲率半径単位},{GameManager.曲率半径}");
        sw.WriteLine($"曲率角度,度,{GameManager.曲率角度}");
        }
        // Roughness is labelled m here as well, with no unit field.
        sw.WriteLine($"絶対粗度,m,{GameManager.絶対粗度}");
        sw.WriteLine($"密度,{GameManager.密度単位},{GameManager.密度}");
        sw.WriteLine($"動粘度,{GameManager.動粘度単位},{GameManager.動粘度}");
        // The same mode switch as in English, with the same row order per mode and the same silent
        // case for unknown values.
        switch (GameManager.現在の設定内容)
        {
            case "流量":
                sw.WriteLine("流量," + GameManager.流量単位 + ","+ string.Join(",",流量リスト));
                sw.WriteLine("流速," + GameManager.結果用流速単位 + ","+ string.Join(",",流速リスト));
                break;
            case "流速":
                sw.WriteLine("流速," + GameManager.流速単位 + ","+ string.Join(",",流速リスト));
                sw.WriteLine("流量," + GameManager.結果用流量単位 + ","+ string.Join(",",流量リスト));
                break;
            case "圧力":
                sw.WriteLine("圧力," + GameManager.圧力単位 + ","+ string.Join(",",圧力リスト));
                sw.WriteLine("流量," + GameManager.結果用流量単位 + ","+ string.Join(",",流量リスト));
                sw.WriteLine("流速," + GameManager.結果用流速単位 + ","+ string.Join(",",流速リスト));
                break;
        }
        // Total loss, then the straight and bend parts when bent, from the converted lists.
        sw.WriteLine("総合圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",総合圧損失リスト));
        if(GameManager.曲率角度 != 0)
        {
            sw.WriteLine("内腔の圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",内腔の圧損失リスト));
            sw.WriteLine("ベンド圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",ベンド圧損失リスト));
        }

        // The same all-"x" test as in English decides whether the dimensionless rows and shear
        // stress go in this block.
        if(GameManager.管1Text.text + GameManager.管2Text.text + GameManager.管3Text.text + GameManager.管4Text.text + GameManager.管5Text.text + GameManager.管6Text.text == "xxxxxx")
        {
        sw.WriteLine("レイノルズ数,," + string.Join(",",GameManager.レイノルズ数リスト));
        sw.WriteLine("摩擦係数,," + string.Join(",",GameManager.摩擦係数リスト));
        sw.WriteLine("ずり応力,Pa," + string.Join(",",GameManager.ずり応力リスト));
        }
        // Written in every case, from GameManager lists as stored.
        sw.WriteLine("自由ヘモグロビン量,g/dL," + string.Join(",",GameManager.自由ヘモグロビン量リスト));
        sw.WriteLine("溶血率,%," + string.Join(",",GameManager.溶血率リスト));


        // The complement test writes the main section, with メイン lists, when any lumen is active.
        if(GameManager.管1Text.text + GameManager.管2Text.text + GameManager.管3Text.text + GameManager.管4Text.text + GameManager.管5Text.text + GameManager.管6Text.text != "xxxxxx")
        {
        sw.WriteLine("");
        sw.WriteLine("パラメータ,単位,値");
        sw.WriteLine($"メイン内径,{GameManager.内径単位},{GameManager.内径}");
        sw.WriteLine($"メイン長さ,{GameManager.長さ単位},{GameManager.長さ}");
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine($"メイン曲率半径,{GameManager.曲率半径単位},{GameManager.曲率半径}");
        // The angle unit in this section is 度, matching the first Japanese block.
        sw.WriteLine($"メイン曲率角度,度,{GameManager.曲率角度}");
        }
        sw.WriteLine($"メイン絶対粗度,m,{GameManager.絶対粗度}");
        sw.WriteLine("メイン総合圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.メイン圧力損失リスト));
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine("メイン内腔の圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.メインレイノルズ圧損失リスト));
        sw.WriteLine("メインベンド圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.メインベンド圧損失リスト));
        }
        sw.WriteLine("メインレイノルズ数,," + string.Join(",",GameManager.メインレイノルズ数リスト));
        sw.WriteLine("メイン摩擦係数,," + string.Join(",",GameManager.メイン摩擦係数リスト));
        sw.WriteLine("メインずり応力,Pa," + string.Join(",",GameManager.メインずり応力リスト));
        sw.WriteLine("メイン自由ヘモグロビン量,g/dL," + string.Join(",",GameManager.メイン自由ヘモグロビン量リスト));
        sw.WriteLine("メイン溶血率,%," + string.Join(",",GameManager.メイン溶血率リスト));
        }
        // Japanese lumen sections, each switched on by its own 管NText and otherwise identical to
        // the English ones.
        if(GameManager.管1Text.text != "x")
        {
        sw.WriteLine("");
        sw.WriteLine("パラメータ,単位,値");
        sw.WriteLine($"管1内径,{GameManager.管1内径単位},{GameManager.管1内径}");
        sw.WriteLine($"管1長さ,{GameManager.管1長さ単位},{GameManager.管1長さ}");
        // The main 曲率角度 controls these rows, as in English.
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine($"管1曲率半径,{GameManager.管1曲率半径単位},{GameManager.管1曲率半径}");
        sw.WriteLine($"管1曲率角度,度,{GameManager.管1曲率角度}");
        }
        sw.WriteLine($"管1絶対粗度,m,{GameManager.管1絶対粗度}");
        // The velocity unit is 流速単位 only when velocity is swept.
        switch (GameManager.現在の設定内容)
        {
            case "流量":
                sw.WriteLine("管1流速," + GameManager.結果用流速単位 + "," + string.Join(",",GameManager.管1流速リスト));
                break;
            case "流速":
                sw.WriteLine("管1流速," + GameManager.流速単位 + ","+ string.Join(",",GameManager.管1流速リスト));
                break;
            case "圧力":
                sw.WriteLine("管1流速," + GameManager.結果用流速単位 + ","+ string.Join(",",GameManager.管1流速リスト));
                break;
        }
        sw.WriteLine("管1総合圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管1圧力損失リスト));
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine("管1内腔の圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管1レイノルズ圧損失リスト));
        sw.WriteLine("管1ベンド圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管1ベンド圧損失リスト));
        }
        sw.WriteLine("管1レイノルズ数,," + string.Join(",",GameManager.管1レイノルズ数リスト));
        sw.WriteLine("管1摩擦係数,," + string.Join(",",GameManager.管1摩擦係数リスト));
        sw.WriteLine("管1ずり応力,Pa," + string.Join(",",GameManager.管1ずり応力リスト));
        sw.WriteLine("管1自由ヘモグロビン量,g/dL," + string.Join(",",GameManager.管1自由ヘモグロビン量リスト));
        sw.WriteLine("管1溶血率,%," + string.Join(",",GameManager.管1溶血率リスト));
        }
        // Lumen 2 section in Japanese.
        if(GameManager.管2Text.text != "x")
        {
        sw.WriteLine("");
        sw.WriteLine("パラメータ,単位,値");
        sw.WriteLine($"管2内径,{GameManager.管2内径単位},{GameManager.管2内径}");
        sw.WriteLine($"管2長さ,{GameManager.管2長さ単位},{GameManager.管2長さ}");
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine($"管2曲率半径,{GameManager.管2曲率半径単位},{GameManager.管2曲率半径}");
        sw.WriteLine($"管2曲率角度,度,{GameManager.管2曲率角度}");
        }
        sw.WriteLine($"管2絶対粗度,m,{GameManager.管2絶対粗度}");
        // Same velocity rule, with values from 管2流速リスト.
        switch (GameManager.現在の設定内容)
        {
            case "流量":
                sw.WriteLine("管2流速," + GameManager.結果用流速単位 + "," + string.Join(",",GameManager.管2流速リスト));
                break;
            case "流速":
                sw.WriteLine("管2流速," + GameManager.流速単位 + ","+ string.Join(",",GameManager.管2流速リスト));
                break;
            case "圧力":
                sw.WriteLine("管2流速," + GameManager.結果用流速単位 + ","+ string.Join(",",GameManager.管2流速リスト));
                break;
        }
        sw.WriteLine("管2総合圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管2圧力損失リスト));
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine("管2内腔の圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管2レイノルズ圧損失リスト));
        sw.WriteLine("管2ベンド圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管2ベンド圧損失リスト));
        }
        sw.WriteLine("管2レイノルズ数,," + string.Join(",",GameManager.管2レイノルズ数リスト));
        sw.WriteLine("管2摩擦係数,," + string.Join(",",GameManager.管2摩擦係数リスト));
        sw.WriteLine("管2ずり応力,Pa," + string.Join(",",GameManager.管2ずり応力リスト));
        sw.WriteLine("管2自由ヘモグロビン量,g/dL," + string.Join(",",GameManager.管2自由ヘモグロビン量リスト));
        sw.WriteLine("管2溶血率,%," + string.Join(",",GameManager.管2溶血率リスト));
        }
        // Lumen 3 section in Japanese.
        if(GameManager.管3Text.text != "x")
        {
        sw.WriteLine("");
        sw.WriteLine("パラメータ,単位,値");
        sw.WriteLine($"管3内径,{GameManager.管3内径単位},{GameManager.管3内径}");
        sw.WriteLine($"管3長さ,{GameManager.管3長さ単位},{GameManager.管3長さ}");
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine($"管3曲率半径,{GameManager.管3曲率半径単位},{GameManager.管3曲率半径}");
        sw.WriteLine($"管3曲率角度,度,{GameManager.管3曲率角度}");
        }
        sw.WriteLine($"管3絶対粗度,m,{GameManager.管3絶対粗度}");
        // Same velocity rule, with values from 管3流速リスト.
        switch (GameManager.現在の設定内容)
        {
            case "流量":
                sw.WriteLine("管3流速," + GameManager.結果用流速単位 + "," + string.Join(",",GameManager.管3流速リスト));
                break;
            case "流速":
                sw.WriteLine("管3流速," + GameManager.流速単位 + ","+ string.Join(",",GameManager.管3流速リスト));
                break;
            case "圧力":
                sw.WriteLine("管3流速," + GameManager.結果用流速単位 + ","+ string.Join(",",GameManager.管3流速リスト));
                break;
        }
        sw.WriteLine("管3総合圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管3圧力損失リスト));
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine("管3内腔の圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管3レイノルズ圧損失リスト));
        sw.WriteLine("管3ベンド圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管3ベンド圧損失リスト));
        }
        sw.WriteLine("管3レイノルズ数,," + string.Join(",",GameManager.管3レイノルズ数リスト));
        sw.WriteLine("管3摩擦係数,," + string.Join(",",GameManager.管3摩擦係数リスト));
        sw.WriteLine("管3ずり応力,Pa," + string.Join(",",GameManager.管3ずり応力リスト));
        sw.WriteLine("管3自由ヘモグロビン量,g/dL," + string.Join(",",GameManager.管3自由ヘモグロビン量リスト));
        sw.WriteLine("管3溶血率,%," + string.Join(",",GameManager.管3溶血率リスト));
        }
        // Lumen 4 section in Japanese.
        if(GameManager.管4Text.text != "x")
        {
        sw.WriteLine("");
        sw.WriteLine("パラメータ,単位,値");
        sw.WriteLine($"管4内径,{GameManager.管4内径単位},{GameManager.管4内径}");
        sw.WriteLine($"管4長さ,{GameManager.管4長さ単位},{GameManager.管4長さ}");
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine($"管4曲率半径,{GameManager.管4曲率半径単位},{GameManager.管4曲率半径}");
        sw.WriteLine($"管4曲率角度,度,{GameManager.管4曲率角度}");
        }
        sw.WriteLine($"管4絶対粗度,m,{GameManager.管4絶対粗度}");
        // Same velocity rule, with values from 管4流速リスト.
        switch (GameManager.現在の設定内容)
        {
            case "流量":
                sw.WriteLine("管4流速," + GameManager.結果用流速単位 + "," + string.Join(",",GameManager.管4流速リスト));
                break;
            case "流速":
                sw.WriteLine("管4流速," + GameManager.流速単位 + ","+ string.Join(",",GameManager.管4流速リスト));
                break;
            case "圧力":
                sw.WriteLine("管4流速," + GameManager.結果用流速単位 + ","+ string.Join(",",GameManager.管4流速リスト));
                break;
        }
        sw.WriteLine("管4総合圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管4圧力損失リスト));
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine("管4内腔の圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管4レイノルズ圧損失リスト));
        sw.WriteLine("管4ベンド圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管4ベンド圧損失リスト));
        }
        sw.WriteLine("管4レイノルズ数,," + string.Join(",",GameManager.管4レイノルズ数リスト));
        sw.WriteLine("管4摩擦係数,," + string.Join(",",GameManager.管4摩擦係数リスト));
        sw.WriteLine("管4ずり応力,Pa," + string.Join(",",GameManager.管4ずり応力リスト));
        sw.WriteLine("管4自由ヘモグロビン量,g/dL," + string.Join(",",GameManager.管4自由ヘモグロビン量リスト));
        sw.WriteLine("管4溶血率,%," + string.Join(",",GameManager.管4溶血率リスト));
        }
        // Lumen 5 section in Japanese.
        if(GameManager.管5Text.text != "x")
        {
        sw.WriteLine("");
        sw.WriteLine("パラメータ,単位,値");
        sw.WriteLine($"管5内径,{GameManager.管5内径単位},{GameManager.管5内径}");
        sw.WriteLine($"管5長さ,{GameManager.管5長さ単位},{GameManager.管5長さ}");
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine($"管5曲率半径,{GameManager.管5曲率半径単位},{GameManager.管5曲率半径}");
        sw.WriteLine($"管5曲率角度,度,{GameManager.管5曲率角度}");
        }
        sw.WriteLine($"管5絶対粗度,m,{GameManager.管5絶対粗度}");
        // Same velocity rule, with values from 管5流速リスト.
        switch (GameManager.現在の設定内容)
        {
            case "流量":
                sw.WriteLine("管5流速," + GameManager.結果用流速単位 + "," + string.Join(",",GameManager.管5流速リスト));
                break;
            case "流速":
                sw.WriteLine("管5流速," + GameManager.流速単位 + ","+ string.Join(",",GameManager.管5流速リスト));
                break;
            case "圧力":
                sw.WriteLine("管5流速," + GameManager.結果用流速単位 + ","+ string.Join(",",GameManager.管5流速リスト));
                break;
        }
        sw.WriteLine("管5総合圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管5圧力損失リスト));
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine("管5内腔の圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管5レイノルズ圧損失リスト));
        sw.WriteLine("管5ベンド圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管5ベンド圧損失リスト));
        }
        sw.WriteLine("管5レイノルズ数,," + string.Join(",",GameManager.管5レイノルズ数リスト));
        sw.WriteLine("管5摩擦係数,," + string.Join(",",GameManager.管5摩擦係数リスト));
        sw.WriteLine("管5ずり応力,Pa," + string.Join(",",GameManager.管5ずり応力リスト));
        sw.WriteLine("管5自由ヘモグロビン量,g/dL," + string.Join(",",GameManager.管5自由ヘモグロビン量リスト));
        sw.WriteLine("管5溶血率,%," + string.Join(",",GameManager.管5溶血率リスト));
        }
        // Lumen 6 section in Japanese, the last one written.
        if(GameManager.管6Text.text != "x")
        {
        sw.WriteLine("");
        sw.WriteLine("パラメータ,単位,値");
        sw.WriteLine($"管6内径,{GameManager.管6内径単位},{GameManager.管6内径}");
        sw.WriteLine($"管6長さ,{GameManager.管6長さ単位},{GameManager.管6長さ}");
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine($"管6曲率半径,{GameManager.管6曲率半径単位},{GameManager.管6曲率半径}");
        sw.WriteLine($"管6曲率角度,度,{GameManager.管6曲率角度}");
        }
        sw.WriteLine($"管6絶対粗度,m,{GameManager.管6絶対粗度}");
        // Same velocity rule, with values from 管6流速リスト.
        switch (GameManager.現在の設定内容)
        {
            case "流量":
                sw.WriteLine("管6流速," + GameManager.結果用流速単位 + "," + string.Join(",",GameManager.管6流速リスト));
                break;
            case "流速":
                sw.WriteLine("管6流速," + GameManager.流速単位 + ","+ string.Join(",",GameManager.管6流速リスト));
                break;
            case "圧力":
                sw.WriteLine("管6流速," + GameManager.結果用流速単位 + ","+ string.Join(",",GameManager.管6流速リスト));
                break;
        }
        sw.WriteLine("管6総合圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管6圧力損失リスト));
        if(GameManager.曲率角度 != 0)
        {
        sw.WriteLine("管6内腔の圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管6レイノルズ圧損失リスト));
        sw.WriteLine("管6ベンド圧損失," + GameManager.結果用圧力単位 + "," + string.Join(",",GameManager.管6ベンド圧損失リスト));
        }
        sw.WriteLine("管6レイノルズ数,," + string.Join(",",GameManager.管6レイノルズ数リスト));
        sw.WriteLine("管6摩擦係数,," + string.Join(",",GameManager.管6摩擦係数リスト));
        sw.WriteLine("管6ずり応力,Pa," + string.Join(",",GameManager.管6ずり応力リスト));
        sw.WriteLine("管6自由ヘモグロビン量,g/dL," + string.Join(",",GameManager.管6自由ヘモグロビン量リスト));
        sw.WriteLine("管6溶血率,%," + string.Join(",",GameManager.管6溶血率リスト));
        }
         }
        // Flush pushes any buffered text into the file before the using block disposes the writer,
        // so the file is complete once the block exits.
        sw.Flush();




        }

    }

    /// <summary>
    /// Rebuilds the six export lists from GameManager. The series that matches 現在の設定内容 is
    /// regenerated as グラフ開始値 + グラフ間隔値 × i, with as many points as GameManager holds for it: a start
    /// of 10, a step of 5 and three entries give 10, 15, 20. Every other series goes through
    /// グラフ作成用.単位変換 value by value into its result unit. At the end it opens the panel and shows
    /// データパス and ファイル名, which must already be set.
    /// </summary>
    public void 単位を合わせた新リスト作成()
    {
      // Creating new instances means each call starts empty, so repeated exports never add to
      // points from an earlier export.
      流量リスト = new List<float>();   
      流速リスト = new List<float>();   
      圧力リスト = new List<float>();   
      総合圧損失リスト = new List<float>();   
      内腔の圧損失リスト = new List<float>();   
      ベンド圧損失リスト = new List<float>();
      // When flow is swept, its values are rebuilt from the graph start and step rather than
      // converted, and the point count still comes from GameManager.流量リスト. The CSV labels this row
      // with the input unit.
      if(GameManager.現在の設定内容 == "流量") 
      {
      for(int i = 0; i < GameManager.流量リスト.Count; i++)
        {
            // Point i lies exactly i steps past the start, so point 0 is the start value itself.
            流量リスト.Add(GameManager.グラフ開始値 + GameManager.グラフ間隔値 * i);
        }
      } 
      else 
      {
      // In the other modes each flow value is converted into 結果用流量単位, and the output keeps the
      // source's length and order.
      for(int i = 0; i < GameManager.流量リスト.Count; i++)
        {
            流量リスト.Add(グラフ作成用.単位変換(GameManager.流量リスト[i], GameManager.結果用流量単位));
        }  
      }
      // Velocity follows the same pattern: regenerated when swept, converted otherwise.
      if(GameManager.現在の設定内容 == "流速") 
      {
      for(int i = 0; i < GameManager.流速リスト.Count; i++)
        {
            流速リスト.Add(GameManager.グラフ開始値 + GameManager.グラフ間隔値 * i);
        }
      } 
      else 
      {
      for(int i = 0; i < GameManager.流速リスト.Count; i++)
        {
            // Each velocity value is converted into 結果用流速単位.
            流速リスト.Add(グラフ作成用.単位変換(GameManager.流速リスト[i], GameManager.結果用流速単位));
        }  
      }
      // Pressure is regenerated only when it is the swept variable.
      if(GameManager.現在の設定内容 == "圧力") 
      {
      for(int i = 0; i < GameManager.圧力リスト.Count; i++)
        {
            圧力リスト.Add(GameManager.グラフ開始値 + GameManager.グラフ間隔値 * i);
        }
      } 
      else 
      {
      for(int i = 0; i < GameManager.圧力リスト.Count; i++)
        {
            // In the other modes pressure values are converted into 結果用圧力単位, although the CSV
            // writes the pressure row only in 圧力 mode.
            圧力リスト.Add(グラフ作成用.単位変換(GameManager.圧力リスト[i], GameManager.結果用圧力単位));
        }  
      }
      // The three loss lists are converted in every mode and keep the same length as their
      // GameManager sources. An empty source gives an empty list and a row with no values.
      for(int i = 0; i < GameManager.圧力損失リスト.Count; i++)
        {
            総合圧損失リスト.Add(グラフ作成用.単位変換(GameManager.圧力損失リスト[i], GameManager.結果用圧力単位));
        } 
      // レイノルズ圧損失リスト feeds the straight-section loss row.
      for(int i = 0; i < GameManager.レイノルズ圧損失リスト.Count; i++)
        {
            内腔の圧損失リスト.Add(グラフ作成用.単位変換(GameManager.レイノルズ圧損失リスト[i], GameManager.結果用圧力単位));
        }   
      // ベンド圧損失リスト feeds the bend loss row, which is written only when the main angle is non-zero.
      for(int i = 0; i < GameManager.ベンド圧損失リスト.Count; i++)
        {
            ベンド圧損失リスト.Add(グラフ作成用.単位変換(GameManager.ベンド圧損失リスト[i], GameManager.結果用圧力単位));
        }
        // The panel becomes visible here, before the CSV file is opened.
        データ出力パネル.SetActive(true);
        // These texts show the values fixed earlier in データ出力, so calling this method on its own
        // shows whatever the previous export left.
        出力先フォルダText.text = データパス;
        ファイル名Text.text = ファイル名;
    }

    /// <summary>
    /// Hides the export panel. No file, list or path state changes.
    /// </summary>
    public void データ出力パネル閉じる()
    {
        データ出力パネル.SetActive(false);
    }


    /// <summary>
    /// Copies every PlayerPrefs key into GameManager and uses the given default when a key is
    /// absent. A fresh install gets lumen labels "x", inner diameters 10 mm, lengths 30 cm, bend
    /// radii 10 m, angle and roughness 0, density 1.2 kg/m3, viscosity 15 cSt, flow 100 ml/sec,
    /// velocity 30 m/sec and pressure 10 mmHg. Running it after データロード or デフォルトセット is what moves
    /// their values into the scene.
    /// </summary>
    public void データ読み込み()
    {
        // Lumen labels are written into UI text components. The export later tests these same
        // texts against "x", so a default "x" keeps that lumen out of the CSV.
        GameManager.管1Text.text = PlayerPrefs.GetString("管1Text", "x");
        GameManager.管2Text.text = PlayerPrefs.GetString("管2Text", "x");
        GameManager.管3Text.text = PlayerPrefs.GetString("管3Text", "x");
        GameManager.管4Text.text = PlayerPrefs.GetString("管4Text", "x");
        GameManager.管5Text.text = PlayerPrefs.GetString("管5Text", "x");
        GameManager.管6Text.text = PlayerPrefs.GetString("管6Text", "x");
        GameManager.内径 = PlayerPrefs.GetFloat("内径", 10f); // デフォルト値を指定
        GameManager.管1内径 = PlayerPrefs.GetFloat("管1内径", 10f);
        GameManager.管2内径 = PlayerPrefs.GetFloat("管2内径", 10f);
        GameManager.管3内径 = PlayerPrefs.GetFloat("管3内径", 10f);
        GameManager.管4内径 = PlayerPrefs.GetFloat("管4内径", 10f);
        GameManager.管5内径 = PlayerPrefs.GetFloat("管5内径", 10f);
        GameManager.管6内径 = PlayerPrefs.GetFloat("管6内径", 10f);
        GameManager.内径単位 = PlayerPrefs.GetString("内径単位", "mm"); // デフォルト値を指定
        GameManager.管1内径単位 = PlayerPrefs.GetString("管1内径単位", "mm"); 
        GameManager.管2内径単位 = PlayerPrefs.GetString("管2内径単位", "mm"); 
        GameManager.管3内径単位 = PlayerPrefs.GetString("管3内径単位", "mm"); 
        GameManager.管4内径単位 = PlayerPrefs.GetString("管4内径単位", "mm"); 
        GameManager.管5内径単位 = PlayerPrefs.GetString("管5内径単位", "mm"); 
        GameManager.管6内径単位 = PlayerPrefs.GetString("管6内径単位", "mm");
        GameManager.長さ = PlayerPrefs.GetFloat("長さ", 30f); // デフォルト値を指定
        GameManager.管1長さ = PlayerPrefs.GetFloat("管1長さ", 30f); 
        GameManager.管2長さ = PlayerPrefs.GetFloat("管2長さ", 30f); 
        GameManager.管3長さ = PlayerPrefs.GetFloat("管3長さ", 30f); 
        GameManager.管4長さ = PlayerPrefs.GetFloat("管4長さ", 30f); 
        GameManager.管5長さ = PlayerPrefs.GetFloat("管5長さ", 30f); 
        GameManager.管6長さ = PlayerPrefs.GetFloat("管6長さ", 30f);
        GameManager.長さ単位 = PlayerPrefs.GetString("長さ単位", "cm"); // デフォルト値を指定
        GameManager.管1長さ単位 = PlayerPrefs.GetString("管1長さ単位", "cm"); 
        GameManager.管2長さ単位 = PlayerPrefs.GetString("管2長さ単位", "cm"); 
        GameManager.管3長さ単位 = PlayerPrefs.GetString("管3長さ単位", "cm"); 
        GameManager.管4長さ単位 = PlayerPrefs.GetString("管4長さ単位", "cm"); 
        GameManager.管5長さ単位 = PlayerPrefs.GetString("管5長さ単位", "cm"); 
        GameManager.管6長さ単位 = PlayerPrefs.GetString("管6長さ単位", "cm");
        GameManager.曲率半径 = PlayerPrefs.GetFloat("曲率半径", 10f); // デフォルト値を指定
        GameManager.管1曲率半径 = PlayerPrefs.GetFloat("管1曲率半径", 10f); 
        GameManager.管2曲率半径 = PlayerPrefs.GetFloat("管2曲率半径", 10f); 
        GameManager.管3曲率半径 = PlayerPrefs.GetFloat("管3曲率半径", 10f); 
        GameManager.管4曲率半径 = PlayerPrefs.GetFloat("管4曲率半径", 10f); 
        GameManager.管5曲率半径 = PlayerPrefs.GetFloat("管5曲率半径", 10f); 
        GameManager.管6曲率半径 = PlayerPrefs.GetFloat("管6曲率半径", 10f);
        GameManager.曲率半径単位 = PlayerPrefs.GetString("曲率半径単位", "m"); // デフォルト値を指定
        GameManager.管1曲率半径単位 = PlayerPrefs.GetString("管1曲率半径単位", "m"); 
        GameManager.管2曲率半径単位 = PlayerPrefs.GetString("管2曲率半径単位", "m"); 
        GameManager.管3曲率半径単位 = PlayerPrefs.GetString("管3曲率半径単位", "m"); 
        GameManager.管4曲率半径単位 = PlayerPrefs.GetString("管4曲率半径単位", "m"); 
        GameManager.管5曲率半径単位 = PlayerPrefs.GetString("管5曲率半径単位", "m"); 
        GameManager.管6曲率半径単位 = PlayerPrefs.GetString("管6曲率半径単位", "m");
        // A default angle of 0 means a straight tube, which leaves every bend row out of later
        // exports.
        GameManager.曲率角度 = PlayerPrefs.GetFloat("曲率角度", 0f); // デフォルト値を指定
        GameManager.管1曲率角度 = PlayerPrefs.GetFloat("管1曲率角度", 0f); 
        GameManager.管2曲率角度 = PlayerPrefs.GetFloat("管2曲率角度", 0f); 
        GameManager.管3曲率角度 = PlayerPrefs.GetFloat("管3曲率角度", 0f); 
        GameManager.管4曲率角度 = PlayerPrefs.GetFloat("管4曲率角度", 0f); 
        GameManager.管5曲率角度 = PlayerPrefs.GetFloat("管5曲率角度", 0f); 
        GameManager.管6曲率角度 = PlayerPrefs.GetFloat("管6曲率角度", 0f);
        GameManager.絶対粗度 = PlayerPrefs.GetFloat("絶対粗度", 0f); // デフォルト値を指定
        GameManager.管1絶対粗度 = PlayerPrefs.GetFloat("管1絶対粗度", 0f); 
        GameManager.管2絶対粗度 = PlayerPrefs.GetFloat("管2絶対粗度", 0f); 
        GameManager.管3絶対粗度 = PlayerPrefs.GetFloat("管3絶対粗度", 0f); 
        GameManager.管4絶対粗度 = PlayerPrefs.GetFloat("管4絶対粗度", 0f); 
        GameManager.管5絶対粗度 = PlayerPrefs.GetFloat("管5絶対粗度", 0f); 
        GameManager.管6絶対粗度 = PlayerPrefs.GetFloat("管6絶対粗度", 0f);
        // Density and viscosity each come as a value plus a separate unit string. The two are read
        // independently, so a stored value keeps whatever unit string is stored next to it.
        GameManager.密度 = PlayerPrefs.GetFloat("密度", 1.2f); // デフォルト値を指定
        GameManager.密度単位 = PlayerPrefs.GetString("密度単位", "kg/m3");
        GameManager.動粘度 = PlayerPrefs.GetFloat("動粘度", 15f); // デフォルト値を指定
        GameManager.動粘度単位 = PlayerPrefs.GetString("動粘度単位", "cSt");
        GameManager.流量 = PlayerPrefs.GetFloat("流量", 100f); // デフォルト値を指定
        GameManager.流量単位 = PlayerPrefs.GetString("流量単位", "ml/sec");
        GameManager.流速 = PlayerPrefs.GetFloat("流速", 30f); // デフォルト値を指定
        GameManager.流速単位 = PlayerPrefs.GetString("流速単位", "m/sec");
        GameManager.圧力 = PlayerPrefs.GetFloat("圧力", 10f); // デフォルト値を指定
        GameManager.圧力単位 = PlayerPrefs.GetString("圧力単位", "mmHg");
        // The selection defaults to "流量", the same string the presets store.
        GameManager.選択変数 = PlayerPrefs.GetString("選択変数", "流量");
        GameManager.結果用流量単位 = PlayerPrefs.GetString("結果用流量単位", "ml/sec");
        GameManager.結果用流速単位 = PlayerPrefs.GetString("結果用流速単位", "m/sec");
        // The result units default to ml/sec, m/sec and cmH2O, which the export uses to label
        // converted rows.
        GameManager.結果用圧力単位 = PlayerPrefs.GetString("結果用圧力単位", "cmH2O");
        GameManager.遷移状態計算法 = PlayerPrefs.GetString("遷移状態計算法", "線形補間");
        // 流体状態 must already have at least two elements, because indexes 0 and 1 are assigned
        // rather than appended. Each defaults to 10.
        GameManager.流体状態[0] = PlayerPrefs.GetInt("流体状態0",10);
        GameManager.流体状態[1] = PlayerPrefs.GetInt("流体状態1",10);
    }


     /// <summary>
     /// Writes the same keys データ読み込み reads, taken from the current GameManager values, so a later
     /// データ読み込み restores exactly this state. Any new field needs a line here and a matching read
     /// there.
     /// </summary>
     public void データ一時保存()
    {
        // Lumen labels are saved from the UI text, so whatever the label currently shows is what
        // persists.
        PlayerPrefs.SetString("管1Text", GameManager.管1Text.text);
        PlayerPrefs.SetString("管2Text", GameManager.管2Text.text);
        PlayerPrefs.SetString("管3Text", GameManager.管3Text.text);
        PlayerPrefs.SetString("管4Text", GameManager.管4Text.text);
        PlayerPrefs.SetString("管5Text", GameManager.管5Text.text);
        PlayerPrefs.SetString("管6Text", GameManager.管6Text.text);
        PlayerPrefs.SetFloat("内径", GameManager.内径);
        PlayerPrefs.SetFloat("管1内径", GameManager.管1内径);
        PlayerPrefs.SetFloat("管2内径", GameManager.管2内径);
        PlayerPrefs.SetFloat("管3内径", GameManager.管3内径);
        PlayerPrefs.SetFloat("管4内径", GameManager.管4内径);
        PlayerPrefs.SetFloat("管5内径", GameManager.管5内径);
        PlayerPrefs.SetFloat("管6内径", GameManager.管6内径);
        PlayerPrefs.SetString("内径単位", GameManager.内径単位);
        PlayerPrefs.SetString("管1内径単位", GameManager.管1内径単位);
        PlayerPrefs.SetString("管2内径単位", GameManager.管2内径単位);
        PlayerPrefs.SetString("管3内径単位", GameManager.管3内径単位);
        PlayerPrefs.SetString("管4内径単位", GameManager.管4内径単位);
        PlayerPrefs.SetString("管5内径単位", GameManager.管5内径単位);
        PlayerPrefs.SetString("管6内径単位", GameManager.管6内径単位);
        PlayerPrefs.SetFloat("長さ", GameManager.長さ);
        PlayerPrefs.SetFloat("管1長さ", GameManager.管1長さ);
        PlayerPrefs.SetFloat("管2長さ", GameManager.管2長さ);
        PlayerPrefs.SetFloat("管3長さ", GameManager.管3長さ);
        PlayerPrefs.SetFloat("管4長さ", GameManager.管4長さ);
        PlayerPrefs.SetFloat("管5長さ", GameManager.管5長さ);
        PlayerPrefs.SetFloat("管6長さ", GameManager.管6長さ);
        PlayerPrefs.SetString("長さ単位", GameManager.長さ単位);
        PlayerPrefs.SetString("管1長さ単位", GameManager.管1長さ単位);
        PlayerPrefs.SetString("管2長さ単位", GameManager.管2長さ単位);
        PlayerPrefs.SetString("管3長さ単位", GameManager.管3長さ単位);
        PlayerPrefs.SetString("管4長さ単位", GameManager.管4長さ単位);
        PlayerPrefs.SetString("管5長さ単位", GameManager.管5長さ単位);
        PlayerPrefs.SetString("管6長さ単位", GameManager.管6長さ単位);
        PlayerPrefs.SetFloat("曲率半径", GameManager.曲率半径);
        PlayerPrefs.SetFloat("管1曲率半径", GameManager.管1曲率半径);
        PlayerPrefs.SetFloat("管2曲率半径", GameManager.管2曲率半径);
        PlayerPrefs.SetFloat("管3曲率半径", GameManager.管3曲率半径);
        PlayerPrefs.SetFloat("管4曲率半径", GameManager.管4曲率半径);
        PlayerPrefs.SetFloat("管5曲率半径", GameManager.管5曲率半径);
        PlayerPrefs.SetFloat("管6曲率半径", GameManager.管6曲率半径);
        PlayerPrefs.SetString("曲率半径単位", GameManager.曲率半径単位);
        PlayerPrefs.SetString("管1曲率半径単位", GameManager.管1曲率半径単位);
        PlayerPrefs.SetString("管2曲率半径単位", GameManager.管2曲率半径単位);
        PlayerPrefs.SetString("管3曲率半径単位", GameManager.管3曲率半径単位);
        PlayerPrefs.SetString("管4曲率半径単位", GameManager.管4曲率半径単位);
        PlayerPrefs.SetString("管5曲率半径単位", GameManager.管5曲率半径単位);
        PlayerPrefs.SetString("管6曲率半径単位", GameManager.管6曲率半径単位);
        PlayerPrefs.SetFloat("曲率角度", GameManager.曲率角度);
        PlayerPrefs.SetFloat("管1曲率角度", GameManager.管1曲率角度);
        PlayerPrefs.SetFloat("管2曲率角度", GameManager.管2曲率角度);
        PlayerPrefs.SetFloat("管3曲率角度", GameManager.管3曲率角度);
        PlayerPrefs.SetFloat("管4曲率角度", GameManager.管4曲率角度);
        PlayerPrefs.SetFloat("管5曲率角度", GameManager.管5曲率角度);
        PlayerPrefs.SetFloat("管6曲率角度", GameManager.管6曲率角度);
        PlayerPrefs.SetFloat("絶対粗度", GameManager.絶対粗度);
        PlayerPrefs.SetFloat("管1絶対粗度", GameManager.管1絶対粗度);
        PlayerPrefs.SetFloat("管2絶対粗度", GameManager.管2絶対粗度);
        PlayerPrefs.SetFloat("管3絶対粗度", GameManager.管3絶対粗度);
        PlayerPrefs.SetFloat("管4絶対粗度", GameManager.管4絶対粗度);
        PlayerPrefs.SetFloat("管5絶対粗度", GameManager.管5絶対粗度);
        PlayerPrefs.SetFloat("管6絶対粗度", GameManager.管6絶対粗度);
        PlayerPrefs.SetFloat("密度", GameManager.密度);
        PlayerPrefs.SetString("密度単位", GameManager.密度単位);
        PlayerPrefs.SetFloat("動粘度", GameManager.動粘度);
        PlayerPrefs.SetString("動粘度単位", GameManager.動粘度単位);
        PlayerPrefs.SetFloat("流量", GameManager.流量);
        PlayerPrefs.SetString("流量単位", GameManager.流量単位);
        PlayerPrefs.SetFloat("流速", GameManager.流速);
        PlayerPrefs.SetString("流速単位", GameManager.流速単位);
        PlayerPrefs.SetFloat("圧力", GameManager.圧力);
        PlayerPrefs.SetString("圧力単位", GameManager.圧力単位);
        PlayerPrefs.SetString("選択変数", GameManager.選択変数);
        PlayerPrefs.SetString("結果用流量単位", GameManager.結果用流量単位);
        PlayerPrefs.SetString("結果用流速単位", GameManager.結果用流速単位);
        PlayerPrefs.SetString("結果用圧力単位", GameManager.結果用圧力単位);
        PlayerPrefs.SetString("遷移状態計算法", GameManager.遷移状態計算法);
        // Only the first two elements of 流体状態 are stored, matching what データ読み込み restores.
        PlayerPrefs.SetInt("流体状態0", GameManager.流体状態[0]);
        PlayerPrefs.SetInt("流体状態1", GameManager.流体状態[1]);


        PlayerPrefs.Save(); // PlayerPrefsの保存を確実にする
    }


    /// <summary>
    /// Saves the current GameManager state into a slot. Every key is the PlayerPrefs key name
    /// followed by 番号: with 番号 "2", the main inner diameter goes under "内径2" and lumen 1's label
    /// under "管1Text2". Loading the slot needs the same 番号 string.
    /// </summary>
    public void データセーブ(string 番号)
    {

        // Lumen labels are saved from the UI text, as in the PlayerPrefs save.
        ES3.Save("管1Text" + 番号, GameManager.管1Text.text);
        ES3.Save("管2Text" + 番号, GameManager.管2Text.text);
        ES3.Save("管3Text" + 番号, GameManager.管3Text.text);
        ES3.Save("管4Text" + 番号, GameManager.管4Text.text);
        ES3.Save("管5Text" + 番号, GameManager.管5Text.text);
        ES3.Save("管6Text" + 番号, GameManager.管6Text.text);
        // タイトル is saved only in this method, and データロード does not copy it back into PlayerPrefs.
        ES3.Save("タイトル" + 番号, GameManager.タイトル);
         ES3.Save("内径" + 番号, GameManager.内径);
        ES3.Save("管1内径" + 番号, GameManager.管1内径);
        ES3.Save("管2内径" + 番号, GameManager.管2内径);
        ES3.Save("管3内径" + 番号, GameManager.管3内径);
        ES3.Save("管4内径" + 番号, GameManager.管4内径);
        ES3.Save("管5内径" + 番号, GameManager.管5内径);
        ES3.Save("管6内径" + 番号, GameManager.管6内径);
        ES3.Save("内径単位" + 番号, GameManager.内径単位);
        ES3.Save("管1内径単位" + 番号, GameManager.管1内径単位); 
        ES3.Save("管2内径単位" + 番号, GameManager.管2内径単位); 
        ES3.Save("管3内径単位" + 番号, GameManager.管3内径単位); 
        ES3.Save("管4内径単位" + 番号, GameManager.管4内径単位); 
        ES3.Save("管5内径単位" + 番号, GameManager.管5内径単位); 
        ES3.Save("管6内径単位" + 番号, GameManager.管6内径単位);
        ES3.Save("長さ" + 番号, GameManager.長さ);
        ES3.Save("管1長さ" + 番号, GameManager.管1長さ); 
        ES3.Save("管2長さ" + 番号, GameManager.管2長さ); 
        ES3.Save("管3長さ" + 番号, GameManager.管3長さ); 
        ES3.Save("管4長さ" + 番号, GameManager.管4長さ); 
        ES3.Save("管5長さ" + 番号, GameManager.管5長さ); 
        ES3.Save("管6長さ" + 番号, GameManager.管6長さ);
        ES3.Save("長さ単位" + 番号, GameManager.長さ単位);
        ES3.Save("管1長さ単位" + 番号, GameManager.管1長さ単位); 
        ES3.Save("管2長さ単位" + 番号, GameManager.管2長さ単位); 
        ES3.Save("管3長さ単位" + 番号, GameManager.管3長さ単位); 
        ES3.Save("管4長さ単位" + 番号, GameManager.管4長さ単位); 
        ES3.Save("管5長さ単位" + 番号, GameManager.管5長さ単位); 
        ES3.Save("管6長さ単位" + 番号, GameManager.管6長さ単位);
        ES3.Save("曲率半径" + 番号, GameManager.曲率半径);
        ES3.Save("管1曲率半径" + 番号, GameManager.管1曲率半径); 
        ES3.Save("管2曲率半径" + 番号, GameManager.管2曲率半径); 
        ES3.Save("管3曲率半径" + 番号, GameManager.管3曲率半径); 
        ES3.Save("管4曲率半径" + 番号, GameManager.管4曲率半径); 
        ES3.Save("管5曲率半径" + 番号, GameManager.管5曲率半径); 
        ES3.Save("管6曲率半径" + 番号, GameManager.管6曲率半径);
        ES3.Save("曲率半径単位" + 番号, GameManager.曲率半径単位);
        ES3.Save("管1曲率半径単位" + 番号, GameManager.管1曲率半径単位); 
        ES3.Save("管2曲率半径単位" + 番号, GameManager.管2曲率半径単位); 
        ES3.Save("管3曲率半径単位" + 番号, GameManager.管3曲率半径単位); 
        ES3.Save("管4曲率半径単位" + 番号, GameManager.管4曲率半径単位); 
        ES3.Save("管5曲率半径単位" + 番号, GameManager.管5曲率半径単位); 
        ES3.Save("管6曲率半径単位" + 番号, GameManager.管6曲率半径単位);
        ES3.Save("曲率角度" + 番号, GameManager.曲率角度);
        ES3.Save("管1曲率角度" + 番号, GameManager.管1曲率角度); 
        ES3.Save("管2曲率角度" + 番号, GameManager.管2曲率角度); 
        ES3.Save("管3曲率角度" + 番号, GameManager.管3曲率角度); 
        ES3.Save("管4曲率角度" + 番号, GameManager.管4曲率角度); 
        ES3.Save("管5曲率角度" + 番号, GameManager.管5曲率角度); 
        ES3.Save("管6曲率角度" + 番号, GameManager.管6曲率角度);
        ES3.Save("絶対粗度" + 番号, GameManager.絶対粗度);
        ES3.Save("管1絶対粗度" + 番号, GameManager.管1絶対粗度); 
        ES3.Save("管2絶対粗度" + 番号, GameManager.管2絶対粗度); 
        ES3.Save("管3絶対粗度" + 番号, GameManager.管3絶対粗度); 
        ES3.Save("管4絶対粗度" + 番号, GameManager.管4絶対粗度); 
        ES3.Save("管5絶対粗度" + 番号, GameManager.管5絶対粗度); 
        ES3.Save("管6絶対粗度" + 番号, GameManager.管6絶対粗度);
        // Fluid properties are saved as value and unit pairs, the same pairing データ読み込み expects.
        ES3.Save("密度" + 番号, GameManager.密度);
        ES3.Save("密度単位" + 番号, GameManager.密度単位);
        ES3.Save("動粘度" + 番号, GameManager.動粘度);
        ES3.Save("動粘度単位" + 番号, GameManager.動粘度単位);
        ES3.Save("流量" + 番号, GameManager.流量);
        ES3.Save("流量単位" + 番号, GameManager.流量単位);
        ES3.Save("流速" + 番号, GameManager.流速);
        ES3.Save("流速単位" + 番号, GameManager.流速単位);
        ES3.Save("圧力" + 番号, GameManager.圧力);
        ES3.Save("圧力単位" + 番号, GameManager.圧力単位);
        ES3.Save("選択変数" + 番号, GameManager.選択変数);
        ES3.Save("結果用流量単位" + 番号, GameManager.結果用流量単位);
        ES3.Save("結果用流速単位" + 番号, GameManager.結果用流速単位);
        ES3.Save("結果用圧力単位" + 番号, GameManager.結果用圧力単位);
        ES3.Save("遷移状態計算法" + 番号, GameManager.遷移状態計算法);
        // The two 流体状態 entries are saved as separate int keys and loaded back with ES3.Load<int>.
        ES3.Save("流体状態0" + 番号, GameManager.流体状態[0]);
        ES3.Save("流体状態1" + 番号, GameManager.流体状態[1]);

        // Logs the slot string after all ES3.Save calls have returned.
        Debug.Log("保存完了！データ"+番号);
    }

    /// <summary>
    /// Copies a slot back into PlayerPrefs, not into GameManager, so scene values change only when
    /// データ読み込み runs afterwards. Each ES3.Load falls back to the same default データ読み込み uses, so
    /// loading a 番号 that was never saved resets PlayerPrefs to the fresh-install values.
    /// </summary>
    public void データロード(string 番号)
    {
        

        // A missing lumen label defaults to "x", which leaves that lumen out of exports after
        // データ読み込み.
        PlayerPrefs.SetString("管1Text", ES3.Load<string>("管1Text" + 番号, "x"));
        PlayerPrefs.SetString("管2Text", ES3.Load<string>("管2Text" + 番号, "x"));
        PlayerPrefs.SetString("管3Text", ES3.Load<string>("管3Text" + 番号, "x"));
        PlayerPrefs.SetString("管4Text", ES3.Load<string>("管4Text" + 番号, "x"));
        PlayerPrefs.SetString("管5Text", ES3.Load<string>("管5Text" + 番号, "x"));
        PlayerPrefs.SetString("管6Text", ES3.Load<string>("管6Text" + 番号, "x"));
        PlayerPrefs.SetFloat("内径", ES3.Load<float>("内径" + 番号, 10f));
        PlayerPrefs.SetFloat("管1内径", ES3.Load<float>("管1内径" + 番号, 10f));
        PlayerPrefs.SetFloat("管2内径", ES3.Load<float>("管2内径" + 番号, 10f));
        PlayerPrefs.SetFloat("管3内径", ES3.Load<float>("管3内径" + 番号, 10f));
        PlayerPrefs.SetFloat("管4内径", ES3.Load<float>("管4内径" + 番号, 10f));
        PlayerPrefs.SetFloat("管5内径", ES3.Load<float>("管5内径" + 番号, 10f));
        PlayerPrefs.SetFloat("管6内径", ES3.Load<float>("管6内径" + 番号, 10f));
        PlayerPrefs.SetString("内径単位", ES3.Load<string>("内径単位" + 番号, "mm"));
        PlayerPrefs.SetString("管1内径単位", ES3.Load<string>("管1内径単位" + 番号, "mm"));
        PlayerPrefs.SetString("管2内径単位", ES3.Load<string>("管2内径単位" + 番号, "mm"));
        PlayerPrefs.SetString("管3内径単位", ES3.Load<string>("管3内径単位" + 番号, "mm"));
        PlayerPrefs.SetString("管4内径単位", ES3.Load<string>("管4内径単位" + 番号, "mm"));
        PlayerPrefs.SetString("管5内径単位", ES3.Load<string>("管5内径単位" + 番号, "mm"));
        PlayerPrefs.SetString("管6内径単位", ES3.Load<string>("管6内径単位" + 番号, "mm"));
        PlayerPrefs.SetFloat("長さ", ES3.Load<float>("長さ" + 番号, 30f));
        PlayerPrefs.SetFloat("管1長さ", ES3.Load<float>("管1長さ" + 番号, 30f));
        PlayerPrefs.SetFloat("管2長さ", ES3.Load<float>("管2長さ" + 番号, 30f));
        PlayerPrefs.SetFloat("管3長さ", ES3.Load<float>("管3長さ" + 番号, 30f));
        PlayerPrefs.SetFloat("管4長さ", ES3.Load<float>("管4長さ" + 番号, 30f));
        PlayerPrefs.SetFloat("管5長さ", ES3.Load<float>("管5長さ" + 番号, 30f));
        PlayerPrefs.SetFloat("管6長さ", ES3.Load<float>("管6長さ" + 番号, 30f));
        PlayerPrefs.SetString("長さ単位", ES3.Load<string>("長さ単位" + 番号, "cm"));
        PlayerPrefs.SetString("管1長さ単位", ES3.Load<string>("管1長さ単位" + 番号, "cm"));
        PlayerPrefs.SetString("管2長さ単位", ES3.Load<string>("管2長さ単位" + 番号, "cm"));
        PlayerPrefs.SetString("管3長さ単位", ES3.Load<string>("管3長さ単位" + 番号, "cm"));
        PlayerPrefs.SetString("管4長さ単位", ES3.Load<string>("管4長さ単位" + 番号, "cm"));
        PlayerPrefs.SetString("管5長さ単位", ES3.Load<string>("管5長さ単位" + 番号, "cm"));
        PlayerPrefs.SetString("管6長さ単位", ES3.Load<string>("管6長さ単位" + 番号, "cm"));
        PlayerPrefs.SetFloat("曲率半径", ES3.Load<float>("曲率半径" + 番号, 10f));
        PlayerPrefs.SetFloat("管1曲率半径", ES3.Load<float>("管1曲率半径" + 番号, 10f));
        PlayerPrefs.SetFloat("管2曲率半径", ES3.Load<float>("管2曲率半径" + 番号, 10f));
        PlayerPrefs.SetFloat("管3曲率半径", ES3.Load<float>("管3曲率半径" + 番号, 10f));
        PlayerPrefs.SetFloat("管4曲率半径", ES3.Load<float>("管4曲率半径" + 番号, 10f));
        PlayerPrefs.SetFloat("管5曲率半径", ES3.Load<float>("管5曲率半径" + 番号, 10f));
        PlayerPrefs.SetFloat("管6曲率半径", ES3.Load<float>("管6曲率半径" + 番号, 10f));
        PlayerPrefs.SetString("曲率半径単位", ES3.Load<string>("曲率半径単位" + 番号, "m"));
        PlayerPrefs.SetString("管1曲率半径単位", ES3.Load<string>("管1曲率半径単位" + 番号, "m"));
        PlayerPrefs.SetString("管2曲率半径単位", ES3.Load<string>("管2曲率半径単位" + 番号, "m"));
        PlayerPrefs.SetString("管3曲率半径単位", ES3.Load<string>("管3曲率半径単位" + 番号, "m"));
        PlayerPrefs.SetString("管4曲率半径単位", ES3.Load<string>("管4曲率半径単位" + 番号, "m"));
        PlayerPrefs.SetString("管5曲率半径単位", ES3.Load<string>("管5曲率半径単位" + 番号, "m"));
        PlayerPrefs.SetString("管6曲率半径単位", ES3.Load<string>("管6曲率半径単位" + 番号, "m"));
        // The angle defaults to 0, so a slot without this key loads as a straight tube.
        PlayerPrefs.SetFloat("曲率角度", ES3.Load<float>("曲率角度" + 番号, 0f));
        PlayerPrefs.SetFloat("管1曲率角度", ES3.Load<float>("管1曲率角度" + 番号, 0f));
        PlayerPrefs.SetFloat("管2曲率角度", ES3.Load<float>("管2曲率角度" + 番号, 0f));
        PlayerPrefs.SetFloat("管3曲率角度", ES3.Load<float>("管3曲率角度" + 番号, 0f));
        PlayerPrefs.SetFloat("管4曲率角度", ES3.Load<float>("管4曲率角度" + 番号, 0f));
        PlayerPrefs.SetFloat("管5曲率角度", ES3.Load<float>("管5曲率角度" + 番号, 0f));
        PlayerPrefs.SetFloat("管6曲率角度", ES3.Load<float>("管6曲率角度" + 番号, 0f));
        PlayerPrefs.SetFloat("絶対粗度", ES3.Load<float>("絶対粗度" + 番号, 0f));
        PlayerPrefs.SetFloat("管1絶対粗度", ES3.Load<float>("管1絶対粗度" + 番号, 0f));
        PlayerPrefs.SetFloat("管2絶対粗度", ES3.Load<float>("管2絶対粗度" + 番号, 0f));
        PlayerPrefs.SetFloat("管3絶対粗度", ES3.Load<float>("管3絶対粗度" + 番号, 0f));
        PlayerPrefs.SetFloat("管4絶対粗度", ES3.Load<float>("管4絶対粗度" + 番号, 0f));
        PlayerPrefs.SetFloat("管5絶対粗度", ES3.Load<float>("管5絶対粗度" + 番号, 0f));
        PlayerPrefs.SetFloat("管6絶対粗度", ES3.Load<float>("管6絶対粗度" + 番号, 0f));
        PlayerPrefs.SetFloat("密度", ES3.Load<float>("密度" + 番号, 1.2f));
        PlayerPrefs.SetString("密度単位", ES3.Load<string>("密度単位" + 番号, "kg/m3"));
        PlayerPrefs.SetFloat("動粘度", ES3.Load<float>("動粘度" + 番号, 15f));
        PlayerPrefs.SetString("動粘度単位", ES3.Load<string>("動粘度単位" + 番号, "cSt"));
        PlayerPrefs.SetFloat("流量", ES3.Load<float>("流量" + 番号, 100f));
        PlayerPrefs.SetString("流量単位", ES3.Load<string>("流量単位" + 番号, "ml/sec"));
        PlayerPrefs.SetFloat("流速", ES3.Load<float>("流速" + 番号, 30f));
        PlayerPrefs.SetString("流速単位", ES3.Load<string>("流速単位" + 番号, "m/sec"));
        PlayerPrefs.SetFloat("圧力", ES3.Load<float>("圧力" + 番号, 10f));
        PlayerPrefs.SetString("圧力単位", ES3.Load<string>("圧力単位" + 番号, "mmHg"));
        // The selection, result units and method string default to the same values as in データ読み込み.
        PlayerPrefs.SetString("選択変数", ES3.Load<string>("選択変数" + 番号, "流量"));
        PlayerPrefs.SetString("結果用流量単位", ES3.Load<string>("結果用流量単位" + 番号, "ml/sec"));
        PlayerPrefs.SetString("結果用流速単位", ES3.Load<string>("結果用流速単位" + 番号, "m/sec"));
        PlayerPrefs.SetString("結果用圧力単位", ES3.Load<string>("結果用圧力単位" + 番号, "cmH2O"));
        PlayerPrefs.SetString("遷移状態計算法", ES3.Load<string>("遷移状態計算法" + 番号, "線形補間"));
        // The ES3 values are read as int to match the SetInt storage for 流体状態.
        PlayerPrefs.SetInt("流体状態0", ES3.Load<int>("流体状態0" + 番号, 10));
        PlayerPrefs.SetInt("流体状態1", ES3.Load<int>("流体状態1" + 番号, 10));

        PlayerPrefs.Save(); // PlayerPrefsの保存を確実にする




    }

    /// <summary>
    /// Writes a named preset into PlayerPrefs for the main tube only. The 管N keys, lumen labels and
    /// タイトル keep their stored values. Three names are recognised, "挿管チューブ", "輸液" and "輸血"; any
    /// other string changes nothing. As with データロード, GameManager sees the preset only after データ読み込み
    /// runs.
    /// </summary>
    public void デフォルトセット(string 項目)
    {
        // First preset: 8 mm inner diameter, 30 cm length, flow 30 L/min, with results in L/min,
        // m/sec and cmH2O.
        if(項目 == "挿管チューブ")
        {
        PlayerPrefs.SetFloat("内径", 8f);
        PlayerPrefs.SetString("内径単位", "mm");
        PlayerPrefs.SetFloat("長さ", 30f);
        PlayerPrefs.SetString("長さ単位", "cm");
        PlayerPrefs.SetFloat("曲率半径", 10f);
        PlayerPrefs.SetString("曲率半径単位", "m");
        // Angle 0 keeps this preset straight, so exports leave out the bend rows. A radius of 10 m
        // is still stored.
        PlayerPrefs.SetFloat("曲率角度", 0f);
        PlayerPrefs.SetFloat("絶対粗度", 0f);
        // Density 1.1264 kg/m3 and kinematic viscosity 19.9 cSt are stored with their unit
        // strings.
        PlayerPrefs.SetFloat("密度", 1.1264f);
        PlayerPrefs.SetString("密度単位", "kg/m3");
        PlayerPrefs.SetFloat("動粘度", 19.9f);
        PlayerPrefs.SetString("動粘度単位", "cSt");
        PlayerPrefs.SetFloat("流量", 30f);
        PlayerPrefs.SetString("流量単位", "L/min");
        PlayerPrefs.SetFloat("流速", 10f);
        PlayerPrefs.SetString("流速単位", "m/sec");
        PlayerPrefs.SetFloat("圧力", 10f);
        PlayerPrefs.SetString("圧力単位", "cmH2O");
        // The swept variable is set to "流量", so exports under this preset lead with the flow row.
        PlayerPrefs.SetString("選択変数", "流量");
        PlayerPrefs.SetString("結果用流量単位", "L/min");
        PlayerPrefs.SetString("結果用流速単位", "m/sec");
        PlayerPrefs.SetString("結果用圧力単位", "cmH2O");
        PlayerPrefs.SetString("遷移状態計算法", "線形補間");
        // 流体状態 entries are set per preset: 1 and 2 here, 0 and 2 for the second preset, 2 and 2
        // for the third.
        PlayerPrefs.SetInt("流体状態0", 1);
        PlayerPrefs.SetInt("流体状態1", 2);
        PlayerPrefs.Save(); // PlayerPrefsの保存を確実にする
        }
        else if(項目 == "輸液")
        {
        // For the infusion and transfusion presets, the inner diameter is given as a needle gauge
        // in the "Gauge" unit, not as a length. The tube length is in mm.
        PlayerPrefs.SetFloat("内径", 22f);
        // Stored as the literal unit string "Gauge" alongside the value 22.
        PlayerPrefs.SetString("内径単位", "Gauge");
        PlayerPrefs.SetFloat("長さ", 35f);
        PlayerPrefs.SetString("長さ単位", "mm");
        PlayerPrefs.SetFloat("曲率半径", 10f);
        PlayerPrefs.SetString("曲率半径単位", "m");
        PlayerPrefs.SetFloat("曲率角度", 0f);
        PlayerPrefs.SetFloat("絶対粗度", 0f);
        // Only density, viscosity and 流体状態0 differ between this preset and the next: 0.9957 g/cm3
        // and 0.658 cSt here, against 1.04 g/cm3 and 2.5 cSt.
        PlayerPrefs.SetFloat("密度", 0.9957f);
        PlayerPrefs.SetString("密度単位", "g/cm3");
        PlayerPrefs.SetFloat("動粘度", 0.658f);
        PlayerPrefs.SetString("動粘度単位", "cSt");
        // Flow is 500 ml/hour, and results are reported in ml/hour too.
        PlayerPrefs.SetFloat("流量", 500f);
        PlayerPrefs.SetString("流量単位", "ml/hour");
        PlayerPrefs.SetFloat("流速", 5f);
        PlayerPrefs.SetString("流速単位", "m/sec");
        // Pressure is 40 cmH2O in both of the last two presets.
        PlayerPrefs.SetFloat("圧力", 40f);
        PlayerPrefs.SetString("圧力単位", "cmH2O");
        PlayerPrefs.SetString("選択変数", "流量");
        PlayerPrefs.SetString("結果用流量単位", "ml/hour");
        PlayerPrefs.SetString("結果用流速単位", "m/sec");
        PlayerPrefs.SetString("結果用圧力単位", "cmH2O");
        PlayerPrefs.SetString("遷移状態計算法", "線形補間");
        PlayerPrefs.SetInt("流体状態0", 0);
        PlayerPrefs.SetInt("流体状態1", 2);
        PlayerPrefs.Save(); // PlayerPrefsの保存を確実にする
        }
        else if(項目 == "輸血")
        {
        // Same geometry, flow, pressure and units as the previous preset.
        PlayerPrefs.SetFloat("内径", 22f);
        PlayerPrefs.SetString("内径単位", "Gauge");
        PlayerPrefs.SetFloat("長さ", 35f);
        PlayerPrefs.SetString("長さ単位", "mm");
        PlayerPrefs.SetFloat("曲率半径", 10f);
        PlayerPrefs.SetString("曲率半径単位", "m");
        PlayerPrefs.SetFloat("曲率角度", 0f);
        PlayerPrefs.SetFloat("絶対粗度", 0f);
        // Density 1.04 g/cm3 and viscosity 2.5 cSt are the main values that set this preset apart.
        PlayerPrefs.SetFloat("密度", 1.04f);
        PlayerPrefs.SetString("密度単位", "g/cm3");
        PlayerPrefs.SetFloat("動粘度", 2.5f);
        PlayerPrefs.SetString("動粘度単位", "cSt");
        PlayerPrefs.SetFloat("流量", 500f);
        PlayerPrefs.SetString("流量単位", "ml/hour");
        PlayerPrefs.SetFloat("流速", 5f);
        PlayerPrefs.SetString("流速単位", "m/sec");
        PlayerPrefs.SetFloat("圧力", 40f);
        PlayerPrefs.SetString("圧力単位", "cmH2O");
        PlayerPrefs.SetString("選択変数", "流量");
        PlayerPrefs.SetString("結果用流量単位", "ml/hour");
        PlayerPrefs.SetString("結果用流速単位", "m/sec");
        PlayerPrefs.SetString("結果用圧力単位", "cmH2O");
        PlayerPrefs.SetString("遷移状態計算法", "線形補間");
        // 流体状態0 is 2 here, against 0 in the previous preset.
        PlayerPrefs.SetInt("流体状態0", 2);
        PlayerPrefs.SetInt("流体状態1", 2);
        PlayerPrefs.Save(); // PlayerPrefsの保存を確実にする
        }
    }



    // Update is called once per frame
    void Update()
    {
        
    }
}
