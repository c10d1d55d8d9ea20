/*
 * Checks computed labels and exported CSV rows after loading the 輸液 and 挿管チューブ presets. Lumens are
 * switched on and off, keypad entries are made and sweeps are graphed, and each result is compared
 * with a fixed value or with a sum or quotient of other rows. Each test starts from its own
 * preset, so no state is shared between tests.
 */
using System.Linq;
using Xunit;

/// <summary>The slips of the calculation and the keypad panels, each through the scenes as the start builds them.</summary>
public class SlipTests : SceneTest
{
    [Fact]
    public void IV_preset_gives_a_22_gauge_needle()
    {
        Run("タイトル画面.デフォルトセットロード 輸液");

        Assert.Equal("22 Gauge", GameManager.内径Text.text);
        Assert.Equal(1.052f, Number(GameManager.その他項目3値.text), 3);
    }

    [Fact]
    public void Reynolds_number_uses_the_kinematic_viscosity_alone()
    {
        Run("タイトル画面.デフォルトセットロード 輸液");
        // A Reynolds number of 655.5 stays 層流. The tube's 3998.9 is still 遷移, because that band
        // includes 4000.
        Assert.Equal(655.5f, Number(GameManager.レイノルズ数Text.text), 1);
        Assert.Equal("層流", GameManager.流れの状態Text.text);
        Assert.Equal(46.83f, Number(GameManager.圧損失Text.text), 2);

        Run("GameManager.タイトルへ", "タイトル画面.デフォルトセットロード 挿管チューブ");
        Assert.Equal(3998.9f, Number(GameManager.レイノルズ数Text.text), 1);
        Assert.Equal("遷移", GameManager.流れの状態Text.text);
        Assert.Equal(0.850f, Number(GameManager.圧損失Text.text), 3);
    }

    [Fact]
    public void Single_tube_pressure_gradient_holds_the_loss()
    {
        Run("タイトル画面.デフォルトセットロード 輸液");
        // The label shows three decimals and has a space before the unit.
        Assert.Equal("52.445 cmH2O", GameManager.その他項目1値.text);

        Run("GameManager.タイトルへ", "タイトル画面.デフォルトセットロード 挿管チューブ");
        // Switching lumen 0 on and then off again puts the gradient back to a single tube.
        Run("GameManager.管情報オン 0", "GameManager.管情報オフ 0");
        Assert.Equal(1.418f, Number(GameManager.その他項目1値.text), 3);
    }

    [Fact]
    public void A_lumen_switched_off_adds_no_loss()
    {
        // Lumen 1 alone gives 1.074. Adding lumen 0 raises the loss to 1.297, and switching lumen
        // 0 off brings it back to 1.074 exactly.
        Run("タイトル画面.デフォルトセットロード 挿管チューブ", "GameManager.管情報オン 1");
        Assert.Equal(1.074f, Number(GameManager.圧損失Text.text), 3);
        Run("GameManager.管情報オン 0");
        Assert.Equal(1.297f, Number(GameManager.圧損失Text.text), 3);
        Run("GameManager.管情報オフ 0");
        Assert.Equal(1.074f, Number(GameManager.圧損失Text.text), 3);
    }

    [Fact]
    public void Lumen_velocity_is_its_flow_over_its_own_section()
    {
        Run("タイトル画面.デフォルトセットロード 挿管チューブ", "GameManager.管情報オン 0");
        // A sweep of 10 to 30 in steps of 10 gives three rows.
        Graph("流量", "10", "30", "10");
        Run("データ管理用.データ出力");

        float[] flows = Row(Csv(), "流量");
        float[] velocities = Row(Csv(), "管1流速");
        for (int i = 0; i < 3; i++)
            Assert.Equal(flows[i] / 1000f / 60f / (3.14159265f * 0.005f * 0.005f), velocities[i], 3);
    }

    [Fact]
    public void Pressure_sweep_of_one_tube_follows_the_friction_factor()
    {
        Run("タイトル画面.デフォルトセットロード 挿管チューブ", "GameManager.変数切り替え 圧力");
        Graph("圧力", "1", "3", "1");

        // Each of the three pressures gives a different friction factor, and every factor lies
        // between 0.02 and 0.1.
        Assert.Equal(3, GameManager.摩擦係数リスト.Distinct().Count());
        Assert.All(GameManager.摩擦係数リスト, f => Assert.InRange(f, 0.02f, 0.1f));
    }

    [Fact]
    public void Pressure_sweep_with_lumens_totals_main_tube_and_lumens()
    {
        Run("タイトル画面.デフォルトセットロード 挿管チューブ", "GameManager.管情報オン 0", "GameManager.変数切り替え 圧力");
        Graph("圧力", "10", "30", "10");
        Run("データ管理用.データ出力");

        string[][] csv = Csv();
        Assert.Equal(6.06f, Row(csv, "総合圧損失")[0], 2);
        // The total is the main tube's loss plus lumen 1's loss.
        Assert.Equal(Row(csv, "メイン総合圧損失")[0] + Row(csv, "管1総合圧損失")[0], Row(csv, "総合圧損失")[0], 3);
    }

    [Fact]
    public void IV_preset_fluid_label_matches_its_water_at_40_degrees()
    {
        Run("タイトル画面.デフォルトセットロード 輸液");

        // The expected label ends with a trailing space.
        Assert.Equal("水 40℃ ", GameManager.流体状態表示Text.text);
    }

    [Fact]
    public void Keypad_panels_open_on_their_own_values_and_hold_a_gauge_to_the_table()
    {
        Run("タイトル画面.デフォルトセットロード 挿管チューブ", "GameManager.パネル立ち上げ 曲率半径");
        Enter("5");
        Enter("90");
        // The panel takes the radius and then the angle. Reopening it and pressing Apply twice
        // keeps both values.
        Run("GameManager.パネル立ち上げ 曲率半径", "GameManager.パネル決定", "GameManager.パネル決定");
        Assert.Equal("5 m  90 °", GameManager.曲率Text.text);

        Run("GameManager.管情報オン 0", "GameManager.パネル立ち上げ 管1内径", "GameManager.単位切り替え 1");
        Enter("6");
        Run("GameManager.パネル立ち上げ 管1内径", "GameManager.パネル決定");
        Assert.Equal("6\n(cm)", GameManager.管1内径Text.text);

        Run("GameManager.パネル立ち上げ 管1曲率半径");
        Enter("5");
        Enter("90");
        Run("GameManager.パネル立ち上げ 管1曲率半径", "GameManager.パネル決定", "GameManager.パネル決定");
        Assert.Equal("5\n(m)\n90°", GameManager.管1曲率半径Text.text);
        Run("GameManager.パネル立ち上げ 管1曲率半径");
        Enter("0");
        // A radius of 0 shows なし.
        Assert.Equal("なし", GameManager.管1曲率半径Text.text);

        Run("GameManager.パネル立ち上げ 内径", "GameManager.単位切り替え 3");
        Enter("40");
        // In Gauge units, 40 is shown as 30 and 5 is shown as 7.
        Assert.Equal("30 Gauge", GameManager.内径Text.text);
        Run("GameManager.パネル立ち上げ 管1内径", "GameManager.単位切り替え 3");
        Enter("5");
        Assert.Equal("7\n(Gauge)", GameManager.管1内径Text.text);
    }
}
