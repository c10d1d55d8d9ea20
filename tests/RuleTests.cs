/*
 * Checks the keypad, the flow-state bands, unit conversions, number formats and the pressure
 * solve, running script lines on the built scene and then setting fields on GameManager and 計算処理用
 * or calling their methods.
 */
using Xunit;

/// <summary>The rules the jobs rest on, each group through the scripts of a built scene.</summary>
public class RuleTests : SceneTest
{
    /// <summary>
    /// Keys 0–9 are digits, 10 the point, 11 backspace and 12 clear; returns the display text after
    /// the last key.
    /// </summary>
    private string Keys(params int[] keys)
    {
        foreach (int key in keys) Run("GameManager.入力内容変更 " + key);
        return GameManager.入力内容Text.text;
    }

    [Fact]
    public void Keypad_takes_six_characters_one_point_backspace_and_clear()
    {
        Run("タイトル画面.データロード 0", "GameManager.パネル立ち上げ 長さ");
        Assert.Equal("30", GameManager.入力内容Text.text);
        Assert.Equal("5", Keys(5));
        Assert.Equal("512345", Keys(1, 2, 3, 4, 5, 6));
        // From 512345, backspace gives 51234, and the point that follows is not added.
        Assert.Equal("51234", Keys(11, 10));
        // A second point is ignored, so 51234 becomes 5123 and then 5123.
        Assert.Equal("5123.", Keys(11, 10, 10));
        Assert.Equal("0", Keys(12, 0));
        Assert.Equal("0.0", Keys(10, 0));
        // Apply stays off while the entry reads zero, as 0.0 or 0.0000, and turns on at 0.01.
        Assert.False(GameManager.決定ボタン.activeSelf);
        Assert.Equal("0.01", Keys(1));
        Assert.True(GameManager.決定ボタン.activeSelf);
        Assert.Equal("0.0000", Keys(11, 0, 0, 0));
        Assert.False(GameManager.決定ボタン.activeSelf);
        Assert.Equal("7", Keys(12, 7));
        // Backspace on a single digit leaves 0 instead of an empty entry.
        Assert.Equal("0", Keys(11));
    }

    [Fact]
    public void Flow_state_bands_and_the_transition_blend()
    {
        Run("タイトル画面.データロード 0");
        string State(float reynolds)
        {
            計算処理用.レイノルズ数 = reynolds;
            GameManager.レイノルズ数による圧損失の算出();
            return GameManager.流れの状態Text.text;
        }
        // Below 2300 is 層流, 2300 to 4000 inclusive is 遷移, and above 4000 is 乱流.
        Assert.Equal("層流", State(2299.9f));
        Assert.Equal("遷移", State(2300f));
        Assert.Equal("遷移", State(4000f));
        Assert.Equal("乱流", State(4000.1f));

        State(3150f);
        float colebrook = 計算処理用.コールブルック();
        // In 遷移 the factor is an even blend: at 3150, 0.5 × 64 / 3150 ≈ 0.01016 plus half the
        // Colebrook value.
        Assert.Equal(0.5f * 64f / 3150f + 0.5f * colebrook, GameManager.計算摩擦係数, 6);
        Assert.Equal(計算処理用.圧力損失計算(GameManager.計算摩擦係数), GameManager.算出圧損失);

        // After this switch, 遷移 uses the Colebrook value alone.
        Run("GameManager.線形乱流切り替えボタン 乱流");
        State(3150f);
        Assert.Equal(colebrook, GameManager.計算摩擦係数, 6);
        // The pressure item always blends.
        Run("GameManager.パネル立ち上げ 圧力");
        State(3150f);
        Assert.Equal(0.5f * 64f / 3150f + 0.5f * colebrook, GameManager.計算摩擦係数, 6);

        計算処理用.流速 = 3401f;
        State(1000f);
        // At a speed of 3401 the computed loss is -1.
        Assert.Equal(-1f, GameManager.算出圧損失);
    }

    [Fact]
    public void Unit_conversions_to_SI_and_back()
    {
        Run("タイトル画面.データロード 0");
        // 2 km gives 2000 m, 3 Fr gives 0.00099 m, and 100 mmHg gives 13332.2 Pa. The roughness
        // has no unit and is divided by 1000.
        GameManager.内径 = 22; GameManager.内径単位 = "Gauge";
        GameManager.長さ = 2; GameManager.長さ単位 = "km";
        GameManager.曲率半径 = 3; GameManager.曲率半径単位 = "Fr";
        GameManager.絶対粗度 = 0.0015f;
        GameManager.密度 = 1.05f; GameManager.密度単位 = "g/cm3";
        GameManager.動粘度 = 4; GameManager.動粘度単位 = "mm2/s";
        GameManager.流量 = 3600; GameManager.流量単位 = "ml/hour";
        GameManager.流速 = 3.6f; GameManager.流速単位 = "km/hour";
        GameManager.圧力 = 100; GameManager.圧力単位 = "mmHg";
        計算処理用.単位変換();
        Assert.Equal(0.00041f, 計算処理用.内径, 7);
        Assert.Equal(2000f, 計算処理用.長さ);
        Assert.Equal(0.00099f, 計算処理用.曲率半径, 7);
        Assert.Equal(1.5e-6f, 計算処理用.絶対粗度, 9);
        Assert.Equal(1050f, 計算処理用.密度, 3);
        Assert.Equal(4e-6f, 計算処理用.動粘度, 9);
        Assert.Equal(1e-6f, 計算処理用.流量, 9);
        Assert.Equal(1f, 計算処理用.流速, 5);
        Assert.Equal(13332.2f, 計算処理用.圧力, 1);

        // An unknown unit passes the value through, going in and coming out.
        GameManager.長さ単位 = "inch";
        計算処理用.単位変換();
        Assert.Equal(2f, 計算処理用.長さ);
        Assert.Equal(5f, GameManager.圧力変換(5f, "Pa"));

        // The back conversions undo these, and the graph's own converter gives 60 ml/min for 1e-6
        // m3/s.
        Assert.Equal(100f, GameManager.圧力変換(13332.2f, "mmHg"), 3);
        Assert.Equal(3.6f, GameManager.流速変換(1f, "km/hour"), 5);
        Assert.Equal(3600f, GameManager.流量変換(1e-6f, "ml/hour"), 2);
        Assert.Equal(60f, host.Scene.Get<グラフ作成用>().単位変換(1e-6f, "ml/min"), 4);
        Assert.Equal(1f, host.Scene.Get<グラフ作成用>().単位変換(101325f, "atm"), 5);
    }

    [Fact]
    public void Number_formats_of_four_and_two_significant_digits()
    {
        Run("タイトル画面.データロード 0");
        Assert.Equal("0", GameManager.有効数字4桁(0f));
        Assert.Equal("1234.57", GameManager.有効数字4桁(1234.567f));
        Assert.Equal("123457", GameManager.有効数字4桁(123456.7f));
        // The four-digit form switches to exponents at 12345678 and at 0.00123, while 1234.567
        // prints as plain 1234.57.
        Assert.Equal("1.235 × 10^(+7)", GameManager.有効数字4桁(12345678f));
        Assert.Equal("1.230 × 10^(-3)", GameManager.有効数字4桁(0.00123f));
        Assert.Equal("0.012300", GameManager.有効数字4桁(0.0123f));

        Assert.Equal("0", GameManager.有効数字2桁(0f));
        Assert.Equal("350", GameManager.有効数字2桁(347f));
        Assert.Equal("2.5", GameManager.有効数字2桁(2.47f));
        Assert.Equal("-350", GameManager.有効数字2桁(-347f));
        // The two-digit form keeps the sign and switches to exponents already at 12345 and 0.05.
        Assert.Equal("1.2 × 10^(+4)", GameManager.有効数字2桁(12345f));
        Assert.Equal("5.0 × 10^(-2)", GameManager.有効数字2桁(0.05f));
    }

    [Fact]
    public void Pressure_solve_meets_the_pressure_in_each_regime()
    {
        Run("タイトル画面.デフォルトセットロード 挿管チューブ");
        計算処理用.圧力圧損失_境界値検出(計算処理用.内径);
        float laminar = 計算処理用.層流遷移部圧, turbulent = 計算処理用.遷移乱流圧;
        Assert.True(laminar < turbulent);

        // One pressure is chosen inside each band: half the lower boundary, the midpoint, and
        // three times the upper boundary.
        foreach ((float pressure, float lowRe, float highRe) in new[] { (laminar / 2, 0f, 2300f), ((laminar + turbulent) / 2, 2300f, 4000f), (3 * turbulent, 4000f, 1e9f) })
        {
            計算処理用.圧力からの流速判定(pressure, 計算処理用.内径);
            float speed = 計算処理用.流速;
            // The solved speed must use up the pressure as 0.5 × 1.1264 × v² plus the total loss,
            // to a relative 1e-4, and its Reynolds number must lie in that band.
            Assert.Equal(pressure, 0.5f * 1.1264f * speed * speed + 計算処理用.総合圧損失, pressure * 1e-4f);
            Assert.InRange(計算処理用.レイノルズ数を計算する(speed, 計算処理用.内径), lowRe, highRe);
        }
    }
}
