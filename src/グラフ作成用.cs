/*
 * Renders a line chart of paired x and y lists into a texture drawn pixel by pixel, shows it on
 * two RawImages and fills ten axis labels. グラフを描画 scales both series into the plot area inside the
 * margins, paints a white background and a 4-by-4 grid with black lower and left axes, then joins
 * consecutive points with 描画_線, coloured per segment from GameManager.レイノルズ数リスト. Axis label values
 * are worked out in base units, passed through 単位変換 into the display unit and formatted by
 * GameManager.有効数字2桁. The texture is kept in グラフ画像 and replaced on each call.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.UI;
using System.Linq;


public class グラフ作成用 : MonoBehaviour
{
    public GameManager GameManager;
    public List<float> x軸データ;
    public List<float> y軸データ;

    public TextMeshProUGUI x1値, x2値, x3値, x4値, x5値,y1値, y2値, y3値, y4値, y5値,x単位,y単位;

    public Texture2D グラフ画像;
    public RawImage グラフ1;
    public RawImage グラフ2;


    public List<TextMeshProUGUI> X軸ラベル群;
    public List<TextMeshProUGUI> Y軸ラベル群;


    // グラフ画像サイズ設定
    public int 幅 = 1024;
    public int 高さ = 512;
    public int 線の太さ = 2;         // データ線の太さ（ピクセル）
    public int 左余白 = 100;          // グラフ領域の左余白
    public int 右余白 = 40;          // グラフ領域の右余白
    public int 上余白 = 40;          // グラフ領域の上余白
    public int 下余白 = 100;          // グラフ領域の下余白




    /// <summary>
    /// yデータ and GameManager.レイノルズ数リスト are read at the same indices as xデータ, so they must be at
    /// least as long (the Reynolds list at least one shorter). The lists are stored by reference.
    /// </summary>
    public void グラフを描画(List<float> xデータ, List<float> yデータ,string 入力x軸単位,string 入力y軸単位)
    {

        x軸データ = xデータ;
        y軸データ = yデータ;

        x単位.text = 入力x軸単位;
        y単位.text = 入力y軸単位;

        // The previous picture is released before a new one is made.
        if (グラフ画像 != null) Destroy(グラフ画像);
        グラフ画像 = new Texture2D(幅, 高さ);
        Color 背景色 = Color.white;
        // 背景を白で塗る
        for (int y = 0; y < 高さ; y++)
            for (int x = 0; x < 幅; x++)
                グラフ画像.SetPixel(x, y, 背景色);

         float minX = Mathf.Min(x軸データ.ToArray());
      float maxX = Mathf.Max(x軸データ.ToArray());
      float minY = Mathf.Min(y軸データ.ToArray());
      float maxY = Mathf.Max(y軸データ.ToArray());

      // A zero range occurs when every value is equal or only one point exists. It is taken as one
      // base unit, so the divisions below stay finite and a steady series lies on the lowest line.
      float rangeX = maxX - minX;
      float rangeY = maxY - minY;
      if (rangeX == 0) rangeX = 1;
      if (rangeY == 0) rangeY = 1;

    // With the defaults the plot area is 1024 - 100 - 40 = 884 pixels wide and 512 - 40 - 100 =
    // 372 high.
    int グラフ幅 = 幅 - 左余白 - 右余白;
    int グラフ高 = 高さ - 上余白 - 下余白;

    // 横方向の目盛り線（横線）を描画（5段階：0%, 25%, 50%, 75%, 100%）
    for (int i = 0; i <= 4; i++)
    {
        // y座標を補正して正しい位置に（下余白+分割）
        int y = 下余白 + (i * グラフ高) / 4;

        // Texture rows count up from the bottom, so y = 下余白 is the lower axis; with the defaults
        // the rows are 100, 193, 286, 379 and 472.
        for (int x = 左余白; x <= 幅 - 右余白; x++)
        {
            if (i == 0)
            {
                // 下の軸線は黒
                グラフ画像.SetPixel(x, y, Color.black);
            }
            else
            {
                // 横の目盛り線は灰色
                グラフ画像.SetPixel(x, y, Color.gray);
            }
        }
    }

    // 縦方向の目盛り線を描画
    for (int i = 0; i <= 4; i++)
    {
        // Integer division places the columns at 100, 321, 542, 763 and 984 with the defaults; the
        // last one is 幅 - 右余白.
        int x = 左余白 + (i * グラフ幅) / 4;

        for (int y = 下余白; y <= 高さ - 上余白; y++)
        {
            if (i == 0)
            {
                // 左の軸線は黒
                グラフ画像.SetPixel(x, y, Color.black);
            }
            else
            {
                // 縦の目盛り線は灰色
                グラフ画像.SetPixel(x, y, Color.gray);
            }
        }
    }

      // Each segment joins point i to point i + 1 in list order, not sorted by x, so a single
      // point draws no line.
      for (int i = 0; i < x軸データ.Count - 1; i++)
      {
          // Scaling is linear: minX lands on 左余白 and maxX on 左余白 + グラフ幅, e.g. x = minX + rangeX /
          // 2 maps to 100 + 442 = 542 with the defaults.
          int x0 = 左余白 + Mathf.RoundToInt((x軸データ[i] - minX) / rangeX * グラフ幅);
          int y0 = 下余白 + Mathf.RoundToInt((y軸データ[i] - minY) / rangeY * グラフ高);
          int x1 = 左余白 + Mathf.RoundToInt((x軸データ[i + 1] - minX) / rangeX * グラフ幅);
          int y1 = 下余白 + Mathf.RoundToInt((y軸データ[i + 1] - minY) / rangeY * グラフ高);


          // The colour comes from the Reynolds number at the segment's first point: below 2300
          // green, above 4000 red, and 2300 to 4000 inclusive yellow.
          if(GameManager.レイノルズ数リスト[i] < 2300){
          描画_線(x0, y0, x1, y1, Color.green, 線の太さ);
          }
          else if(GameManager.レイノルズ数リスト[i] > 4000){
          描画_線(x0, y0, x1, y1, Color.red, 線の太さ);
          }
          else{
          描画_線(x0, y0, x1, y1, Color.yellow, 線の太さ);
          }

      }
      // Apply sends the SetPixel writes to the GPU; without it the drawing is not shown on screen.
      グラフ画像.Apply();

      // Both RawImages share the one texture, so the Destroy on the next call removes it from
      // both.
      グラフ1.texture = グラフ画像;
      グラフ2.texture = グラフ画像;
      グラフ2.color =  new Color32(255, 255, 255, 255);
      グラフ1.rectTransform.sizeDelta = new Vector2(800, 400);
      グラフ2.rectTransform.sizeDelta = new Vector2(1000, 500);
      // Labels sit at 0, 25, 50, 75 and 100 percent of the range, matching the grid lines; with a
      // zero range the top label is min + 1 in base units.
      x1値.text = GameManager.有効数字2桁( 単位変換(minX,入力x軸単位) );
      x2値.text = GameManager.有効数字2桁( 単位変換(minX + rangeX * 0.25f,入力x軸単位) );
      x3値.text = GameManager.有効数字2桁( 単位変換(minX + rangeX * 0.5f,入力x軸単位) );
      x4値.text = GameManager.有効数字2桁( 単位変換(minX + rangeX * 0.75f,入力x軸単位) );
      x5値.text = GameManager.有効数字2桁( 単位変換(minX + rangeX,入力x軸単位) );
      y1値.text = GameManager.有効数字2桁( 単位変換(minY,入力y軸単位) );
      y2値.text = GameManager.有効数字2桁( 単位変換(minY + rangeY * 0.25f,入力y軸単位) );
      y3値.text = GameManager.有効数字2桁( 単位変換(minY + rangeY * 0.5f,入力y軸単位) );
      y4値.text = GameManager.有効数字2桁( 単位変換(minY + rangeY * 0.75f,入力y軸単位) );
      y5値.text = GameManager.有効数字2桁( 単位変換(minY + rangeY,入力y軸単位) );



    }


    /// <summary>
    /// Walks from (x0, y0) to (x1, y1) with integer Bresenham steps and stamps a square 2 * 太さ + 1
    /// pixels wide at each step, 5 by 5 for 太さ = 2. Pixels outside the plot area are dropped, and
    /// the right and top bounds are exclusive, so column 幅 - 右余白 and row 高さ - 上余白 stay unpainted.
    /// </summary>
    void 描画_線(int x0, int y0, int x1, int y1, Color color,int 太さ)
    {
        int dx = Mathf.Abs(x1 - x0);
        int dy = Mathf.Abs(y1 - y0);
        int sx = x0 < x1 ? 1 : -1;
        int sy = y0 < y1 ? 1 : -1;
        int err = dx - dy;

        while (true)
        {

          // 太さを反映して四角状に描画（上下左右）ブレゼンハムのアルゴリズムから
          for (int yo = -太さ; yo <= 太さ; yo++)
          {
              for (int xo = -太さ; xo <= 太さ; xo++)
              {
                  int px = x0 + xo;
                  int py = y0 + yo;
                  // 範囲内なら描画（簡単な範囲チェック）
                  if (px >= 左余白 && px < 幅 - 右余白 && py >= 下余白 && py < 高さ - 上余白)
                  グラフ画像.SetPixel(px, py, color);
              }
          }

            if (x0 == x1 && y0 == y1) break;

            // The x and y steps are tested separately so one step can move diagonally. From (0,0)
            // to (2,1): err starts at 1, e2 = 2 moves x only (err 0), then e2 = 0 moves both to
            // (2,1).
            int e2 = 2 * err;
            if (e2 > -dy)
            {
                err -= dy;
                x0 += sx;
            }
            if (e2 < dx)
            {
                err += dx;
                y0 += sy;
            }
        }
    }


    /// <summary>
    /// Converts a value from base units (Pa, m/sec or m3/sec) into the named unit, and an unknown
    /// unit returns it unchanged. For example, 1 m3/sec in L/min is 1 × 1000 × 60 = 60000.
    /// </summary>
    public float 単位変換(float 基本単位値,string 単位)  {

      switch(単位){

        case "mmHg": return 基本単位値 / 133.322f;
        case "cmH2O": return 基本単位値 / 98.0665f;
        case "atm": return 基本単位値 / 101325f;
        case "kPa": return 基本単位値 / 1000f;
        case "bar": return 基本単位値 / 100000f;
        case "Pa": return 基本単位値;

        case "cm/sec": return 基本単位値 * 100f;
        case "m/min": return 基本単位値 * 60f;
        case "km/min": return 基本単位値 * 60f / 1000f;
        case "km/hour": return 基本単位値 * 3600f / 1000f;
        case "m/sec": return 基本単位値; // 基本

        case "L/sec": return 基本単位値 * 1000f;
        case "ml/sec": return 基本単位値 * 1000000f;
        case "L/min": return 基本単位値 * 1000f * 60f;
        case "ml/min": return 基本単位値 * 1000000f * 60f;
        case "ml/hour": return 基本単位値 * 1000000f * 3600f;
        case "m3/sec": return 基本単位値; // 基本

        default: return 基本単位値;
      }
    }


}
