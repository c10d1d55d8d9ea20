/*
 * Converts pipe and fluid inputs read from GameManager to SI units, then estimates flow, pressure
 * loss, wall shear and hemolysis for a main tube and up to six extra tubes. Every calculation
 * works on one shared set of working fields (内径, 長さ, 曲率半径, 曲率角度, 絶対粗度, 流速, レイノルズ数, 摩擦係数). A tube's
 * values must therefore be loaded, and レイノルズ数 computed, before any friction or loss method is
 * called. For a single tube, 圧力圧損失_境界値検出 finds the velocities at Re 2300 and 4000 and their
 * pressures, and 圧力からの流速判定 then bisects on velocity within the band that the target pressure falls
 * in. For several tubes, 複数管腔圧計算 bisects on one flow rate shared by all active tubes until
 * pressure matches 圧力, then computes per-tube shear and hemolysis.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using System;

public class 計算処理用 : MonoBehaviour
{
         
    public GameManager GameManager;
 
    /// <summary>
    /// Working values for whichever tube is currently loaded; 単位変換 and the tube setters overwrite
    /// them, and the loss, shear and hemolysis methods read them directly.
    /// </summary>
    public float 内径;
    public float 長さ;
    public float 曲率半径;
    public float 曲率角度;
    public float 絶対粗度;
    public float 密度;
    public float 動粘度;
    /// <summary>
    /// 流量 and 流速 are also overwritten as side effects: 流量から流速を計算する sets 流速, while ダルシーワイスバッハ and
    /// 流速から流量を計算する set 流量.
    /// </summary>
    public float 流量;
    public float 流速;
    /// <summary>
    /// Target pressure in Pa that 複数管腔圧計算 matches; 圧力からの流速判定 takes its own parameter of the same
    /// name instead.
    /// </summary>
    public float 圧力;
    public float 断面積;

    public float 溶血率;
    public float ヘモグロビン値;
    public float 自由ヘモグロビン量;
    public float 管内時間;

    /// <summary>
    /// Written by レイノルズ数を計算する and read, not recomputed, by ダルシーワイスバッハ, コールブルック and スワミジェイン, so it
    /// must be current for the tube and velocity in use.
    /// </summary>
    public float レイノルズ数;
    public float 圧損失;
    /// <summary>
    /// Friction-plus-bend loss of the most recent 圧力損失計算 call; 合計圧損失 below is instead the sum over
    /// tubes built by 複数管腔圧計算.
    /// </summary>
    public float 総合圧損失;
    public float 合計圧損失;
    public float ベンド圧損失;
    public float 摩擦係数;
    public float 新摩擦係数;
    public float ずり応力;

    /// <summary>
    /// Coefficients of the power-law hemolysis model; 溶血率算出 reassigns them on every call, so values
    /// set here are overwritten.
    /// </summary>
    public float Giersiepen定数;
    public float 応力感受性係数;
    public float 時間感受性係数;

   
    /// <summary>
    /// Velocities at Re 2300 and 4000 and the inlet pressures needed to reach them, set by
    /// 圧力圧損失_境界値検出 and read by 圧力からの流速判定 to pick a regime and seed its bracket.
    /// </summary>
    public float 層流遷移速度;
    public float 遷移乱流速度;
    public float 層流遷移部圧損失;
    public float 遷移乱流圧損失;
    
    public float 層流遷移部圧;
    public float 遷移乱流圧;

    /// <summary>
    /// Bisection scratch: a trial pressure and the lower, upper and midpoint of a velocity or flow
    /// bracket, shared by the search methods, which each reset them before use.
    /// </summary>
    public float 一時圧力;
    public float 下速度;
    public float 上速度;
    public float 真ん中速度;

    public float 上流量;
    public float 下流量;
    public float 真ん中流量;
    
    /// <summary>
    /// Per-tube values in SI units, cached by 複数管腔用管腔準備 so each bisection step only copies them
    /// into the working fields.
    /// </summary>
    public float メイン管腔流速;
    public float メイン変換後内径;
    public float 管1変換後内径;
    public float 管2変換後内径;
    public float 管3変換後内径;
    public float 管4変換後内径;
    public float 管5変換後内径;
    public float 管6変換後内径;
    public float 適用内径;

    public float メイン変換後長さ;
    public float 管1変換後長さ;
    public float 管2変換後長さ;
    public float 管3変換後長さ;
    public float 管4変換後長さ;
    public float 管5変換後長さ;
    public float 管6変換後長さ;

    
    public float メイン変換後曲率半径;
    public float 管1変換後曲率半径;
    public float 管2変換後曲率半径;
    public float 管3変換後曲率半径;
    public float 管4変換後曲率半径;
    public float 管5変換後曲率半径;
    public float 管6変換後曲率半径;
    



    /// <summary>
    /// Per-tube results of 複数管腔圧計算; the 圧損失 values are rebuilt every bisection step, the rest are
    /// filled only after convergence.
    /// </summary>
    public float メイン圧損失;
    public float 管1圧損失;
    public float 管2圧損失;
    public float 管3圧損失;
    public float 管4圧損失;
    public float 管5圧損失;
    public float 管6圧損失;
    public float メインベンド圧損失;
    public float 管1ベンド圧損失;
    public float 管2ベンド圧損失;
    public float 管3ベンド圧損失;
    public float 管4ベンド圧損失;
    public float 管5ベンド圧損失;
    public float 管6ベンド圧損失;

    public float メインレイノルズ圧損失;
    public float 管1レイノルズ圧損失;
    public float 管2レイノルズ圧損失;
    public float 管3レイノルズ圧損失;
    public float 管4レイノルズ圧損失;
    public float 管5レイノルズ圧損失;
    public float 管6レイノルズ圧損失;

    public float メイン流速;
    public float 管1流速;
    public float 管2流速;
    public float 管3流速;
    public float 管4流速;
    public float 管5流速;
    public float 管6流速;

    public float 適応流速;


    public float メインレイノルズ;
    public float 管1レイノルズ;
    public float 管2レイノルズ;
    public float 管3レイノルズ;
    public float 管4レイノルズ;
    public float 管5レイノルズ;
    public float 管6レイノルズ;

    public float メイン摩擦係数;
    public float 管1摩擦係数;
    public float 管2摩擦係数;
    public float 管3摩擦係数;
    public float 管4摩擦係数;
    public float 管5摩擦係数;
    public float 管6摩擦係数;

    public float メインずり応力;
    public float 管1ずり応力;
    public float 管2ずり応力;
    public float 管3ずり応力;
    public float 管4ずり応力;
    public float 管5ずり応力;
    public float 管6ずり応力;

    public float メイン自由ヘモグロビン量;
    public float 管1自由ヘモグロビン量;
    public float 管2自由ヘモグロビン量;
    public float 管3自由ヘモグロビン量;
    public float 管4自由ヘモグロビン量;
    public float 管5自由ヘモグロビン量;
    public float 管6自由ヘモグロビン量;

    public float メイン溶血率;
    public float 管1溶血率;
    public float 管2溶血率;
    public float 管3溶血率;
    public float 管4溶血率;
    public float 管5溶血率;
    public float 管6溶血率;

    public float メイン変換後絶対粗度;
    public float 管1変換後絶対粗度;
    public float 管2変換後絶対粗度;
    public float 管3変換後絶対粗度;
    public float 管4変換後絶対粗度;
    public float 管5変換後絶対粗度;
    public float 管6変換後絶対粗度;

    /// <summary>
    /// Set to "D" by コールブルック on entry and again when it falls back to スワミジェイン.
    /// </summary>
    public string 乱流解析法;

   

    void Start()
    {
    }


    /// <summary>
    /// Re = velocity × diameter / kinematic viscosity, stored in レイノルズ数 as well as returned; for
    /// example 2 m/s in a 0.004 m tube with 3e-6 m²/s gives about 2667.
    /// </summary>
    public float レイノルズ数を計算する(float 入力流速, float 入力内径)
    {
        レイノルズ数 = 入力流速 * 入力内径 / 動粘度;
        return レイノルズ数;
    }

    /// <summary>
    /// Laminar friction factor 64/Re, taken from the stored レイノルズ数 rather than from the arguments,
    /// so レイノルズ数を計算する must run first with the same velocity and diameter; Re 2000 gives 0.032. The
    /// arguments only set 断面積 and 流量 as a side effect.
    /// </summary>
    public float ダルシーワイスバッハ(float 入力流速, float 入力内径)
    {
        摩擦係数 = 64 / レイノルズ数;



        断面積 = Mathf.PI * Mathf.Pow(入力内径 / 2, 2);
        流量 = 入力流速 * 断面積;

        return 摩擦係数;
    }

    /// <summary>
    /// Solves the Colebrook equation 1/√f = −2·log10(ε/(3.7D) + 2.51/(Re·√f)) for the Darcy
    /// friction factor by Newton's method from f = 0.002, using the fields 絶対粗度, 内径 and レイノルズ数. It
    /// returns once a step changes f by less than 許容誤差; otherwise it returns the last iterate after
    /// 最大繰り返し steps.
    /// </summary>
    public float コールブルック(int 最大繰り返し = 200, float 許容誤差 = 0.000001f)
    {

        乱流解析法 = "D";
        摩擦係数 = 0.002f; //初期値を仮定
        float f_1 = 0;

        for (int i = 0; i < 最大繰り返し; i++)
        {
            //各種値の計算
            f_1 = Mathf.Sqrt(摩擦係数); // f^{1/2}
            float invF = 1 / f_1;
            // G is the right-hand side of the Colebrook equation for the current guess; the
            // iteration drives invF − G to zero.
            float G = -2 * Mathf.Log10(絶対粗度 / (3.7f * 内径) + 2.51f / (レイノルズ数 * f_1));

            // dGdf
            float dGdf = -0.5f / (摩擦係数 * f_1)
                         - 2 * (2.51f / (レイノルズ数 * 2 * f_1 * 摩擦係数)) /
                           (絶対粗度 / (3.7f * 内径) + 2.51f / (レイノルズ数 * f_1))
                         / Mathf.Log(10);

            // ニュートン法の式
            float f_next = 摩擦係数 - (invF - G) / dGdf;


            // 収束判定
            if (Mathf.Abs(f_next - 摩擦係数) < 許容誤差)
            {
                摩擦係数 = f_next;
                return 摩擦係数;
            }

            摩擦係数 = f_next;

            // When a step diverges to infinity, the explicit Swamee–Jain estimate replaces it and
            // the loop stops.
            if (float.IsInfinity(摩擦係数))
            {
                摩擦係数 = スワミジェイン();
                乱流解析法 = "D";
                break;
            }

        }

        return 摩擦係数;
    }


    /// <summary>
    /// Explicit Swamee–Jain approximation f = 0.25 / [log10(ε/(3.7D) + 5.74/Re^0.9)]², from the
    /// stored 絶対粗度, 内径 and レイノルズ数, computed in one step without iteration.
    /// </summary>
    public float スワミジェイン()
    {
        return 0.25f / Mathf.Pow(Mathf.Log10(絶対粗度 / 内径 / 3.7f + 5.74f / (Mathf.Pow(レイノルズ数, 0.9f))), 2);
    }

   

    /// <summary>
    /// Finds the velocities where Re reaches 2300 and 4000 for the given diameter, and the pressure
    /// (½ρv² plus friction and bend loss) needed to drive each. Each search doubles an upper bound
    /// from 1 m/s until Re reaches the threshold, then bisects to a relative width of about 1e-6.
    /// Example with D = 0.004 m and 動粘度 = 3e-6: Re(1) = 1333, so the bracket becomes [1, 2] (Re
    /// 2667) and converges near 1.725 m/s. Losses use the working fields, so the tube must be
    /// loaded first.
    /// </summary>
    public void 圧力圧損失_境界値検出(float 入力内径)
    {
        
        //--------層流遷移部の算出(Re=2300の部分)
        下速度 = 0;　
        上速度 = 1;

        // Doubling keeps the lower bound below the threshold and stops with the upper bound at or
        // above it, so bisection starts from a valid bracket.
        while (レイノルズ数を計算する(上速度, 入力内径) < 2300)
        {
            下速度 = 上速度;
            上速度 = 上速度 * 2;

            
        }

        if (レイノルズ数を計算する(上速度, 入力内径) < 2300)
        {
            下速度 = 上速度;
            上速度 = 上速度 * 2;
        }

        for (int i = 0; i < 10000; i++)
        {
           
            // The ratio test stops on relative width, so precision scales with the velocity; while
            // 下速度 is still 0 the ratio is 0 and bisection continues.
            if (下速度 / 上速度 < 0.999999f)
            {
                真ん中速度 = (上速度 + 下速度) * 0.5f;
                if (レイノルズ数を計算する(真ん中速度, 入力内径) > 2300)
                {
                    上速度 = 真ん中速度;
                }
                else
                {
                    下速度 = 真ん中速度;
                }
            }
            else
            {
                層流遷移速度 = (上速度 + 下速度) * 0.5f;
                流速 = 層流遷移速度;
                // Re is recomputed at the final velocity because ダルシーワイスバッハ reads the stored
                // レイノルズ数, which still holds the last midpoint's value.
                レイノルズ数を計算する(流速, 入力内径);
                層流遷移部圧損失 = 圧力損失計算(ダルシーワイスバッハ(流速, 入力内径));　//層流での摩擦係数で層流区間の圧損失を算出
               
                // Inlet pressure at the boundary is ½ρv² plus the loss; 圧力からの流速判定 compares target
                // pressures against this value.
                層流遷移部圧 = 0.5f * 密度 * 流速 * 流速 + 層流遷移部圧損失;

                break;
            }
        }

        //------------遷移後乱流のピンポイント速度算出(Re = 4000の部分)

        下速度 = 0;
        上速度 = 1;

        while (レイノルズ数を計算する(上速度,入力内径) < 4000)
        {
            下速度 = 上速度;
            上速度 = 上速度 * 2;
        }

        if (レイノルズ数を計算する(上速度, 入力内径) < 4000)
        {
            下速度 = 上速度;
            上速度 = 上速度 * 2;
        }




        for (int i = 0; i < 10000; i++)
        {
            
            if (下速度 / 上速度 < 0.999999f)
            {
                真ん中速度 = (上速度 + 下速度) * 0.5f;
                if (レイノルズ数を計算する(真ん中速度, 入力内径) > 4000)
                {
                    上速度 = 真ん中速度;
                }
                else
                {
                    下速度 = 真ん中速度;
                }
            }
            else
            {
                遷移乱流速度 = (上速度 + 下速度) * 0.5f;
                流速 = 遷移乱流速度;
                レイノルズ数を計算する(流速, 入力内径);
                // The turbulent side of the boundary uses the Colebrook factor, again relying on
                // the Re just stored.
                摩擦係数 = コールブルック(200, 0.000001f);
                遷移乱流圧損失 = 圧力損失計算(摩擦係数);         　
                遷移乱流圧 = 0.5f * 密度 * 流速 * 流速 + 遷移乱流圧損失;

                break;
            }


        }

    }

    /// <summary>
    /// Finds the velocity needing exactly the given pressure (½ρv² plus loss), leaving it in 流速
    /// with its レイノルズ数, 摩擦係数 and 総合圧損失. Above 遷移乱流圧 the Colebrook factor is used, below 層流遷移部圧 the
    /// laminar 64/Re factor, and in between a blend. Each branch brackets the answer, then bisects
    /// to a relative width of 1e-6, so 圧力圧損失_境界値検出 must have run for the same tube first.
    /// </summary>
    public void 圧力からの流速判定(float 圧力, float 入力内径)
    {


        if (圧力 > 遷移乱流圧)　//乱流解析
        {
            // Turbulent bracket: keep doubling from the Re 4000 velocity until the computed
            // pressure reaches the target, with the previous velocity kept as the lower bound.
            下速度 = 遷移乱流速度;
            上速度 = 遷移乱流速度 * 2;

            for (int i = 0; i < 10000; i++)
            {

                流速 = 上速度;
                レイノルズ数を計算する(流速, 入力内径);
            　  一時圧力 = 0.5f * 密度 * 流速 * 流速 + 圧力損失計算(コールブルック(200, 0.000001f));

                if (一時圧力 < 圧力)
                {
                    下速度 = 上速度;
                    上速度 = 上速度 * 2;
                }
                else
                {
                    // Widens the bracket by one more doubling before bisection begins.
                    上速度 = 上速度 * 2;
                    break;
                }
            }


            for (int i = 0; i < 10000; i++)
            {

                if (下速度 / 上速度 < 0.999999f)
                {
                    流速 = (上速度 + 下速度) * 0.5f;
                    レイノルズ数を計算する(流速, 入力内径);
                    一時圧力 = 0.5f * 密度 * 流速 * 流速 + 圧力損失計算(コールブルック(200, 0.000001f));

                    if (一時圧力 > 圧力)
                    {
                        上速度 = 流速;
                    }
                    else
                    {
                        下速度 = 流速;
                    }
                }
                else
                {
                    流速 = (上速度 + 下速度) * 0.5f;
                    レイノルズ数を計算する(流速, 入力内径);
                    総合圧損失 = 圧力損失計算(コールブルック(200, 0.000001f));
                    break;
                }

            }

        }
        else if (圧力 < 層流遷移部圧) //層流区間
        {
            // Laminar bracket: start from half and full Re 2300 velocity and halve the lower bound
            // until its pressure falls to or below the target.
            下速度 = 層流遷移速度 * 0.5f;
            上速度 = 層流遷移速度;

            for (int i = 0; i < 10000; i++)
            {

                流速 = 下速度;
                レイノルズ数を計算する(流速, 入力内径);
                一時圧力 = 0.5f * 密度 * 流速 * 流速 + 圧力損失計算(ダルシーワイスバッハ(流速, 入力内径));

                if (一時圧力 > 圧力)
                {
                    上速度 = 下速度;
                    下速度 = 下速度 * 0.5f;
                }
                else
                {
                    下速度 = 下速度 * 0.5f;
                    break;
                }
            }

            for (int i = 0; i < 10000; i++)
            {

                if (下速度 / 上速度 < 0.999999f)
                {
                    流速 = (上速度 + 下速度) * 0.5f;
                    レイノルズ数を計算する(流速, 入力内径);
                    一時圧力 = 0.5f * 密度 * 流速 * 流速 + 圧力損失計算(ダルシーワイスバッハ(流速, 入力内径));

                    if (一時圧力 > 圧力)
                    {
                        上速度 = 流速;
                        
                    }
                    else
                    {
                        下速度 = 流速;
                    }
                }
                else
                {
                    流速 = (上速度 + 下速度) * 0.5f;
                    レイノルズ数を計算する(流速, 入力内径);
                    総合圧損失 = 圧力損失計算(ダルシーワイスバッハ(流速, 入力内径));
                    break;
                }

            }


        }
        else　//遷移区間
        {
            // In the transition band the two boundary velocities already bracket the answer, so
            // bisection starts directly.
            下速度 = 層流遷移速度;
            上速度 = 遷移乱流速度;

            for (int i = 0; i < 10000; i++)
            {

                if (下速度 / 上速度 < 0.999999f)
                {
                    流速 = (上速度 + 下速度) * 0.5f;
                    レイノルズ数を計算する(流速, 入力内径);
                    // Friction factor is interpolated linearly in Re between the laminar and
                    // Colebrook values: all 64/Re at Re 2300, all Colebrook at 4000, and each
                    // weighted 0.5 at Re 3150.
                    摩擦係数 = ダルシーワイスバッハ(流速, 入力内径) * (4000 - レイノルズ数) / (4000 - 2300) + コールブルック(200, 0.000001f) * (レイノルズ数 - 2300) / (4000 - 2300);
                    一時圧力 = 0.5f * 密度 * 流速 * 流速 + 圧力損失計算(摩擦係数);

                    if (一時圧力 > 圧力)
                    {
                        上速度 = 流速;
                    }
                    else
                    {
                        下速度 = 流速;
                    }
                }
                else
                {
                    流速 = (上速度 + 下速度) * 0.5f;
                    レイノルズ数を計算する(流速, 入力内径);
                    摩擦係数 = ダルシーワイスバッハ(流速, 入力内径) * (4000 - レイノルズ数) / (4000 - 2300) + コールブルック(200, 0.000001f) * (レイノルズ数 - 2300) / (4000 - 2300);
                    総合圧損失 = 圧力損失計算(摩擦係数);

                    break;
                }
            }
        }







    }



    /// <summary>
    /// Solves for one flow rate through the main tube and every active extra tube such that ½ρv² in
    /// the main tube plus all losses equals 圧力. It bisects between 0 and the 流量 held on entry, so
    /// the result never exceeds that flow. Losses come from GameManager.レイノルズ数による圧損失の算出, read back
    /// through GameManager.算出圧損失 and the 摩擦係数 field. The working fields must hold main-tube values
    /// on entry, since 複数管腔用管腔準備 caches them as the main tube.
    /// </summary>
    public void 複数管腔圧計算()
    {
        下流量 = 0;
        上流量 = 流量;

            // Called once before the loop, so each step copies cached values instead of converting
            // units again.
            複数管腔用管腔準備();

        for (int i = 0; i < 100000; i++)
        {
            真ん中流量 = (上流量 + 下流量) * 0.5f;

                // Losses are zeroed every step so a skipped tube adds 0 to the sum and nothing
                // survives from the previous midpoint.
                メイン圧損失 = 0;
                管1圧損失 = 0;
                管2圧損失 = 0;
                管3圧損失 = 0;
                管4圧損失 = 0;
                管5圧損失 = 0;
                管6圧損失 = 0;

                メインベンド圧損失 = 0;
                管1ベンド圧損失 = 0;
                管2ベンド圧損失 = 0;
                管3ベンド圧損失 = 0;
                管4ベンド圧損失 = 0;
                管5ベンド圧損失 = 0;
                管6ベンド圧損失 = 0;

                メインレイノルズ圧損失 = 0;
                管1レイノルズ圧損失 = 0;
                管2レイノルズ圧損失 = 0;
                管3レイノルズ圧損失 = 0;
                管4レイノルズ圧損失 = 0;
                管5レイノルズ圧損失 = 0;
                管6レイノルズ圧損失 = 0;



                メイン管腔に設定();　//内径等を格納するだけ
                流量から流速を計算する(真ん中流量);
                メイン管腔流速 = 流速;
                レイノルズ数を計算する(流速, 内径);
                適用内径 = 内径;
                // The main tube's velocity is kept here because the working 流速 is overwritten by
                // each extra tube below.
                適応流速 = 流速;
                GameManager.レイノルズ数による圧損失の算出();

                メイン摩擦係数 = 摩擦係数;
                メインレイノルズ = レイノルズ数;
                メイン圧損失 = GameManager.算出圧損失;

                // A tube counts as active when its text is anything other than "x"; every active
                // tube gets the same flow 真ん中流量 and its loss is added to the total.
                if (GameManager.管1Text.text != "x")　//１番目の入力欄が空欄でないならば
                {
                管1に設定();
                流量から流速を計算する(真ん中流量);
                管1レイノルズ= レイノルズ数を計算する(流速, 内径);
                GameManager.レイノルズ数による圧損失の算出();

                管1摩擦係数 = 摩擦係数;
                管1圧損失 = GameManager.算出圧損失;
                }

            if (GameManager.管2Text.text != "x")
            {
                管2に設定();
                流量から流速を計算する(真ん中流量);
                管2レイノルズ = レイノルズ数を計算する(流速, 内径);
                GameManager.レイノルズ数による圧損失の算出();

                管2摩擦係数 = 摩擦係数;
                管2圧損失 = GameManager.算出圧損失;
            }
            if(GameManager.管3Text.text != "x")
            {
                管3に設定();
                流量から流速を計算する(真ん中流量);
                管3レイノルズ = レイノルズ数を計算する(流速, 内径);
                GameManager.レイノルズ数による圧損失の算出();

                管3摩擦係数 = 摩擦係数;
                管3圧損失 = GameManager.算出圧損失;
            }
            if(GameManager.管4Text.text != "x")
            {
                管4に設定();
                流量から流速を計算する(真ん中流量);
                管4レイノルズ = レイノルズ数を計算する(流速, 内径);
                GameManager.レイノルズ数による圧損失の算出();

                管4摩擦係数 = 摩擦係数;
                管4圧損失 = GameManager.算出圧損失;
            }
            if(GameManager.管5Text.text != "x")
            {
                管5に設定();
                流量から流速を計算する(真ん中流量);
                管5レイノルズ = レイノルズ数を計算する(流速, 内径);
                GameManager.レイノルズ数による圧損失の算出();

                管5摩擦係数 = 摩擦係数;
                管5圧損失 = GameManager.算出圧損失;
            }
            if(GameManager.管6Text.text != "x")
            {
                管6に設定();
                流量から流速を計算する(真ん中流量);
                管6レイノルズ = レイノルズ数を計算する(流速, 内径);
                GameManager.レイノルズ数による圧損失の算出();

                管6摩擦係数 = 摩擦係数;
                管6圧損失 = GameManager.算出圧損失;
            }

                合計圧損失 = メイン圧損失 + 管1圧損失 + 管2圧損失 + 管3圧損失 + 管4圧損失 + 管5圧損失 + 管6圧損失;
                ベンド圧損失　=メインベンド圧損失 + 管1ベンド圧損失 + 管2ベンド圧損失 + 管3ベンド圧損失 + 管4ベンド圧損失 + 管5ベンド圧損失 + 管6ベンド圧損失;

                一時圧力 = 0.5f * 密度 * 適応流速 * 適応流速 + 合計圧損失; //適用限界がメイン管腔の方が厳しいためこちらを採用

            　

            // If this flow needs less than the target pressure, the true flow is larger, so the
            // lower bound moves up; otherwise the upper bound comes down.
            if (一時圧力 < 圧力)
            {
                下流量 = 真ん中流量;

            }
            else
            {
                上流量 = 真ん中流量;

            }

            // Stops at a relative width of 1e-6; for example bounds 1.0e-6 and 1.0000005e-6 have a
            // ratio of about 0.9999995 and end the search.
            if (下流量 / 上流量 > 0.999999f)
            {
                // 流量 takes the midpoint of the updated bounds, while the per-tube pass below uses
                // the last midpoint 真ん中流量; the two lie within the converged width.
                流量 = (上流量 + 下流量) * 0.5f;

               

                if (GameManager.管1Text.text != "x")  //1番目の入力欄に文字列が入っているならば（一番目が信用できるダクトであることが前提）
                {
                  管1に設定();
                  流量から流速を計算する(真ん中流量);
                  管1流速 = 流速;
                  管1レイノルズ = レイノルズ数を計算する(流速, 内径);
                  管1ベンド圧損失 = ベンド圧損失計算(曲率半径, 曲率角度);
                  // The Reynolds-part loss is what remains of the tube's total loss after removing
                  // the bend loss recomputed at the final velocity.
                  管1レイノルズ圧損失 = 管1圧損失 - 管1ベンド圧損失;
                  // ずり応力算出 also updates 自由ヘモグロビン量 and 溶血率 through 溶血率算出, so all three are copied
                  // together.
                  ずり応力算出();

                  管1ずり応力 = ずり応力;
                  管1自由ヘモグロビン量 = 自由ヘモグロビン量;
                  管1溶血率 = 溶血率;
                }
            else
            {
                // Inactive tubes get zero shear and hemolysis so the totals below add nothing for
                // them.
                管1溶血率 = 0;
                管1ずり応力 = 0;
                管1自由ヘモグロビン量 = 0;
            }

                if (GameManager.管2Text.text != "x")
                {
                    管2に設定();
                      流量から流速を計算する(真ん中流量);
                      管2流速 = 流速;
                      管2レイノルズ = レイノルズ数を計算する(流速, 内径);
                      管2ベンド圧損失 = ベンド圧損失計算(曲率半径, 曲率角度);
                      管2レイノルズ圧損失 = 管2圧損失 - 管2ベンド圧損失;
                      ずり応力算出();

                      管2ずり応力 = ずり応力;
                      管2自由ヘモグロビン量 = 自由ヘモグロビン量;
                      管2溶血率 = 溶血率;
                }
            else
            {
                  管2溶血率 = 0;
                  管2ずり応力 = 0;
                  管2自由ヘモグロビン量 = 0;
            }

                if (GameManager.管3Text.text != "x")
                {
          管3に設定();
                  流量から流速を計算する(真ん中流量);
                  管3流速 = 流速;
                  管3レイノルズ = レイノルズ数を計算する(流速, 内径);
                  管3ベンド圧損失 = ベンド圧損失計算(曲率半径, 曲率角度);
                  管3レイノルズ圧損失 = 管3圧損失 - 管3ベンド圧損失;
                  ずり応力算出();

                  管3ずり応力 = ずり応力;
                  管3自由ヘモグロビン量 = 自由ヘモグロビン量;
                  管3溶血率 = 溶血率;
                }
            else
            {
                管3溶血率 = 0;
                管3ずり応力 = 0;
                管3自由ヘモグロビン量 = 0;
            }

            if (GameManager.管4Text.text != "x")
            {
                管4に設定();
                流量から流速を計算する(真ん中流量);
                管4流速 = 流速;
                管4レイノルズ = レイノルズ数を計算する(流速, 内径);
                管4ベンド圧損失 = ベンド圧損失計算(曲率半径, 曲率角度);
                管4レイノルズ圧損失 = 管4圧損失 - 管4ベンド圧損失;
                ずり応力算出();

                管4ずり応力 = ずり応力;
                管4自由ヘモグロビン量 = 自由ヘモグロビン量;
                管4溶血率 = 溶血率;
            }
            else
            {
                管4溶血率 = 0;
                管4ずり応力 = 0;
                管4自由ヘモグロビン量 = 0;
            }

                    if (GameManager.管5Text.text != "x")
                    {
                    管5に設定();
                    流量から流速を計算する(真ん中流量);
                    管5流速 = 流速;
                    管5レイノルズ = レイノルズ数を計算する(流速, 内径);
                     管5ベンド圧損失 = ベンド圧損失計算(曲率半径, 曲率角度);
                     管5レイノルズ圧損失 = 管5圧損失 - 管5ベンド圧損失;
                     ずり応力算出();

                     管5ずり応力 = ずり応力;
                     管5自由ヘモグロビン量 = 自由ヘモグロビン量;
                     管5溶血率 = 溶血率;
                }
                else
                {
                     管5溶血率 = 0;
                     管5ずり応力 = 0;
                     管5自由ヘモグロビン量 = 0;
                }


                    if (GameManager.管6Text.text != "x")
                    {

                        管6に設定();
                        流量から流速を計算する(真ん中流量);
                        管6流速 = 流速;
                        管6レイノルズ = レイノルズ数を計算する(流速, 内径);
                        管6ベンド圧損失 = ベンド圧損失計算(曲率半径, 曲率角度);
                        管6レイノルズ圧損失 = 管6圧損失 - 管6ベンド圧損失;
                        ずり応力算出();

                        管6ずり応力 = ずり応力;
                        管6自由ヘモグロビン量 = 自由ヘモグロビン量;
                        管6溶血率 = 溶血率;
                    }
            else
            {
                    管6溶血率 = 0;
                    管6ずり応力 = 0;
                    管6自由ヘモグロビン量 = 0;
            }

                    // The main tube is handled last so the working fields end on its values, which
                    // a later run of 複数管腔圧計算 caches again as the main tube.
                    メイン管腔に設定();
                    流量から流速を計算する(真ん中流量);
                    レイノルズ数 = レイノルズ数を計算する(流速, 内径);
                    メインベンド圧損失 = ベンド圧損失計算(曲率半径, 曲率角度);
                    メインレイノルズ圧損失 = メイン圧損失 - メインベンド圧損失;
                    ずり応力算出();

                    メインずり応力 = ずり応力;
                    メイン自由ヘモグロビン量 = 自由ヘモグロビン量;
                    メイン溶血率 = 溶血率;


                // Bend loss, shear, free hemoglobin and hemolysis are totalled over all tubes.
                ベンド圧損失 = メインベンド圧損失 + 管1ベンド圧損失 + 管2ベンド圧損失 + 管3ベンド圧損失 + 管4ベンド圧損失 + 管5ベンド圧損失 + 管6ベンド圧損失;
                ずり応力 = メインずり応力 + 管1ずり応力 + 管2ずり応力 + 管3ずり応力 + 管4ずり応力 + 管5ずり応力 + 管6ずり応力;
                自由ヘモグロビン量 = メイン自由ヘモグロビン量 + 管1自由ヘモグロビン量 + 管2自由ヘモグロビン量 + 管3自由ヘモグロビン量 + 管4自由ヘモグロビン量 + 管5自由ヘモグロビン量 + 管6自由ヘモグロビン量;
                溶血率 = メイン溶血率 + 管1溶血率 + 管2溶血率 + 管3溶血率 + 管4溶血率 + 管5溶血率 + 管6溶血率;

                   break;   
            }
        }

       


    }
    
    
    
    /// <summary>
    /// Main-tube values are copied from the working fields as they stand, so they must already be
    /// the main tube's SI values, for example after 単位変換; extra tubes are converted from
    /// GameManager inputs, with roughness divided by 1000.
    /// </summary>
    public void 複数管腔用管腔準備()　//複数管腔のうち、値が変化しない値を予め格納しておく（変化するのは流量、レイノルズ、内径、長さ、曲率半径）
    {

        メイン変換後内径 = 内径;//変更されない値
        メイン変換後長さ = 長さ;
        メイン変換後曲率半径 = 曲率半径;
        メイン変換後絶対粗度 = 絶対粗度;

        if (GameManager.管1Text.text != "x")  //1番目の入力欄に文字列が入っているならば（一番目が信用できるダクトであることが前提）
        {
            管1変換後内径 = 単位変換_長さ(GameManager.管1内径, GameManager.管1内径単位);
            管1変換後長さ = 単位変換_長さ(GameManager.管1長さ, GameManager.管1長さ単位);
            管1変換後曲率半径 = 単位変換_長さ(GameManager.管1曲率半径, GameManager.管1曲率半径単位);
            管1変換後絶対粗度 = GameManager.管1絶対粗度 / 1000;
        }


        if (GameManager.管2Text.text != "x")
        {
            管2変換後内径 = 単位変換_長さ(GameManager.管2内径, GameManager.管2内径単位);
            管2変換後長さ = 単位変換_長さ(GameManager.管2長さ, GameManager.管2長さ単位);
            管2変換後曲率半径 = 単位変換_長さ(GameManager.管2曲率半径, GameManager.管2曲率半径単位);
            管2変換後絶対粗度 = GameManager.管2絶対粗度 / 1000;
        }
            if (GameManager.管3Text.text != "x")
        {
            管3変換後内径 = 単位変換_長さ(GameManager.管3内径, GameManager.管3内径単位);
            管3変換後長さ = 単位変換_長さ(GameManager.管3長さ, GameManager.管3長さ単位);
            管3変換後曲率半径 = 単位変換_長さ(GameManager.管3曲率半径, GameManager.管3曲率半径単位);
            管3変換後絶対粗度 = GameManager.管3絶対粗度 / 1000;
        }
            if (GameManager.管4Text.text != "x")
        {
            管4変換後内径 = 単位変換_長さ(GameManager.管4内径, GameManager.管4内径単位);
            管4変換後長さ = 単位変換_長さ(GameManager.管4長さ, GameManager.管4長さ単位);
            管4変換後曲率半径 = 単位変換_長さ(GameManager.管4曲率半径, GameManager.管4曲率半径単位);
            管4変換後絶対粗度 = GameManager.管4絶対粗度 / 1000;
        }
            if (GameManager.管5Text.text != "x")
        {
            管5変換後内径 = 単位変換_長さ(GameManager.管5内径, GameManager.管5内径単位);
            管5変換後長さ = 単位変換_長さ(GameManager.管5長さ, GameManager.管5長さ単位);
            管5変換後曲率半径 = 単位変換_長さ(GameManager.管5曲率半径, GameManager.管5曲率半径単位);
            管5変換後絶対粗度 = GameManager.管5絶対粗度 / 1000;
        }
            if (GameManager.管6Text.text != "x")
        {
            管6変換後内径 = 単位変換_長さ(GameManager.管6内径, GameManager.管6内径単位);
            管6変換後長さ = 単位変換_長さ(GameManager.管6長さ, GameManager.管6長さ単位);
            管6変換後曲率半径 = 単位変換_長さ(GameManager.管6曲率半径, GameManager.管6曲率半径単位);
            管6変換後絶対粗度 = GameManager.管6絶対粗度 / 1000;
        }

    }

    /// <summary>
    /// Loads the cached main-tube values into the working fields; the bend angle is read live from
    /// GameManager.BU曲率角度 rather than cached.
    /// </summary>
    public void メイン管腔に設定()
    {
        内径 = メイン変換後内径;
        長さ = メイン変換後長さ;
        曲率半径 = メイン変換後曲率半径;
        曲率角度 = GameManager.BU曲率角度;
        絶対粗度 = メイン変換後絶対粗度;
    }

    /// <summary>
    /// Each extra-tube setter follows the same pattern: cached SI geometry plus the bend angle read
    /// live from GameManager.
    /// </summary>
    public void 管1に設定()
    {
        内径 = 管1変換後内径;
        長さ = 管1変換後長さ;
        曲率半径 = 管1変換後曲率半径;
        曲率角度 = GameManager.管1曲率角度;
        絶対粗度 = 管1変換後絶対粗度;
    }

    public void 管2に設定()
    {
        内径 = 管2変換後内径;
        長さ = 管2変換後長さ;
        曲率半径 = 管2変換後曲率半径;
        曲率角度 = GameManager.管2曲率角度;
        絶対粗度 = 管2変換後絶対粗度;
    }
    public void 管3に設定()
    {
        内径 = 管3変換後内径;
        長さ = 管3変換後長さ;
        曲率半径 = 管3変換後曲率半径;
        曲率角度 = GameManager.管3曲率角度;
        絶対粗度 = 管3変換後絶対粗度;
    }
    public void 管4に設定()
    {
        内径 = 管4変換後内径;
        長さ = 管4変換後長さ;
        曲率半径 = 管4変換後曲率半径;
        曲率角度 = GameManager.管4曲率角度;
        絶対粗度 = 管4変換後絶対粗度;
    }
    public void 管5に設定()
    {
        内径 = 管5変換後内径;
        長さ = 管5変換後長さ;
        曲率半径 = 管5変換後曲率半径;
        曲率角度 = GameManager.管5曲率角度;
        絶対粗度 = 管5変換後絶対粗度;
    }
   

    public void 管6に設定()
    {
        内径 = 管6変換後内径;
        長さ = 管6変換後長さ;
        曲率半径 = 管6変換後曲率半径;
        曲率角度 = GameManager.管6曲率角度;
        絶対粗度 = 管6変換後絶対粗度;
    }


    /// <summary>
    /// Darcy–Weisbach loss ΔP = f·(L/D)·ρv²/2 from the working 長さ, 内径, 密度 and 流速, plus the bend
    /// loss; the parameter shadows the 摩擦係数 field, which stays unchanged. Example: f = 0.03, L/D =
    /// 250, ρ = 1000, v = 2 gives 15000 Pa before the bend term.
    /// </summary>
    public float 圧力損失計算(float 摩擦係数)
    {
        圧損失 = 0.5f * 摩擦係数 * 長さ / 内径 * 密度 * 流速 * 流速;
        総合圧損失 = 圧損失 + ベンド圧損失計算(曲率半径, 曲率角度);
        
        return 総合圧損失;
    }

    

    /// <summary>
    /// Bend loss K·ρv²/2 with K = (0.131 + 1.847·(D/2R)^3.5)·θ/90, θ in degrees; zero radius or
    /// angle gives 0 and avoids dividing by a zero radius. Example: D/2R = 0.5 at 90° gives K ≈
    /// 0.131 + 1.847·0.0884 ≈ 0.294. Uses the working 内径, 密度 and 流速, so the velocity must already
    /// be set.
    /// </summary>
    public float ベンド圧損失計算(float 入力曲率半径, float 入力曲率角度)
    {

      
        if (入力曲率角度 == 0 || 入力曲率半径 == 0)
            {
                ベンド圧損失 = 0;
            }
            else
            {
                ベンド圧損失 = (0.131f + 1.847f * (float)Math.Pow(0.5f * 内径 / 入力曲率半径, 3.5f)) * 入力曲率角度 / 90 * 密度 * 流速 * 流速 / 2;
            }
      
        return ベンド圧損失;
    }

    /// <summary>
    /// Reads every raw input from GameManager and stores it as metres, kg/m³, m²/s, m³/s, m/s and
    /// Pa; roughness is divided by 1000, the same factor as the mm case of length.
    /// </summary>
    public void 単位変換() //基準となる変数に代入だけする
    {


        内径 = 単位変換_長さ(GameManager.内径, GameManager.内径単位);
        長さ = 単位変換_長さ(GameManager.長さ, GameManager.長さ単位);
        曲率半径 = 単位変換_長さ(GameManager.曲率半径, GameManager.曲率半径単位);
        曲率角度 = GameManager.曲率角度;
        絶対粗度 = GameManager.絶対粗度 / 1000;

        密度 = 単位変換_密度(GameManager.密度, GameManager.密度単位);
        動粘度 = 単位変換_動粘度(GameManager.動粘度, GameManager.動粘度単位);
        流量 = 単位変換_流量(GameManager.流量, GameManager.流量単位);
        流速 = 単位変換_速度(GameManager.流速, GameManager.流速単位);
        圧力 = 単位変換_圧力(GameManager.圧力, GameManager.圧力単位);

    }

    /// <summary>
    /// A unit string not listed falls through unchanged, so it is treated as already in the target
    /// unit; every converter below does the same.
    /// </summary>
    private float 単位変換_長さ(float 値, string 単位)
    {
        switch (単位)
        {
            case "km": return 値 * 1000f;
            case "m": return 値;
            case "cm": return 値 / 100f;
            case "mm": return 値 / 1000f;
            // Gauge values index GameManager.ゲージ変換表 with gauge 7 at index 0, so the rounded value
            // must be at least 7 and within the table; the entry is then divided by 1000 like a
            // millimetre value.
            case "Gauge": return GameManager.ゲージ変換表[Mathf.RoundToInt(値) - 7] / 1000f;
            // Fr uses 0.33 mm per unit: 10 Fr → 3.3 mm → 0.0033 m.
            case "Fr": return 値 * 0.33f / 1000f;
            default: return 値;
        }
    }
    private float 単位変換_速度(float 値, string 単位)
    {
        switch (単位)
        {
            case "m/sec": return 値;
            case "cm/sec": return 値 / 100f;
            case "m/min": return 値 / 60;
            case "km/min": return 値 * 1000 / 60f;
            // Example: 36 km/hour × 1000 / 3600 = 10 m/s.
            case "km/hour": return 値 * 1000 / 3600f;
            default: return 値;
        }
    }

    private float 単位変換_密度(float 値, string 単位)
    {
        switch (単位)
        {
            case "kg/m3": return 値;
            // g/cm³ and kg/L both scale by 1000 to kg/m³, while g/L already equals kg/m³.
            case "g/cm3": return 値 * 1000;
            case "g/L": return 値;
            case "kg/L": return 値 * 1000;
            case "g/m3": return 値 / 1000;
            default: return 値;
        }
    }

    private float 単位変換_動粘度(float 値, string 単位)
    {
        switch (単位)
        {
            case "m2/s": return 値;
            case "mm2/s": return 値 / 1e6f;
            // mm²/s and cSt are the same size, so both divide by 1e6.
            case "cSt": return 値 / 1e6f;
            default: return 値;
        }
    }

    private float 単位変換_流量(float 値, string 単位)
    {
        switch (単位)
        {
            case "m3/sec": return 値;
            case "L/sec": return 値 / 1000f;
            case "ml/sec": return 値 / 1e6f;
            case "L/min": return 値 / 1000f / 60f;
            // Example: 60 ml/min / 1e6 / 60 = 1e-6 m³/s.
            case "ml/min": return 値 / 1e6f / 60f;
            case "ml/hour": return 値 / 1e6f / 3600f;
            default: return 値;
        }
    }

    private float 単位変換_圧力(float 値, string 単位)
    {
        switch (単位)
        {
            case "Pa": return 値;
            case "kPa": return 値 * 1000f;
            // Example: 100 mmHg × 133.322 = 13332.2 Pa.
            case "mmHg": return 値 * 133.322f;
            case "cmH2O": return 値 * 98.0665f;
            case "atm": return 値 * 101325f;
            case "bar": return 値 * 1.0e5f;
            default: return 値;
        }
    }

    /// <summary>
    /// v = Q / (π(D/2)²) from the working 内径, storing both 断面積 and 流速; for D = 0.004 m the area is
    /// about 1.2566e-5 m², so 1e-6 m³/s gives about 0.0796 m/s.
    /// </summary>
    public float 流量から流速を計算する(float 入力流量)
    {

        断面積 = Mathf.PI * Mathf.Pow(内径 / 2, 2);
        流速 = 入力流量 / 断面積;

        return 流速;
    }

    /// <summary>
    /// Inverse of 流量から流速を計算する, storing 断面積 and 流量.
    /// </summary>
    public float 流速から流量を計算する(float 入力流速)
    {

        断面積 = Mathf.PI * Mathf.Pow(内径 / 2, 2);
        流量 = 入力流速 * 断面積;

        return 流量;
    }
    /// <summary>
    /// Inlet pressure as the summed loss 合計圧損失 plus ½ρv² at the current 流速.
    /// </summary>
    public void 算出圧力()
    {
        圧力 = 合計圧損失 + 密度 * 流速 *流速 * 0.5f;


    }

    /// <summary>
    /// Shear is 32 × dynamic viscosity (動粘度·密度) × velocity / diameter from the working fields; it
    /// then refreshes 自由ヘモグロビン量 and 溶血率 for the same tube.
    /// </summary>
    public void ずり応力算出()
    {
        ずり応力 = 32 * 動粘度 * 密度 * 流速 / 内径;
        溶血率算出();
    }

    /// <summary>
    /// Power-law hemolysis: free hemoglobin = C·τ^2.416·t^0.785 with residence time t = 長さ/流速, and
    /// the rate is that over ヘモグロビン値 as a percentage. Example: τ = 10 and t = 1 give 3.62e-7·260.6
    /// ≈ 9.43e-5, about 6.3e-4 %.
    /// </summary>
    public void 溶血率算出()
    {
       
        Giersiepen定数 = 3.62e-7f;
        応力感受性係数 = 2.416f;
        時間感受性係数 = 0.785f;
        ヘモグロビン値 = 15;

        管内時間 = 長さ / 流速;

        自由ヘモグロビン量 = Giersiepen定数 * Mathf.Pow(ずり応力, 応力感受性係数) * Mathf.Pow(管内時間, 時間感受性係数);
        溶血率 = 自由ヘモグロビン量 / ヘモグロビン値 * 100;
    }
    void Update()
    {

       
    }
}
