/*
 * Holds the view at targetAspect in two ways: Start fits the camera viewport inside the window
 * once, with bars on two sides, and Update resizes the window toward that ratio whenever its size
 * differs from the one recorded in lastWidth and lastHeight.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class 画面サイズ固定 : MonoBehaviour
{
    public float targetAspect = 16f / 9f;

    private int lastWidth;
    private int lastHeight;
    private bool isAdjusting;

    void Start()
    {
        float windowAspect = (float)Screen.width / Screen.height;
        float scaleHeight = windowAspect / targetAspect;
        Camera cam = GetComponent<Camera>();

        // A window narrower than the target keeps full width with a reduced, centred height. For
        // 1920x1200, 1.6/1.778 gives 0.9, so the rect is 0.9 high with y 0.05.
        if (scaleHeight < 1.0f)
        {
            Rect rect = cam.rect;
            rect.width = 1.0f;
            rect.height = scaleHeight;
            rect.x = 0;
            rect.y = (1.0f - scaleHeight) / 2.0f;
            cam.rect = rect;
        }
        else // pillar-box（黒帯は左右）
        {
            float scaleWidth = 1.0f / scaleHeight;
            Rect rect = cam.rect;
            rect.width = scaleWidth;
            rect.height = 1.0f;
            rect.x = (1.0f - scaleWidth) / 2.0f;
            rect.y = 0;
            cam.rect = rect;
        }
    }

    void Update()
    {
        if (isAdjusting) return;

        int width = Screen.width;
        int height = Screen.height;

        // lastWidth starts at 0, so the size check always runs on the first frame.
        if (width != lastWidth || height != lastHeight)
        {
            isAdjusting = true;

            float currentAspect = (float)width / height;

            // アスペクト比のズレが0.01を超える時だけ補正（小ズレは無視）
            if (Mathf.Abs(currentAspect - targetAspect) > 0.01f)  
            {
                // Shrinks whichever side is too long. For example, 1000x1000 keeps its width and
                // becomes 1000x563.
                if (currentAspect > targetAspect)
                    width = Mathf.RoundToInt(height * targetAspect);
                else
                    height = Mathf.RoundToInt(width / targetAspect);

                Screen.SetResolution(width, height, false);
            }

            lastWidth = Screen.width;
            lastHeight = Screen.height;

            isAdjusting = false;
        }
    }

}
