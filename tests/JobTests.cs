/*
 * Runs the simulator as a user would, through KankuSim.Host, one numbered job per test, and checks
 * what the scripts leave in labels, buttons, pictures and files. Commands are given as the host's
 * typed lines (a script and method with an optional argument, or type), and results are read back
 * from the scene's script fields, mostly GameManager's. Button colours are compared as rounded
 * 0–255 triples: a red triple marks the chosen option and white an unchosen one. Several tests
 * restart, or quit and restart, to check what the saved settings keep. WindowTest starts in a
 * 1920x1200 window to check the 16:9 camera fit.
 */
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of ../shared/JOBS.md, run as a user does through the scenes.</summary>
public class JobTests : SceneTest
{
    /// <summary>
    /// Rounds each channel to a byte and drops alpha: a colour of (1, 0.5, 0.5) gives 127.5 on
    /// green and blue, which rounds to even, so "255,128,128".
    /// </summary>
    private static string Colour(GameObject button)
    {
        Color32 c = button.GetComponent<Image>().color;
        return c.r + "," + c.g + "," + c.b;
    }

    /// <summary>
    /// The four steps a user takes to save: open the save canvas, pick the slot, type the title,
    /// confirm.
    /// </summary>
    private void SaveSlot(string slot, string title)
    {
        Run("GameManager.設定保存キャンバスオン", "GameManager.設定保存確認 " + slot, "type GameManager.タイトル入力ボックス " + title, "GameManager.設定保存実行");
    }

    [Fact]
    public void Job01_title_screen_shows_continue_and_the_saved_slots()
    {
        // Expects a data folder with nothing saved: the continue label reads はじめから, all nine slot
        // buttons are hidden, and the chosen language's button is 255,50,50.
        タイトル画面 title = host.Scene.Get<タイトル画面>();
        Assert.Equal("はじめから", host.Scene.Get<言語設定タイトル>().前回の続き.text);
        Assert.All(title.ボタンリスト, button => Assert.False(button.activeSelf));
        Assert.Equal("255,50,50", Colour(title.日本語ボタン));
        Assert.Equal("255,255,255", Colour(title.英語ボタン));

        // Entering the simulation once and saving slots 2 and 5 leaves something to continue and
        // two filled slots for after the restart.
        Run("タイトル画面.データロード 0");
        SaveSlot("2", "肺");
        SaveSlot("5", "腎");
        Restart();

        title = host.Scene.Get<タイトル画面>();
        Assert.Equal("前回の続き", host.Scene.Get<言語設定タイトル>().前回の続き.text);
        // Slot n shows as button n-1, so slots 2 and 5 are indices 1 and 4.
        Assert.Equal(new[] { false, true, false, false, true, false, false, false, false }, title.ボタンリスト.Select(b => b.activeSelf));
        Assert.Equal("肺", title.ロード2Text.text);
        Assert.Equal("腎", title.ロード5Text.text);
    }

    [Fact]
    public void Job02_language_switches_the_labels_and_is_kept()
    {
        Run("タイトル画面.英語に変更");
        Assert.Equal("Lumen Simulation", host.Scene.Get<言語設定タイトル>().タイトル文字.text);
        Assert.Equal("255,50,50", Colour(host.Scene.Get<タイトル画面>().英語ボタン));

        // After the restart the English labels remain, so the choice was saved, and it reaches the
        // simulation's labels as well.
        Restart();
        Assert.Equal("Start", host.Scene.Get<言語設定タイトル>().前回の続き.text);
        Run("タイトル画面.データロード 0");
        Assert.Equal("<Lumen Info>", host.Scene.Get<言語設定本体>().管腔情報.text);
        Assert.Equal("P. Grad.", GameManager.その他項目1.text);
        Assert.Equal("Lami.", GameManager.流れの状態Text.text);

        // Switching back on the title returns the Japanese labels there and in the simulation.
        Run("GameManager.タイトルへ", "タイトル画面.日本語に変更");
        Assert.Equal("管腔シミュレーション", host.Scene.Get<言語設定タイトル>().タイトル文字.text);
        Assert.Equal("255,50,50", Colour(host.Scene.Get<タイトル画面>().日本語ボタン));
        Run("タイトル画面.データロード 0");
        Assert.Equal("圧較差", GameManager.その他項目1.text);
    }

    [Fact]
    public void Job03_start_shows_the_working_settings_and_continue_keeps_them()
    {
        // Slot 0 opens the default working settings; the red flow button marks flow as the given
        // quantity.
        Run("タイトル画面.データロード 0");
        Assert.Equal("10 mm", GameManager.内径Text.text);
        Assert.Equal("30 cm", GameManager.長さText.text);
        Assert.Equal("1.2 kg/m3", GameManager.密度Text.text);
        Assert.Equal("15 cSt", GameManager.動粘度Text.text);
        Assert.Equal("100 ml/sec", GameManager.流量Text.text);
        Assert.Equal("255,0,0", Colour(GameManager.流量ボタン));

        // An edit made in the simulation survives leaving to the title and continuing from slot 0.
        Run("GameManager.パネル立ち上げ 内径");
        Enter("12");
        Run("GameManager.タイトルへ", "タイトル画面.データロード 0");
        Assert.Equal("12 mm", GameManager.内径Text.text);
    }

    [Fact]
    public void Job04_a_saved_slot_becomes_the_working_settings()
    {
        // Slots 1 and 2 get 12 and 20 mm while the working value ends at 30 mm; loading each slot
        // then replaces the working diameter.
        Run("タイトル画面.データロード 0", "GameManager.パネル立ち上げ 内径");
        Enter("12");
        SaveSlot("1", "a");
        Run("GameManager.パネル立ち上げ 内径");
        Enter("20");
        SaveSlot("2", "b");
        Run("GameManager.パネル立ち上げ 内径");
        Enter("30");

        Run("GameManager.タイトルへ", "タイトル画面.データロード 1");
        Assert.Equal("12 mm", GameManager.内径Text.text);
        Run("GameManager.タイトルへ", "タイトル画面.データロード 2");
        Assert.Equal("20 mm", GameManager.内径Text.text);
        // A slot never saved loads the defaults.
        Run("GameManager.タイトルへ", "タイトル画面.データロード 9");
        Assert.Equal("10 mm", GameManager.内径Text.text);
    }

    [Fact]
    public void Job05_presets_open_the_simulation_with_their_settings()
    {
        // The transfusion preset opens the simulation in its own units, gauge, mm, g/cm3 and
        // ml/hour; the fluid label ends with a space.
        Run("タイトル画面.デフォルトセットロード 輸血");
        Assert.Equal("22 Gauge", GameManager.内径Text.text);
        Assert.Equal("35 mm", GameManager.長さText.text);
        Assert.Equal("1.04 g/cm3", GameManager.密度Text.text);
        Assert.Equal("500 ml/hour", GameManager.流量Text.text);
        Assert.Equal("血液 40℃ ", GameManager.流体状態表示Text.text);

        Run("GameManager.タイトルへ", "タイトル画面.デフォルトセットロード 挿管チューブ");
        Assert.Equal("8 mm", GameManager.内径Text.text);
        Assert.Equal("30 L/min", GameManager.流量Text.text);

        // An unknown preset name changes nothing.
        Run("GameManager.タイトルへ", "タイトル画面.デフォルトセットロード 不明");
        // The simulation still opens, keeping the 8 mm left by the previous preset.
        Assert.Equal("管腔シミュレーション", host.Scene.Name);
        Assert.Equal("8 mm", GameManager.内径Text.text);
    }

    [Fact]
    public void Job06_quit_ends_the_program_and_keeps_the_settings()
    {
        // Leaving through the title's quit button ends the host; the 45 cm set just before must
        // come back after the restart.
        Run("タイトル画面.データロード 0", "GameManager.パネル立ち上げ 長さ");
        Enter("45");
        Run("GameManager.タイトルへ", "タイトル画面.アプリ終了");
        Assert.True(host.Ended);

        Restart();
        Run("タイトル画面.データロード 0");
        Assert.Equal("45 cm", GameManager.長さText.text);
    }

    [Fact]
    public void Job07_results_for_gas_liquid_and_speeds_past_the_limits()
    {
        Run("タイトル画面.データロード 0");
        // Air, 10 mm, 30 cm, 100 ml/sec: v = 1.2732 m/sec, Re = 848.8, f = 64/Re.
        Assert.Equal(848.83f, Number(GameManager.レイノルズ数Text.text), 1);
        Assert.Equal("層流", GameManager.流れの状態Text.text);
        Assert.Equal(0.075398f, Number(GameManager.その他項目2値.text), 5);
        Assert.Equal(1.27324f, Number(GameManager.その他項目3値.text), 4);
        Assert.EndsWith("cmH2O", GameManager.圧損失Text.text);
        // Loss f·(L/d)·ρv²/2 = 0.075398 × 30 × 0.6 × 1.27324² = 2.2001 Pa, shown in cmH2O by
        // dividing by 98.0665 Pa: about 0.02243.
        Assert.Equal(2.2001f / 98.0665f, Number(GameManager.圧損失Text.text), 4);
        // The other total adds the dynamic pressure ρv²/2 = 0.6 × 1.62114 = 0.9727 Pa, giving
        // 3.1728 Pa or 0.03235 cmH2O.
        Assert.Equal((2.2001f + 0.6f * 1.27324f * 1.27324f) / 98.0665f, Number(GameManager.その他項目1値.text), 4);
        Assert.Equal("0.073339 Pa", GameManager.その他項目4値.text);
        // With air, neither the hemolysis row nor a Mach warning is shown.
        Assert.Equal("", GameManager.その他項目5.text);
        Assert.Equal("", GameManager.マッハ警告.text);

        // With velocity as input, 200 m/sec passes the Mach 0.3 warning and 4000 m/sec the Mach 10
        // limit, beyond which the loss is not computed.
        Run("GameManager.変数切り替え 流速", "GameManager.パネル立ち上げ 流速");
        Enter("200");
        Assert.Equal("※流速がマッハ0.3以上。圧縮の影響で信憑性低下", GameManager.マッハ警告.text);
        Run("GameManager.パネル立ち上げ 流速");
        Enter("4000");
        Assert.Equal("※流速がマッハ10以上。圧損失の計算不可", GameManager.マッハ警告.text);
        Assert.Equal("計算不可", GameManager.圧損失Text.text);

        // Blood, a liquid, brings the hemolysis row, here in the normal range.
        Run("GameManager.タイトルへ", "タイトル画面.デフォルトセットロード 輸血");
        Assert.Equal("溶血率", GameManager.その他項目5.text);
        Assert.EndsWith(" %", GameManager.その他項目5値.text);
        Assert.Equal("正常範囲", GameManager.溶血リスクText.text);
    }

    [Fact]
    public void Job08_editing_an_input_recomputes_the_results()
    {
        Run("タイトル画面.データロード 0", "GameManager.パネル立ち上げ 内径");
        Assert.True(GameManager.設定変更Canvas.activeSelf);
        Assert.Equal("10", GameManager.入力内容Text.text);
        Assert.Equal("mm", GameManager.単位Text.text);
        // Entering 2 in unit 1 gives 2 cm, twice the diameter: four times the area, so the same
        // 100 ml/sec flows at 1.27324 / 4 = 0.3183 m/sec.
        Run("GameManager.入力内容変更 2", "GameManager.単位切り替え 1", "GameManager.パネル決定");
        Assert.Equal("2 cm", GameManager.内径Text.text);
        Assert.False(GameManager.設定変更Canvas.activeSelf);
        Assert.Equal(1.27324f / 4f, Number(GameManager.その他項目3値.text), 4);

        // A bend asks for the radius, then the angle; a radius of 0 removes the bend.
        Run("GameManager.パネル立ち上げ 曲率半径");
        Enter("5");
        Assert.Equal("曲率角度", GameManager.設定名Text.text);
        Enter("90");
        Assert.Equal("5 m  90 °", GameManager.曲率Text.text);
        Run("GameManager.パネル立ち上げ 曲率半径");
        Enter("0");
        Assert.Equal("なし", GameManager.曲率Text.text);

        // A zero hides Apply, but for angle, roughness and radius.
        Run("GameManager.パネル立ち上げ 密度", "GameManager.入力内容変更 12");
        Assert.False(GameManager.決定ボタン.activeSelf);
        Run("GameManager.パネルキャンセル", "GameManager.パネル立ち上げ 粗度", "GameManager.入力内容変更 12");
        Assert.True(GameManager.決定ボタン.activeSelf);
        // Cancel closes the panel and keeps the earlier value, so density is still 1.2.
        Run("GameManager.パネルキャンセル");
        Assert.False(GameManager.設定変更Canvas.activeSelf);
        Assert.Equal("1.2 kg/m3", GameManager.密度Text.text);
    }

    [Fact]
    public void Job09_the_same_tube_solved_from_flow_velocity_and_pressure()
    {
        // The preset's 30 L/min is 0.0005 m³/sec through an 8 mm tube of area π × 0.004² =
        // 5.0265e-5 m², giving 9.94718 m/sec.
        Run("タイトル画面.デフォルトセットロード 挿管チューブ");
        Assert.Equal(9.94718f, Number(GameManager.その他項目3値.text), 4);
        Assert.Equal(1.41838f, Number(GameManager.その他項目1値.text), 4);

        // Entering that speed as the input must give back 30 L/min and the same total, with flow
        // moved into the third result row.
        Run("GameManager.変数切り替え 流速", "GameManager.パネル立ち上げ 流速");
        Enter("9.9472");
        Assert.Equal("流量", GameManager.その他項目3.text);
        Assert.Equal(30f, Number(GameManager.その他項目3値.text), 3);
        Assert.Equal(1.41838f, Number(GameManager.その他項目1値.text), 3);

        // Solving from the total 1.4184 gives 30 L/min again: the loss 0.850 plus the dynamic
        // pressure 0.5 × 1.1264 × 9.9472² = 55.73 Pa, or 0.568 cmH2O, makes up the 1.418.
        Run("GameManager.変数切り替え 圧力", "GameManager.パネル立ち上げ 圧力");
        Enter("1.4184");
        Assert.Equal("流量", GameManager.その他項目1.text);
        Assert.Equal(30f, Number(GameManager.その他項目1値.text), 2);
        Assert.Equal(0.850f, Number(GameManager.圧損失Text.text), 3);
    }

    [Fact]
    public void Job10_lumens_add_their_losses_in_all_three_modes()
    {
        Run("タイトル画面.データロード 0");
        // The main tube's loss alone, kept for comparison below.
        float single = Number(GameManager.圧損失Text.text);
        Run("GameManager.複数管腔キャンバスオン");
        Assert.True(GameManager.複数管腔キャンバス.activeSelf);

        // Lumens 1 and 2 are the main tube's size; lumen 2 made twice as long.
        Run("GameManager.管情報オン 0", "GameManager.管情報オン 1", "GameManager.パネル立ち上げ 管2長さ");
        Assert.Equal("管2長さ", GameManager.設定名Text.text);
        Enter("60");
        Assert.Equal("60\n(cm)", GameManager.管2長さText.text);
        Assert.Equal("255,128,128", Colour(GameManager.管2オン));
        // At a fixed flow the laminar loss grows with length, so the main tube, lumen 1 and the
        // doubled lumen 2 add up to 1 + 1 + 2 = 4 times the single loss.
        Assert.Equal(4 * single, Number(GameManager.圧損失Text.text), 4);

        Run("GameManager.変数切り替え 流速", "GameManager.パネル立ち上げ 流速");
        Enter("1.2732");
        // The same speed as input gives the same fourfold loss.
        Assert.Equal(4 * single, Number(GameManager.圧損失Text.text), 4);

        Run("GameManager.変数切り替え 圧力");
        // Flow goes from ml/sec to m³/sec, and the speed is taken over the 10 mm main tube's area.
        float flow = Number(GameManager.その他項目1値.text) / 1e6f, speed = flow / (3.14159265f * 0.005f * 0.005f);
        // Solved from pressure, the summed losses plus the main tube's ρv²/2 = 0.6v² must come to
        // 1333.22 Pa, which is 10 mmHg at 133.322 Pa each.
        Assert.Equal(1333.22f, 計算処理用.合計圧損失 + 0.6f * speed * speed, 0);
        Run("GameManager.管情報オフ 0", "GameManager.管情報オフ 1");
        // With only the main tube left, the same pressure drives more flow.
        Assert.True(Number(GameManager.その他項目1値.text) / 1e6f > flow);
        Run("GameManager.複数管腔キャンバスオフ");
        Assert.False(GameManager.複数管腔キャンバス.activeSelf);
    }

    [Fact]
    public void Job11_fluid_presets_set_density_and_viscosity()
    {
        Run("タイトル画面.データロード 0", "GameManager.ヒントパネル選択 流体");
        Assert.True(GameManager.流体ヒントパネル.activeSelf);
        // Applying with no temperature chosen changes nothing.
        Run("GameManager.流体種類選択ボタン 0", "GameManager.流体設定適用");
        Assert.True(GameManager.ヒントCanvas.activeSelf);
        Assert.Equal("1.2 kg/m3", GameManager.密度Text.text);

        // Fluid type 2 offers no 100° button; temperature 1 with it gives blood at 25℃, and
        // applying closes the hint canvas.
        Run("GameManager.流体種類選択ボタン 2");
        Assert.False(GameManager.温度100度ボタン.activeSelf);
        Run("GameManager.流体温度選択ボタン 1", "GameManager.流体設定適用");
        Assert.False(GameManager.ヒントCanvas.activeSelf);
        Assert.Equal("1.05 g/cm3", GameManager.密度Text.text);
        Assert.Equal("4 cSt", GameManager.動粘度Text.text);
        Assert.Equal("血液 25℃ ", GameManager.流体状態表示Text.text);

        // The water/air button with 空気 sets air at 40℃.
        Run("GameManager.水空気ボタン 空気");
        Assert.Equal("1.1264 kg/m3", GameManager.密度Text.text);
        Assert.Equal("空気 40℃ ", GameManager.流体状態表示Text.text);

        // Only one hint panel is shown at a time.
        Run("GameManager.ヒントパネル選択 管腔");
        Assert.True(GameManager.管腔ヒントパネル.activeSelf);
        Assert.False(GameManager.流体ヒントパネル.activeSelf);
        Run("GameManager.ヒントパネル閉じる");
        Assert.False(GameManager.ヒントCanvas.activeSelf);
    }

    [Fact]
    public void Job12_analysis_settings_change_units_and_the_transition_rule()
    {
        // The analysis canvas opens with pressure unit 2 and linear interpolation marked.
        Run("タイトル画面.デフォルトセットロード 挿管チューブ", "GameManager.解析キャンバス開く");
        Assert.True(GameManager.解析設定キャンバス.activeSelf);
        Assert.Equal("255,0,0", Colour(GameManager.圧力結果ボタン2));
        Assert.Equal("255,0,0", Colour(GameManager.線形補間ボタン));

        // Unit 0 for pressure and for velocity: 0.850131 cmH2O × 98.0665 / 133.322 = 0.6253 mmHg,
        // and 9.94718 m/sec = 994.718 cm/sec.
        Run("GameManager.圧力結果切り替え 0", "GameManager.流速結果切り替え 0");
        Assert.Equal("255,0,0", Colour(GameManager.圧力結果ボタン1));
        Assert.Equal("255,255,255", Colour(GameManager.圧力結果ボタン2));
        Assert.Equal("255,0,0", Colour(GameManager.流速結果ボタン1));
        Assert.EndsWith("mmHg", GameManager.圧損失Text.text);
        Assert.Equal(0.850131f * 98.0665f / 133.322f, Number(GameManager.圧損失Text.text), 4);
        Assert.Equal("994.718 cm/sec", GameManager.その他項目3値.text);

        // Flow unit index 4 marks button 5, one past the index.
        Run("GameManager.変数切り替え 流速", "GameManager.流量結果切り替え 4");
        Assert.Equal("255,0,0", Colour(GameManager.流量結果ボタン5));
        Assert.EndsWith(" ml/min", GameManager.その他項目3値.text);

        // At 20 L/min, Re 2666 lies in the transition band: blended, or taken as turbulent, where
        // the loss follows the Colebrook factor shown.
        Run("GameManager.変数切り替え 流量", "GameManager.圧力結果切り替え 3", "GameManager.パネル立ち上げ 流量");
        // 20 L/min is two thirds of 30, so the speed is 9.94718 × 2 / 3 = 6.6315 m/sec.
        Enter("20");
        Assert.Equal("遷移", GameManager.流れの状態Text.text);
        float blended = Number(GameManager.圧損失Text.text);
        Run("GameManager.線形乱流切り替えボタン 乱流", "GameManager.変数切り替え 流量");
        Assert.Equal("255,0,0", Colour(GameManager.乱流指定ボタン));
        float turbulent = Number(GameManager.圧損失Text.text), speed = Number(GameManager.その他項目3値.text) / 100f;
        // The turbulent loss must follow f·(L/d)·ρv²/2 with L = 0.3 m, d = 0.008 m and ρ = 1.1264,
        // with v taken from cm/sec.
        Assert.Equal(0.5f * Number(GameManager.その他項目2値.text) * 0.3f / 0.008f * 1.1264f * speed * speed, turbulent, 3);
        // Blending keeps the loss at least 10 % under the turbulent value.
        Assert.True(blended < 0.9f * turbulent);
        Run("GameManager.解析キャンバス閉じる");
        Assert.False(GameManager.解析設定キャンバス.activeSelf);
    }

    [Fact]
    public void Job13_graph_draws_the_sweep_coloured_by_flow_state()
    {
        Run("タイトル画面.デフォルトセットロード 挿管チューブ");
        // Sweeps flow from 10 to 50 L/min in steps of 10: five points, labelled 10 to 50 on the x
        // axis.
        Graph("流量", "10", "50", "10");
        グラフ作成用 graph = host.Scene.Get<グラフ作成用>();
        Texture2D picture = graph.グラフ1.texture;
        Assert.Equal((1024, 512), (picture.width, picture.height));
        Assert.True(GameManager.グラフ表示パネル.activeSelf);
        Assert.Equal(Color.black, picture.GetPixel(300, 100));
        Assert.Equal(Color.gray, picture.GetPixel(300, 193));
        var colours = Enumerable.Range(0, 1024).SelectMany(x => Enumerable.Range(0, 512).Select(y => picture.GetPixel(x, y))).Distinct().ToList();
        // The Reynolds number grows with flow, about 1333 at 10 L/min and 2666 at 20 as in Job12,
        // so the sweep runs through all three flow states and their three colours.
        Assert.Contains(Color.green, colours);
        Assert.Contains(Color.yellow, colours);
        Assert.Contains(Color.red, colours);
        Assert.Equal("10", graph.x1値.text);
        Assert.Equal("50", graph.x5値.text);
        Assert.Equal("cmH2O", graph.y単位.text);

        // Graph button index 2 marks button 3, and that graph has no y unit.
        Run("GameManager.グラフ作成ボタン押す 2");
        Assert.Equal("255,0,0", Colour(GameManager.グラフ切り替えボタン3));
        Assert.Equal("", graph.y単位.text);

        // Two points are too few; Cancel steps back one stage, then closes.
        Run("GameManager.パネル立ち上げ 流量", "GameManager.グラフ作成パネルオン");
        // Start 1, end 2 and step 1 give only two points, so the create button stays hidden.
        Enter("1");
        Enter("2");
        Enter("1");
        Assert.Equal("2 個", GameManager.データポイントの値Text.text);
        Assert.False(GameManager.グラフ作成ボタン.activeSelf);
        Run("GameManager.パネルキャンセル");
        Assert.Equal("間隔の値を入力してください。", GameManager.注意書きText.text);
        Run("GameManager.パネルキャンセル", "GameManager.パネルキャンセル", "GameManager.パネルキャンセル");
        Assert.False(GameManager.設定変更Canvas.activeSelf);

        // Past 3400 m/sec every point gives the same loss; that steady series still draws its line.
        Run("GameManager.変数切り替え 流速");
        // 4000 to 6000 in steps of 1000 gives three points, all past the limit.
        Graph("流速", "4000", "6000", "1000");
        Assert.Equal(Color.red, graph.グラフ1.texture.GetPixel(500, 100));
    }

    [Fact]
    public void Job14_export_writes_the_graph_data_with_a_block_per_lumen()
    {
        // English labels name the CSV rows; lumen 1 is on while the flow graph of 50, 100 and 150
        // ml/sec is drawn.
        Run("タイトル画面.英語に変更", "タイトル画面.データロード 0", "GameManager.管情報オン 0");
        Graph("流量", "50", "150", "50");
        Assert.True(GameManager.グラフデータ出力ボタン.activeSelf);
        // Lumen 3, on after the graph, has no data but its block is written whole.
        Run("GameManager.管情報オン 2", "データ管理用.データ出力");

        データ管理用 data = host.Scene.Get<データ管理用>();
        string downloads = Path.Combine(folder, "Downloads");
        // Export opens a panel naming the Downloads folder and a file name starting KankuSim_, and
        // the file must exist there.
        Assert.True(data.データ出力パネル.activeSelf);
        Assert.Equal(downloads, data.出力先フォルダText.text);
        Assert.StartsWith("KankuSim_", data.ファイル名Text.text);
        Assert.True(File.Exists(Path.Combine(downloads, data.ファイル名Text.text)));

        string[][] csv = Csv();
        Assert.Equal("Parameter,Unit,Value", string.Join(",", csv[0]));
        Assert.Equal(new[] { 50f, 100f, 150f }, Row(csv, "Flow Rate"));
        // Lumen 1 has the main tube's size and carries the same flow, so its velocity equals the
        // main tube's.
        Assert.Equal(Row(csv, "Velocity")[1], Row(csv, "Lum.1 Velocity")[1], 4);
        // Main tube and lumen 1 lose the same, so the total is twice the main tube's.
        Assert.Equal(Row(csv, "Main Total ΔP")[2] * 2, Row(csv, "Total ΔP")[2], 5);
        // The file ends with lumen 3's hemolysis row, present with an empty value.
        Assert.Equal("Lum.3 Hemolysis Rate,%,", string.Join(",", csv[^1]));
        Run("データ管理用.データ出力パネル閉じる");
        Assert.False(data.データ出力パネル.activeSelf);

        // From pressure, with a bent main tube, the straight and bend rows add up to the totals.
        File.Delete(Path.Combine(downloads, data.ファイル名Text.text));
        Run("GameManager.パネル立ち上げ 曲率半径");
        Enter("5");
        Enter("90");
        Run("GameManager.変数切り替え 圧力");
        // Pressure 1 to 10 in steps of 3 gives four points, 1, 4, 7 and 10, hence the four columns
        // checked below.
        Graph("圧力", "1", "10", "3");
        Run("データ管理用.データ出力");
        csv = Csv();
        foreach (string block in new[] { "", "Main " })
            for (int i = 0; i < 4; i++)
                Assert.Equal(Row(csv, block + "Total ΔP")[i], Row(csv, block + "Straight ΔP")[i] + Row(csv, block + "Bend ΔP")[i], 4);
    }

    [Fact]
    public void Job15_save_lists_the_slots_and_confirms_over_old_contents()
    {
        Run("タイトル画面.データロード 0", "GameManager.設定保存キャンバスオン");
        Assert.True(GameManager.設定保存キャンバス.activeSelf);
        // An empty slot is listed as データn with a no-data line.
        Assert.Equal("データ4\nデータがありません", GameManager.保存Text4.text);

        Run("GameManager.設定保存確認 4");
        Assert.Equal("データがありません", GameManager.前の設定内容Text.text);
        Run("type GameManager.タイトル入力ボックス 肺", "GameManager.設定保存実行");
        Assert.False(GameManager.設定保存キャンバス.activeSelf);
        Assert.False(GameManager.設定保存確認キャンバス.activeSelf);

        Run("GameManager.設定保存キャンバスオン", "GameManager.設定保存確認 4");
        // Once saved, the slot lists its title and density, and the confirm view shows the old
        // contents beginning with title and diameter.
        Assert.Equal("肺\n密度 1.2kg/m3", GameManager.保存Text4.text);
        Assert.StartsWith("タイトル：肺\n内径：10 mm", GameManager.前の設定内容Text.text);
        // An empty title becomes データn.
        Run("GameManager.設定保存確認画面オフ", "GameManager.設定保存確認 7", "type GameManager.タイトル入力ボックス", "GameManager.設定保存実行");
        Run("GameManager.設定保存キャンバスオン");
        Assert.Equal("データ7\n密度 1.2kg/m3", GameManager.保存Text7.text);
        Run("GameManager.設定保存キャンバスオフ");
        Assert.False(GameManager.設定保存キャンバス.activeSelf);
    }

    [Fact]
    public void Job16_back_to_the_title()
    {
        // The title canvas opens and closes inside the simulation; only タイトルへ loads the title
        // scene.
        Run("タイトル画面.データロード 0", "GameManager.タイトルキャンバスオン");
        Assert.True(GameManager.タイトルキャンバス.activeSelf);
        Run("GameManager.タイトルキャンバスオフ");
        Assert.False(GameManager.タイトルキャンバス.activeSelf);
        Run("GameManager.タイトルへ");
        Assert.Equal("タイトル", host.Scene.Name);
    }

    [Fact]
    public void Job17_every_simulation_label_and_hint_picture_in_the_saved_language()
    {
        foreach (string language in new[] { "JP", "EN" })
        {
            // Each language is chosen on the title before the simulation is entered, so the labels
            // follow the saved choice.
            Run(language == "EN" ? "タイトル画面.英語に変更" : "タイトル画面.日本語に変更", "タイトル画面.データロード 0");
            言語設定本体 labels = host.Scene.Get<言語設定本体>();
            // Every label field of 言語設定本体 must be filled in both languages.
            Assert.All(typeof(言語設定本体).GetFields().Where(f => f.FieldType == typeof(TextMeshProUGUI)),
                field => Assert.NotEqual("", ((TextMeshProUGUI)field.GetValue(labels)).text));
            string suffix = language == "EN" ? "英語Spr" : "日本語Spr";
            // The hint pictures are picked by name, with the language as suffix.
            Assert.Equal("水" + suffix, labels.水のヒント.GetComponent<SpriteRenderer>().sprite.name);
            Assert.Equal("管腔" + suffix, labels.管腔のヒント.GetComponent<SpriteRenderer>().sprite.name);
            Assert.Contains(language == "EN" ? "visc./density" : "粘性率÷密度", labels.密度動粘度のヒント.text);
            Run("GameManager.タイトルへ");
        }
    }
}

public class WindowTest : SceneTest
{
    /// <summary>
    /// 1920x1200 is taller than 16:9: the 16:9 height for width 1920 is 1080, so the camera uses
    /// 1080/1200 = 0.9 of the height, with 0.05 bands above and below.
    /// </summary>
    public WindowTest() : base(1920, 1200) { }

    [Fact]
    public void Job18_window_is_kept_at_16_to_9()
    {
        Rect rect = host.Scene.Camera.rect;
        Assert.Equal((0f, 0.05f, 1f, 0.9f), (rect.x, rect.y, rect.width, rect.height), new FloatTuple());
        // The window itself is brought to 1920x1080.
        Assert.Equal((1920, 1080), (Screen.width, Screen.height));

        // A resize to 2560x1080 is undone by the frame that follows it.
        Run("resize 2560 1080");
        Assert.Equal((1920, 1080), (Screen.width, Screen.height));

        // Started at 2560x1080, wider than 16:9: the 16:9 width for height 1080 is 1920, and
        // 1920/2560 = 0.75 of the width, leaving 0.125 on each side.
        host = new KankuSim.Host(output, 2560, 1080);
        rect = host.Scene.Camera.rect;
        Assert.Equal((0.125f, 0f, 0.75f, 1f), (rect.x, rect.y, rect.width, rect.height), new FloatTuple());
    }

    private class FloatTuple : System.Collections.Generic.IEqualityComparer<(float, float, float, float)>
    {
        /// <summary>
        /// Sums the four absolute differences; tuples match when that sum is under 1e-4.
        /// </summary>
        public bool Equals((float, float, float, float) a, (float, float, float, float) b) =>
            System.Math.Abs(a.Item1 - b.Item1) + System.Math.Abs(a.Item2 - b.Item2) + System.Math.Abs(a.Item3 - b.Item3) + System.Math.Abs(a.Item4 - b.Item4) < 1e-4;
        /// <summary>
        /// A constant hash puts every tuple in one bucket, leaving the match to Equals.
        /// </summary>
        public int GetHashCode((float, float, float, float) t) => 0;
    }
}
